using System.Collections.Generic;

namespace OxyPlot.Reporting
{
    /// <summary>
    /// A table of a report.
    /// </summary>
    public class Table
    {
        /// <summary>
        /// Gets the column header texts.
        /// </summary>
        public List<string> Columns { get; } = new List<string>();

        /// <summary>
        /// Gets the rows; each row's Data holds its cell values as an IEnumerable.
        /// </summary>
        public List<ItemsTableRow> Rows { get; } = new List<ItemsTableRow>();
    }
}
