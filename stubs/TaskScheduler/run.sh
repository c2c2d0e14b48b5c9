#!/usr/bin/env bash
# Stand-in for the Windows Task Scheduler service starting a registered task at its trigger: run.sh TASKNAME starts
# the action of the task TASKNAME stored by the stand-in assembly (TaskScheduler.cs) under EXPORTER2_TASKS_DIR (default:
# the web application's App_Data/TaskScheduler), records the run in the task's file (LastRunTime, RunningPid while it
# runs, LastTaskResult) and exits with the program's exit code. A disabled task is not started.
# A Windows program (.exe) runs under Mono with MONO_IOMAP=all; with no working folder in the task, the program's own
# folder is the working folder (Windows finds a program named without a path there; Mono looks in the working folder).
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/../.." && pwd)"
[ $# -eq 1 ] || { echo "usage: $0 TASKNAME" >&2; exit 2; }
export EXPORTER2_TASKS_DIR="${EXPORTER2_TASKS_DIR:-$ROOT/013_eXPorter2WebApplication/App_Data/TaskScheduler}"
export MONO_IOMAP="${MONO_IOMAP:-all}"
exec python3 - "$1" <<'PY'
import glob, os, shlex, subprocess, sys, time
import xml.etree.ElementTree as ET

name, store = sys.argv[1], os.environ["EXPORTER2_TASKS_DIR"]
files = sorted(glob.glob(os.path.join(store, "*", name + ".xml"))) + glob.glob(os.path.join(store, name + ".xml"))
if not files:
    sys.exit("no task %s in %s" % (name, store))
path = files[0]
tree = ET.parse(path)
task = tree.getroot()
if task.findtext("Settings/Enabled") != "true":
    sys.exit("task %s is disabled" % name)
exe = task.find("Actions/Exec")
command = exe.findtext("Command").replace("\\", "/")
arguments = shlex.split(exe.findtext("Arguments") or "")
workdir = (exe.findtext("WorkingDirectory") or "").replace("\\", "/") or os.path.dirname(command)
argv = (["mono", command] if command.lower().endswith(".exe") else [command]) + arguments

def save(**values):
    for key, value in values.items():
        task.find(key).text = value
    tree.write(path, encoding="utf-8", xml_declaration=True)

print("task %s (%s): %s in %s" % (name, os.path.relpath(path, store), " ".join(argv), workdir), flush=True)
proc = subprocess.Popen(argv, cwd=workdir)
save(LastRunTime=time.strftime("%Y-%m-%dT%H:%M:%S"), RunningPid=str(proc.pid))
code = proc.wait()
save(LastTaskResult=str(code), RunningPid="")
print("task %s ended with exit code %d" % (name, code))
sys.exit(code)
PY
