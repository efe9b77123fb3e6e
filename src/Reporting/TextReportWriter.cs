using System.Collections;
using System.IO;
using System.Linq;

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
            this.WriteLine(new string('#', h.Level) + " " + h.Text);
            this.WriteLine();
        }

        /// <summary>
        /// Writes the paragraph.
        /// </summary>
        /// <param name="p">The paragraph content.</param>
        public void WriteParagraph(Paragraph p)
        {
            string line = null;
            foreach (var word in p.Text.Split(' '))
            {
                if (line == null)
                {
                    line = word;
                }
                else if (this.MaxLineLength > 0 && line.Length + 1 + word.Length > this.MaxLineLength)
                {
                    this.WriteLine(line);
                    line = word;
                }
                else
                {
                    line += " " + word;
                }
            }

            this.WriteLine(line);
            this.WriteLine();
        }

        /// <summary>
        /// Writes the table.
        /// </summary>
        /// <param name="t">The table content.</param>
        public void WriteTable(Table t)
        {
            this.WriteLine("| " + string.Join(" | ", t.Columns) + " |");
            this.WriteLine("|" + string.Concat(t.Columns.Select(c => " --- |")));
            foreach (var row in t.Rows)
            {
                this.WriteLine("| " + string.Join(" | ", ((IEnumerable)row.Data).Cast<object>()) + " |");
            }

            this.WriteLine();
        }
    }
}
