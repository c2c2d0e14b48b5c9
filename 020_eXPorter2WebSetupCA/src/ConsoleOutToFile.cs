using System;
using System.IO;

namespace eXPorter2WebSetupCA
{
  /// <summary>
  /// While alive, sends Console output to the end of the given file; Dispose restores the
  /// previous output and closes the file.
  /// </summary>
  public class ConsoleOutToFile : IDisposable
  {
    private TextWriter oldOut;
    private StreamWriter writer;

    public ConsoleOutToFile(string filePath)
    {
      oldOut = Console.Out;
      writer = new StreamWriter(filePath, true);
      writer.AutoFlush = true;
      Console.SetOut(writer);
    }

    public void Dispose()
    {
      Console.SetOut(oldOut);
      writer.Dispose();
    }
  }
}
