namespace OxyPlot.Reporting
{
    /// <summary>
    /// Writes the parts of a report.
    /// </summary>
    public interface IReportWriter
    {
        /// <summary>
        /// Writes the header.
        /// </summary>
        void WriteHeader(Header h);

        /// <summary>
        /// Writes the paragraph.
        /// </summary>
        void WriteParagraph(Paragraph p);

        /// <summary>
        /// Writes the table.
        /// </summary>
        void WriteTable(Table t);
    }
}
