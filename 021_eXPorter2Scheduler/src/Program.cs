using System;

namespace eXPorter2Scheduler
{
    static class Program
    {
        /// <summary>
        /// Started by eXPorter2Loader.exe with the task's arguments: the schedule id alone, as
        /// CManagerLP.Schedules registers it. The loader logs any exit code other than 0.
        /// </summary>
        static void Main(string[] args)
        {
            SchedulerLib.Work(int.Parse(args[0]));

            Environment.Exit(0);
        }
    }
}
