// Stand-in for Microsoft.Office.Interop.Access: an Access application with no process; it opens a database file and knows the macros added to it in memory (it cannot read Jet/ACE files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Access
{
    public enum AcQuitOption { acQuitPrompt = 0, acQuitSaveAll = 1, acQuitSaveNone = 2 }

    public class Application
    {
        public Application() { DoCmd = new DoCmd(this); }

        public bool Visible { get; set; }
        public CurrentProject CurrentProject { get; private set; }
        public DoCmd DoCmd { get; private set; }

        /// <summary>The stand-in has no window.</summary>
        public int hWndAccessApp() { return 0; }

        public void OpenCurrentDatabase(string filepath, bool Exclusive = false, string bstrPassword = null)
        {
            if (!File.Exists(filepath))
                throw new COMException(string.Format("Microsoft Access can't find the database file '{0}'.", filepath));
            CurrentProject = new CurrentProject(filepath);
        }

        public void CloseCurrentDatabase() { CurrentProject = null; }

        public void Quit(AcQuitOption Option = AcQuitOption.acQuitSaveAll) { CloseCurrentDatabase(); }
    }

    public class CurrentProject
    {
        internal CurrentProject(string fullName) { FullName = fullName; }
        public string FullName { get; private set; }
        public AllObjects AllMacros { get; } = new AllObjects();
    }

    public class AllObjects
    {
        internal readonly List<AccessObject> items = new List<AccessObject>();
        public int Count { get { return items.Count; } }
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public AccessObject this[object var] { get { return items[Convert.ToInt32(var)]; } }
    }

    public class AccessObject
    {
        public string Name { get; set; }
    }

    public class Module
    {
        public string Name { get; set; }
    }

    public class DoCmd
    {
        readonly Application app;
        internal DoCmd(Application app) { this.app = app; }

        /// <summary>Looks the macro up in the open database; the stand-in has no macro engine to run its actions.</summary>
        public void RunMacro(object MacroName, [Optional] object RepeatCount, [Optional] object RepeatExpression)
        {
            if (app.CurrentProject == null || !app.CurrentProject.AllMacros.items.Exists(m => string.Equals(m.Name, Convert.ToString(MacroName), StringComparison.OrdinalIgnoreCase)))
                throw new COMException(string.Format("Microsoft Access can't find the macro '{0}.'", MacroName));
        }

        public void Quit(AcQuitOption Options = AcQuitOption.acQuitSaveAll) { app.Quit(Options); }
    }
}
