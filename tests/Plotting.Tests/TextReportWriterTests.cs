/*
 * Writes a header, a paragraph and a table to a memory stream and compares the bytes, read as
 * UTF-8, with the expected Markdown text.
 */
using System.IO;
using System.Text;
using OxyPlot.Reporting;
using Xunit;

namespace Plotting.Tests
{
    public class TextReportWriterTests
    {
        [Fact]
        public void WritesHeaderWrappedParagraphAndTableAsMarkdown()
        {
            var stream = new MemoryStream();
            var writer = new TextReportWriter(stream) { MaxLineLength = 10 };
            writer.WriteHeader(new Header { Level = 2, Text = "Bins" });
            writer.WriteParagraph(new Paragraph { Text = "one two three extraordinary end" });
            var table = new Table { Columns = { "From", "Share" } };
            table.Rows.Add(new ItemsTableRow(new object[] { 0, "0.25" }));
            table.Rows.Add(new ItemsTableRow(new object[] { 5, "0.75" }, "row", new[] { "a", "b" }));
            writer.WriteTable(table);
            writer.Flush();

            // At 10 characters a line "one two" fits, "three extraordinary" does not, and
            // "extraordinary" is longer than the limit so it stands alone; the extra arguments of
            // the second row leave its written cells unchanged.
            var expected = "## Bins\n\none two\nthree\nextraordinary\nend\n\n| From | Share |\n| --- | --- |\n| 0 | 0.25 |\n| 5 | 0.75 |\n\n";
            Assert.Equal(expected, Encoding.UTF8.GetString(stream.ToArray()));
        }
    }
}
