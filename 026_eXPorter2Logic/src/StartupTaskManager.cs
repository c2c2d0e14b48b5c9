/*
 * Runs one-off startup jobs when the application starts, but only if the installation is in the OK
 * state. Tasks not yet completed are loaded from the repository, and each is sent by its numeric
 * type to one handler. The handler reports success through an out flag, and that flag becomes the
 * task's Completed value. The task's ErrorMsg gets the error text, or null on success. An
 * exception from one task is caught and stored as that task's ErrorMsg, so the loop goes on to the
 * next task. All changes are saved together in one repository call after the loop.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2DataRepo.models;

namespace eXPorter2Logic {
    public class StartupTaskManager {
        /// <summary>
        /// The constructor is private, so instances are created only inside OnAppStart.
        /// </summary>
        private StartupTaskManager() { }

        public static void OnAppStart() {
            // A null install state, or any state other than CInstallState_OK, skips every task.
            if (InstallManager.InstallState != null && InstallManager.InstallState is CInstallState_OK) {
                StartupTaskManager taskManager = new StartupTaskManager();
                taskManager.ProcessTasks();
            }
        }

        private void ProcessTasks() {
            RepoBasic repo = new RepoBasic();

            List<StartupTask> tasks = repo.GetStartupTasksNotCompleted();
            foreach (StartupTask taskImpl in tasks) {
                // If ProcessTask throws before it reaches its Completed assignment, the task's
                // Completed keeps the value it was loaded with, and only ErrorMsg changes.
                try {
                    MyError err = ProcessTask(taskImpl);
                    if (err != null) {
                        taskImpl.ErrorMsg = err.Print();
                    } else {
                        // Clearing the message on success removes error text stored for this task
                        // by an earlier failed run.
                        taskImpl.ErrorMsg = null;
                    }
                } catch (Exception ex) {
                    // En caso de exception que no se ha capturado, se almacena en el campo ErrorMsg.
                    taskImpl.ErrorMsg = ex.Message;
                }
            }

            // Saving once after the loop persists the Completed and ErrorMsg changes of every task
            // in a single call.
            repo.Save();
        }

        private MyError ProcessTask(StartupTask task) {
            MyError err;
            bool taskCompleted;

            // The stored integer is cast to the enum; a value matching no case falls to the
            // default branch.
            EStartupTask type = (EStartupTask)task.TaskType;
            switch (type) {
                case EStartupTask.ReCreateDemoDrilldowns:
                    err = DoTaskRecreateDemoDrilldowns(out taskCompleted);
                    break;
                case EStartupTask.CreateDemoDashboards:
                    err = DoTaskCreateDemoDashboards(out taskCompleted);
                    break;
                case EStartupTask.CreateSysLPsSchedule:
                    err = DoTaskCreateSysLPsSchedule(out taskCompleted);
                    break;
                case EStartupTask.CreateDemoKpis:
                    err = DoTaskRecreateDemoKpis(out taskCompleted);
                    break;

                default:
                    // An unknown task type is left not completed and gets an error message, so it
                    // is not marked done.
                    taskCompleted = false;
                    err = new MyError("Unknown StartupTask.");
                    break;
            }
            // Completed takes only the handler's own success flag; ProcessTasks decides the error
            // text separately.
            task.Completed = taskCompleted;

            return err;
        }

        private MyError DoTaskRecreateDemoDrilldowns(out bool taskCompleted) {
            eXPorter2Logic.exportImport.DemoDrilldown demo = new exportImport.DemoDrilldown();
            MyError err = demo.ReCreate();

            // Success means only that ReCreate returned no error; an exception from it propagates
            // to the catch in ProcessTasks.
            taskCompleted = (err == null);

            return err;
        }

        private MyError DoTaskCreateDemoDashboards(out bool taskCompleted) {
            eXPorter2Logic.exportImport.DemoDashboard demo = new exportImport.DemoDashboard();
            MyError err = demo.Create();

            taskCompleted = (err == null);

            return err;
        }

        private MyError DoTaskCreateSysLPsSchedule(out bool taskCompleted) {
            MyError err = null;

            try {
                // Unlike the other handlers, this one catches exceptions itself and turns them
                // into a MyError, so the out flag is always assigned.
                var schedErr = lp.CManagerLPSchedules.CreateUpdateSysLPsSchedule();
                // A null or empty string from the schedule call counts as success.
                if (!string.IsNullOrEmpty(schedErr)) {
                    err = new MyError(schedErr);
                }
            } catch (Exception ex) {
                err = new MyError(ex);
            }

            taskCompleted = (err == null);

            return err;
        }

        private MyError DoTaskRecreateDemoKpis(out bool taskCompleted) {
            eXPorter2Logic.exportImport.DemoKpi demo = new exportImport.DemoKpi();
            MyError err = demo.ReCreate();

            taskCompleted = (err == null);

            return err;
        }
    }
}
