/*
 * Writes HTML text to a file through a writer opened at construction. The writer overwrites any
 * existing file at that path. Callers append strings and numbers in order and must call Close to
 * flush and release the file.
 */
using System.IO;

namespace eXPorter2Utils
{
    public class HtmlStream : IHtmlStream
    {
        private TextWriter writer;

        public HtmlStream(string path)
        {
            // false means an existing file is truncated, not appended to.
            writer = new StreamWriter(path, false);
        }

        #region IHtmlStream Members

        public void AppendLine(string text)
        {
            writer.WriteLine(text);
        }

        public void Append(string text)
        {
            writer.Write(text);
        }

        public void Append(double num)
        {
            writer.Write(num);
        }

        public void Append(int num)
        {
            writer.Write(num);
        }

        public void Close()
        {
            writer.Flush();
            writer.Close();
        }

        #endregion
    }
}
