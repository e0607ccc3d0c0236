/*
 * Checks CSVReader against a temp file written with a UTF-8 BOM, mixed CRLF and LF endings, quoted
 * commas and doubled quotes.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace LogViewer.Tests
{
    public class CSVReaderTests
    {
        [Fact]
        public void ReadsQuotedFieldsSkipsBomAndSeeksBackToALine()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "CreateTime,b\r\n\"x, y\",\"说 \"\"你好\"\"\",z\nlast\r\n", new UTF8Encoding(true));
            using (var reader = new CSVReader(path))
            {
                Assert.Equal(new[] { "CreateTime", "b" }, reader.GetCSVLine());
                // Saved after the header, so it points at the second line; seeking back after end
                // of file re-reads that line.
                long position = reader.Position;
                Assert.Equal(new[] { "x, y", "说 \"你好\"", "z" }, reader.GetCSVLine());
                Assert.Equal(new[] { "last" }, reader.GetCSVLine());
                Assert.Null(reader.GetCSVLine());

                reader.Position = position;
                Assert.Equal(new[] { "x, y", "说 \"你好\"", "z" }, reader.GetCSVLine());
            }

            // A random file name under the temp folder should not exist, so the constructor must
            // throw CSVReaderException.
            Assert.Throws<CSVReaderException>(() => new CSVReader(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log")));
        }
    }
}
