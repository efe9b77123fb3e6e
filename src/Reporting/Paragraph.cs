namespace OxyPlot.Reporting
{
    /// <summary>
    /// A paragraph of a report.
    /// </summary>
    public class Paragraph
    {
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public string Text { get; set; }
    }
}
