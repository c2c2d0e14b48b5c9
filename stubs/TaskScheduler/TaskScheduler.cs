// Stand-in for the Windows Task Scheduler service as the TaskScheduler package (Microsoft.Win32.TaskScheduler) reaches it:
// the members CManagerLP.Schedules calls. Each registered task is a file <folder>/<task name>.xml under the folder that
// the environment setting EXPORTER2_TASKS_DIR names (default: App_Data/TaskScheduler under the running application's
// folder); a task folder is a directory there. stubs/TaskScheduler/run.sh TASKNAME starts a stored task's action as the
// service would at its trigger and records the run in the file (LastRunTime, LastTaskResult, RunningPid).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 0x1, Monday = 0x2, Tuesday = 0x4, Wednesday = 0x8, Thursday = 0x10, Friday = 0x20, Saturday = 0x40, AllDays = 0x7F
    }

    [Flags]
    public enum MonthsOfTheYear : short
    {
        January = 0x1, February = 0x2, March = 0x4, April = 0x8, May = 0x10, June = 0x20, July = 0x40, August = 0x80,
        September = 0x100, October = 0x200, November = 0x400, December = 0x800, AllMonths = 0xFFF
    }

    public enum TaskState { Unknown = 0, Disabled = 1, Queued = 2, Ready = 3, Running = 4 }

    public enum TaskRunLevel { LUA = 0, Highest = 1 }

    [Flags]
    public enum TaskCreation { Create = 2, Update = 4, CreateOrUpdate = 6 }

    public enum TaskLogonType { None = 0, Password = 1, S4U = 2, InteractiveToken = 3 }

    /// <summary>The service on this machine: its tasks live under one folder of files.</summary>
    public sealed class TaskService : IDisposable
    {
        internal readonly string storeDir;

        public TaskService()
        {
            string dir = Environment.GetEnvironmentVariable("EXPORTER2_TASKS_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "TaskScheduler");
            storeDir = dir;
            Directory.CreateDirectory(storeDir);
        }

        /// <summary>Task Scheduler 2.0 (folders, run levels).</summary>
        public Version HighestSupportedVersion { get { return new Version(1, 2); } }

        public TaskFolder RootFolder { get { return new TaskFolder(this, "\\", storeDir); } }

        public TaskDefinition NewTask() { return new TaskDefinition(); }

        public Task FindTask(string name, bool searchAllFolders = true)
        {
            return FindIn(RootFolder, name, searchAllFolders);
        }

        static Task FindIn(TaskFolder folder, string name, bool recurse)
        {
            Task task = folder.Tasks.FirstOrDefault(t => t.Name == name);
            if (task != null || !recurse)
                return task;
            foreach (TaskFolder sub in folder.SubFolders)
            {
                task = FindIn(sub, name, true);
                if (task != null)
                    return task;
            }
            return null;
        }

        public void Dispose() { }
    }

    public sealed class TaskFolder
    {
        readonly TaskService service;
        readonly string dir;

        internal TaskFolder(TaskService service, string name, string dir)
        {
            this.service = service;
            this.dir = dir;
            Name = name;
        }

        public string Name { get; private set; }

        public IEnumerable<TaskFolder> SubFolders
        {
            get { return Directory.GetDirectories(dir).OrderBy(d => d).Select(d => new TaskFolder(service, Path.GetFileName(d), d)).ToList(); }
        }

        public IEnumerable<Task> Tasks
        {
            get { return Directory.GetFiles(dir, "*.xml").OrderBy(f => f).Select(f => new Task(f)).ToList(); }
        }

        public TaskFolder CreateFolder(string subFolderName)
        {
            string sub = Path.Combine(dir, CheckName(subFolderName));
            if (Directory.Exists(sub))
                throw new IOException("Cannot create a file when that file already exists.");
            Directory.CreateDirectory(sub);
            return new TaskFolder(service, subFolderName, sub);
        }

        /// <summary>
        /// Stores the definition under the name. The account's password is checked by the service on Windows; here
        /// the task keeps the account and logon type only.
        /// </summary>
        public Task RegisterTaskDefinition(string path, TaskDefinition definition, TaskCreation createType, string userId,
            string password = null, TaskLogonType logonType = TaskLogonType.S4U, string sddl = null)
        {
            string file = Path.Combine(dir, CheckName(path) + ".xml");
            bool exists = File.Exists(file);
            if (exists && (createType & TaskCreation.Update) == 0)
                throw new IOException("Cannot create a file when that file already exists.");
            if (!exists && (createType & TaskCreation.Create) == 0)
                throw new FileNotFoundException("The system cannot find the file specified.", path);
            if (definition.Actions.Count == 0)
                throw new InvalidOperationException("The task XML is missing a required element or attribute: Actions.");
            // The service refuses a weekly trigger on no day (SCHED_E_INVALIDVALUE).
            if (definition.Triggers.OfType<WeeklyTrigger>().Any(t => t.DaysOfWeek == 0))
                throw new System.Runtime.InteropServices.COMException(
                    "The task XML contains a value which is incorrectly formatted or out of range. (DaysOfWeek)", unchecked((int)0x80041318));
            definition.Principal.UserId = userId;
            definition.Principal.LogonType = logonType;
            definition.ToXml().Save(file);
            return new Task(file);
        }

        public void DeleteTask(string name, bool exceptionOnNotExists = true)
        {
            string file = Path.Combine(dir, CheckName(name) + ".xml");
            if (File.Exists(file))
                File.Delete(file);
            else if (exceptionOnNotExists)
                throw new FileNotFoundException("The system cannot find the file specified.", name);
        }

        static string CheckName(string name)
        {
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
                throw new ArgumentException("The filename, directory name, or volume label syntax is incorrect.", "name");
            return name;
        }
    }

    /// <summary>A registered task, read from its file.</summary>
    public sealed class Task : IDisposable
    {
        readonly XElement xml;

        internal Task(string file)
        {
            Name = Path.GetFileNameWithoutExtension(file);
            xml = XElement.Load(file);
        }

        public string Name { get; private set; }

        public bool Enabled { get { return (bool)xml.Element("Settings").Element("Enabled"); } }

        public DateTime LastRunTime
        {
            get
            {
                string last = (string)xml.Element("LastRunTime");
                return string.IsNullOrEmpty(last) ? DateTime.MinValue : XmlConvert.ToDateTime(last, XmlDateTimeSerializationMode.Local);
            }
        }

        /// <summary>The first time after now that a trigger fires; DateTime.MinValue when none will, or the task is disabled.</summary>
        public DateTime NextRunTime
        {
            get
            {
                if (!Enabled)
                    return DateTime.MinValue;
                DateTime now = DateTime.Now;
                DateTime next = DateTime.MaxValue;
                foreach (XElement t in xml.Element("Triggers").Elements())
                {
                    DateTime? n = Trigger.FromXml(t).NextAfter(now);
                    if (n != null && n.Value < next)
                        next = n.Value;
                }
                return next == DateTime.MaxValue ? DateTime.MinValue : next;
            }
        }

        public TaskState State
        {
            get
            {
                if (!Enabled)
                    return TaskState.Disabled;
                string pid = (string)xml.Element("RunningPid");
                if (!string.IsNullOrEmpty(pid) && Directory.Exists("/proc/" + pid))
                    return TaskState.Running;
                return TaskState.Ready;
            }
        }

        public void Dispose() { }
    }

    public sealed class TaskDefinition
    {
        public TaskDefinition()
        {
            Actions = new ActionCollection();
            Triggers = new TriggerCollection();
            Settings = new TaskSettings();
            Principal = new TaskPrincipal();
            RegistrationInfo = new TaskRegistrationInfo();
        }

        public ActionCollection Actions { get; private set; }
        public TriggerCollection Triggers { get; private set; }
        public TaskSettings Settings { get; private set; }
        public TaskPrincipal Principal { get; private set; }
        public TaskRegistrationInfo RegistrationInfo { get; private set; }

        internal XElement ToXml()
        {
            return new XElement("Task",
                new XElement("RegistrationInfo", new XElement("Description", RegistrationInfo.Description)),
                new XElement("Principal", new XElement("UserId", Principal.UserId), new XElement("LogonType", Principal.LogonType),
                    new XElement("RunLevel", Principal.RunLevel)),
                new XElement("Settings", new XElement("Enabled", Settings.Enabled),
                    new XElement("DisallowStartIfOnBatteries", Settings.DisallowStartIfOnBatteries)),
                new XElement("Triggers", Triggers.Select(t => t.ToXml())),
                new XElement("Actions", Actions.OfType<ExecAction>().Select(a => new XElement("Exec",
                    new XElement("Command", a.Path), new XElement("Arguments", a.Arguments), new XElement("WorkingDirectory", a.WorkingDirectory)))),
                new XElement("LastRunTime"), new XElement("LastTaskResult"), new XElement("RunningPid"));
        }
    }

    public sealed class TaskSettings
    {
        public TaskSettings() { Enabled = true; DisallowStartIfOnBatteries = true; }
        public bool Enabled { get; set; }
        public bool DisallowStartIfOnBatteries { get; set; }
    }

    public sealed class TaskPrincipal
    {
        public string UserId { get; set; }
        public TaskLogonType LogonType { get; set; }
        public TaskRunLevel RunLevel { get; set; }
    }

    public sealed class TaskRegistrationInfo
    {
        public string Description { get; set; }
    }

    public abstract class Action { }

    public sealed class ExecAction : Action
    {
        public ExecAction(string path, string arguments = null, string workingDirectory = null)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
    }

    public sealed class ActionCollection : IEnumerable<Action>
    {
        readonly List<Action> list = new List<Action>();
        public int Count { get { return list.Count; } }
        public TAction Add<TAction>(TAction action) where TAction : Action { list.Add(action); return action; }
        public IEnumerator<Action> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public sealed class TriggerCollection : IEnumerable<Trigger>
    {
        readonly List<Trigger> list = new List<Trigger>();
        public int Count { get { return list.Count; } }
        public TTrigger Add<TTrigger>(TTrigger trigger) where TTrigger : Trigger { list.Add(trigger); return trigger; }
        public IEnumerator<Trigger> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>Within each firing, the task starts again every Interval for Duration (zero: until the trigger ends).</summary>
    public sealed class RepetitionPattern
    {
        public TimeSpan Interval { get; set; }
        public TimeSpan Duration { get; set; }
    }

    /// <summary>
    /// A time trigger: it fires at StartBoundary's time of day on each day that the kind of trigger chooses, from
    /// StartBoundary to EndBoundary.
    /// </summary>
    public abstract class Trigger
    {
        protected Trigger()
        {
            StartBoundary = DateTime.Now;
            EndBoundary = DateTime.MaxValue;
            Repetition = new RepetitionPattern();
        }

        public DateTime StartBoundary { get; set; }
        public DateTime EndBoundary { get; set; }
        public RepetitionPattern Repetition { get; private set; }

        internal abstract bool FiresOn(DateTime day);
        internal abstract void WriteKind(XElement e);
        internal abstract void ReadKind(XElement e);

        internal XElement ToXml()
        {
            XElement e = new XElement(GetType().Name,
                new XElement("StartBoundary", XmlConvert.ToString(StartBoundary, "yyyy-MM-ddTHH:mm:ss")));
            if (EndBoundary != DateTime.MaxValue)
                e.Add(new XElement("EndBoundary", XmlConvert.ToString(EndBoundary, "yyyy-MM-ddTHH:mm:ss")));
            if (Repetition.Interval > TimeSpan.Zero)
                e.Add(new XElement("Repetition", new XElement("Interval", XmlConvert.ToString(Repetition.Interval)),
                    new XElement("Duration", XmlConvert.ToString(Repetition.Duration))));
            WriteKind(e);
            return e;
        }

        internal static Trigger FromXml(XElement e)
        {
            Trigger t;
            switch (e.Name.LocalName)
            {
                case "DailyTrigger": t = new DailyTrigger(); break;
                case "WeeklyTrigger": t = new WeeklyTrigger(); break;
                case "MonthlyTrigger": t = new MonthlyTrigger(); break;
                default: t = new TimeTrigger(); break;
            }
            t.StartBoundary = DateTime.ParseExact((string)e.Element("StartBoundary"), "yyyy-MM-ddTHH:mm:ss", null);
            if (e.Element("EndBoundary") != null)
                t.EndBoundary = DateTime.ParseExact((string)e.Element("EndBoundary"), "yyyy-MM-ddTHH:mm:ss", null);
            XElement r = e.Element("Repetition");
            if (r != null)
            {
                t.Repetition.Interval = XmlConvert.ToTimeSpan((string)r.Element("Interval"));
                t.Repetition.Duration = XmlConvert.ToTimeSpan((string)r.Element("Duration"));
            }
            t.ReadKind(e);
            return t;
        }

        /// <summary>The first firing (with its repetitions) after the given time, or null.</summary>
        internal DateTime? NextAfter(DateTime after)
        {
            bool repeats = Repetition.Interval > TimeSpan.Zero;
            bool endless = repeats && Repetition.Duration == TimeSpan.Zero;
            DateTime first = StartBoundary.Date;
            if (!endless)
            {
                DateTime from = after.Date.AddDays(-1 - (repeats ? Math.Ceiling(Repetition.Duration.TotalDays) : 0));
                if (from > first)
                    first = from;
            }
            DateTime last = EndBoundary.Date < after.Date.AddYears(11) ? EndBoundary.Date : after.Date.AddYears(11);
            for (DateTime day = first; day <= last; day = day.AddDays(1))
            {
                if (!FiresOn(day))
                    continue;
                DateTime start = day + StartBoundary.TimeOfDay;
                DateTime until = !repeats ? start : (endless ? EndBoundary : start + Repetition.Duration);
                for (DateTime t = start; t <= until && t <= EndBoundary; t = repeats ? t + Repetition.Interval : DateTime.MaxValue)
                {
                    if (t > after && t >= StartBoundary)
                        return t;
                    if (!repeats)
                        break;
                }
            }
            return null;
        }
    }

    public sealed class TimeTrigger : Trigger
    {
        public TimeTrigger() { }
        public TimeTrigger(DateTime startBoundary) { StartBoundary = startBoundary; }
        internal override bool FiresOn(DateTime day) { return day == StartBoundary.Date; }
        internal override void WriteKind(XElement e) { }
        internal override void ReadKind(XElement e) { }
    }

    public sealed class DailyTrigger : Trigger
    {
        public DailyTrigger(short daysInterval = 1) { DaysInterval = daysInterval; }
        public short DaysInterval { get; set; }
        internal override bool FiresOn(DateTime day) { return (day - StartBoundary.Date).Days % DaysInterval == 0; }
        internal override void WriteKind(XElement e) { e.Add(new XElement("DaysInterval", DaysInterval)); }
        internal override void ReadKind(XElement e) { DaysInterval = (short)(int)e.Element("DaysInterval"); }
    }

    public sealed class WeeklyTrigger : Trigger
    {
        public WeeklyTrigger(DaysOfTheWeek daysOfWeek = DaysOfTheWeek.Sunday, short weeksInterval = 1)
        {
            DaysOfWeek = daysOfWeek;
            WeeksInterval = weeksInterval;
        }

        public DaysOfTheWeek DaysOfWeek { get; set; }
        public short WeeksInterval { get; set; }

        internal override bool FiresOn(DateTime day)
        {
            DateTime firstWeek = StartBoundary.Date.AddDays(-(int)StartBoundary.DayOfWeek);
            return ((int)DaysOfWeek & (1 << (int)day.DayOfWeek)) != 0 && ((day - firstWeek).Days / 7) % WeeksInterval == 0;
        }

        internal override void WriteKind(XElement e) { e.Add(new XElement("DaysOfWeek", DaysOfWeek), new XElement("WeeksInterval", WeeksInterval)); }

        internal override void ReadKind(XElement e)
        {
            string days = (string)e.Element("DaysOfWeek");
            DaysOfWeek = (DaysOfTheWeek)Enum.Parse(typeof(DaysOfTheWeek), days);
            WeeksInterval = (short)(int)e.Element("WeeksInterval");
        }
    }

    public sealed class MonthlyTrigger : Trigger
    {
        public MonthlyTrigger(int dayOfMonth = 1, MonthsOfTheYear monthsOfYear = MonthsOfTheYear.AllMonths)
        {
            DaysOfMonth = new[] { dayOfMonth };
            MonthsOfYear = monthsOfYear;
        }

        public int[] DaysOfMonth { get; set; }
        public MonthsOfTheYear MonthsOfYear { get; set; }

        internal override bool FiresOn(DateTime day)
        {
            return DaysOfMonth.Contains(day.Day) && ((int)MonthsOfYear & (1 << (day.Month - 1))) != 0;
        }

        internal override void WriteKind(XElement e)
        {
            e.Add(new XElement("DaysOfMonth", string.Join(",", DaysOfMonth)), new XElement("MonthsOfYear", MonthsOfYear));
        }

        internal override void ReadKind(XElement e)
        {
            DaysOfMonth = ((string)e.Element("DaysOfMonth")).Split(',').Select(int.Parse).ToArray();
            MonthsOfYear = (MonthsOfTheYear)Enum.Parse(typeof(MonthsOfTheYear), (string)e.Element("MonthsOfYear"));
        }
    }
}
