// Stand-in for Microsoft.Vbe.Interop: a workbook's VBA modules held as plain source lines in memory.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Vbe.Interop
{
    public class VBProject
    {
        public VBComponents VBComponents { get; } = new VBComponents();
    }

    public class VBComponents : IEnumerable
    {
        internal readonly List<VBComponent> items = new List<VBComponent>();
        public int Count { get { return items.Count; } }

        public VBComponent Add(string name, string code)
        {
            VBComponent c = new VBComponent(name);
            c.CodeModule.AddFromString(code);
            items.Add(c);
            return c;
        }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class VBComponent
    {
        public VBComponent(string name) { Name = name; }
        public string Name { get; set; }
        public CodeModule CodeModule { get; } = new CodeModule();
    }

    public class CodeModule
    {
        internal readonly List<string> lines = new List<string>();
        public int CountOfLines { get { return lines.Count; } }

        public void AddFromString(string code)
        {
            if (!string.IsNullOrEmpty(code))
                lines.AddRange(code.Replace("\r\n", "\n").TrimEnd('\n').Split('\n'));
        }

        /// <summary>StartLine is one-based, as in the VBA editor.</summary>
        public string get_Lines(int StartLine, int Count)
        {
            return string.Join("\r\n", lines.GetRange(StartLine - 1, Math.Min(Count, lines.Count - StartLine + 1)));
        }

        public string Text { get { return string.Join("\r\n", lines); } }
    }
}
