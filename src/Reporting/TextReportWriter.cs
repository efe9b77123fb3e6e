using System.IO;

namespace OxyPlot.Reporting
{
    /// <summary>
    /// Implements a text/markdown report writer
    /// </summary>
    public sealed class TextReportWriter : StreamWriter, IReportWriter
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextReportWriter" /> class.
        /// </summary>
        /// <param name="stream">The stream to write to.</param>
        public TextReportWriter(Stream stream) : base(stream)
        {
        }

        /// <summary>
        /// Maximum length of lines
        /// </summary>
        /// <value>The maximum length of lines.</value>
        public int MaxLineLength { get; set; }

        /// <summary>
        /// Writes the header start tag.
        /// </summary>
        /// <param name="h">The header content.</param>
        public void WriteHeader(Header h)
        {
        }

        /// <summary>
        /// Writes the paragraph.
        /// </summary>
        /// <param name="p">The paragraph content.</param>
        public void WriteParagraph(Paragraph p)
        {
        }

        /// <summary>
        /// Writes the table.
        /// </summary>
        /// <param name="t">The table content.</param>
        public void WriteTable(Table t)
        {
        }
    }
}
