/*
 * Reads a log file one line at a time and splits each line into CSV fields. The constructor opens
 * the file behind a buffer, sharing it for writing and deletion, and turns any open failure into a
 * CSVReaderException. It then skips a leading UTF-8 byte order mark. GetCSVLine collects raw bytes
 * up to a newline, decodes them as UTF-8 and hands the text to SplitLine. Position exposes the
 * stream offset, so a caller can save it after a line and later seek back to re-read what follows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LogViewer
{
    /// <summary>
    /// 逐行读取 CSV 日志文件，一行一条记录。文件以共享方式打开，写日志的程序仍可继续写入。
    /// Position 是最后返回的那一行之后的字节偏移，设置它后下一次 GetCSVLine 从该处读起。
    /// </summary>
    public class CSVReader : IDisposable
    {
        /// <summary>
        /// Buffered file stream held for the reader's lifetime and released in Dispose.
        /// </summary>
        private Stream _stream;

        public CSVReader(string fileName)
        {
            try
            {
                _stream = new BufferedStream(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete));
            }
            catch (Exception ex)
            {
                // Only the message is kept, so callers handle a single exception type for any open
                // failure.
                throw new CSVReaderException(ex.Message);
            }

            // 跳过 UTF-8 的字节顺序标记
            byte[] bom = new byte[3];
            int read = _stream.Read(bom, 0, 3);
            // A file shorter than three bytes, or one not starting with EF BB BF, is rewound so
            // those bytes are read as data.
            if (read < 3 || bom[0] != 0xEF || bom[1] != 0xBB || bom[2] != 0xBF)
            {
                _stream.Position = 0;
            }
        }

        public long Position
        {
            get { return _stream.Position; }
            set { _stream.Position = value; }
        }

        /// <summary>
        /// 返回下一行的各个字段，文件结束时返回 null。
        /// </summary>
        public string[] GetCSVLine()
        {
            // Bytes are gathered before decoding so that multibyte UTF-8 characters are decoded
            // whole rather than split.
            var bytes = new MemoryStream();
            int b = _stream.ReadByte();
            // End of file is reported only at the start of a line, so a last line without a
            // trailing newline is still returned.
            if (b < 0)
            {
                return null;
            }
            while (b >= 0 && b != '\n')
            {
                bytes.WriteByte((byte)b);
                b = _stream.ReadByte();
            }

            // GetBuffer can be longer than the written data, so decoding is bounded by
            // bytes.Length.
            string line = Encoding.UTF8.GetString(bytes.GetBuffer(), 0, (int)bytes.Length);
            // Removes the carriage return of a CRLF ending; the newline itself was never stored.
            if (line.EndsWith("\r"))
            {
                line = line.Substring(0, line.Length - 1);
            }
            return SplitLine(line);
        }

        /// <summary>
        /// 按逗号拆分；双引号中的字段可以包含逗号，其中的 "" 表示一个双引号。
        /// </summary>
        private static string[] SplitLine(string line)
        {
            // For "x, y",z the first quote sets inQuotes, the comma is kept, the closing quote
            // clears it and the next comma splits, giving x, y and z.
            var fields = new List<string>();
            var field = new StringBuilder();
            bool inQuotes = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (inQuotes)
                {
                    if (c != '"')
                    {
                        field.Append(c);
                    }
                    else if (i + 1 < line.Length && line[i + 1] == '"')
                    {
                        field.Append('"');
                        // Skips the second quote of the doubled pair.
                        i++;
                    }
                    else
                    {
                        inQuotes = false;
                    }
                }
                else if (c == '"')
                {
                    inQuotes = true;
                }
                else if (c == ',')
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                }
                else
                {
                    field.Append(c);
                }
            }
            // The last field is added after the loop, so an empty line yields one empty field and
            // a trailing comma yields an empty final field.
            fields.Add(field.ToString());
            return fields.ToArray();
        }

        public void Dispose()
        {
            _stream.Dispose();
        }
    }
}
