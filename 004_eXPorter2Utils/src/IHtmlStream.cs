/*
 * Declares appending text and numbers to HTML output, then closing it.
 */
namespace eXPorter2Utils
{
    public interface IHtmlStream
    {
        void AppendLine(string text);
        void Append(string text);
        void Append(double num);
        void Append(int num);
        void Close();
    }
}
