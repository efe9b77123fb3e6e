namespace OxyPlot.Reporting
{
    /// <summary>
    /// A header of a report.
    /// </summary>
    public class Header
    {
        /// <summary>
        /// Gets or sets the level, 1 for the topmost.
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text { get; set; }
    }
}
