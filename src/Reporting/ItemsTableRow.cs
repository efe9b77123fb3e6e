/*
 * Holds one table row's data object, with optional row and per-cell style ids that default to
 * null.
 */
namespace OxyPlot.Reporting
{
    public sealed class ItemsTableRow
    {
        public ItemsTableRow(object data, string rowStyleId = null, string[] cellStyleIds = null)
        {
            Data = data;
            RowStyleId = rowStyleId;
            CellStyleIds = cellStyleIds;
        }

        /// <summary>
        /// Data cannot be reassigned after construction, but both style ids stay writable.
        /// </summary>
        public readonly object Data;
        public string RowStyleId;
        public string[] CellStyleIds;
    }
}
