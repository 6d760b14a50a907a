// Stand-in for Windows' Task Scheduler (Microsoft.Win32.TaskScheduler), which needs Windows' COM
// service. A registered task is kept as an XML file named after it in the folder named by the
// TASKS_DIR environment variable, else <local application data>/TaskSchedulerStandIn, where a
// user can look at it; nothing runs the tasks. Only the members the project calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64
    }

    public enum TaskRunLevel
    {
        LUA,
        Highest
    }

    public abstract class Trigger
    {
        internal abstract XElement ToXml();
    }

    public class TimeTrigger : Trigger
    {
        public DateTime StartBoundary { get; set; }

        internal override XElement ToXml()
        {
            return new XElement("TimeTrigger", new XAttribute("StartBoundary", StartBoundary.ToString("s")));
        }
    }

    public class WeeklyTrigger : Trigger
    {
        public DateTime StartBoundary { get; set; }

        public DaysOfTheWeek DaysOfWeek { get; set; }

        public short WeeksInterval { get; set; }

        public WeeklyTrigger(DaysOfTheWeek daysOfWeek, short weeksInterval)
        {
            DaysOfWeek = daysOfWeek;
            WeeksInterval = weeksInterval;
        }

        internal override XElement ToXml()
        {
            return new XElement("WeeklyTrigger", new XAttribute("StartBoundary", StartBoundary.ToString("s")),
                new XAttribute("DaysOfWeek", DaysOfWeek), new XAttribute("WeeksInterval", WeeksInterval));
        }
    }

    public class LogonTrigger : Trigger
    {
        public TimeSpan Delay { get; set; }

        internal override XElement ToXml()
        {
            return new XElement("LogonTrigger", new XAttribute("Delay", Delay));
        }
    }

    public class IdleTrigger : Trigger
    {
        internal override XElement ToXml()
        {
            return new XElement("IdleTrigger");
        }
    }

    public class ExecAction
    {
        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }

        public ExecAction(string path, string arguments, string workingDirectory)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }
    }

    public class RegistrationInfo
    {
        public string Description { get; set; }
    }

    public class TaskPrincipal
    {
        public TaskRunLevel RunLevel { get; set; }
    }

    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; } = new RegistrationInfo();
        public TaskPrincipal Principal { get; } = new TaskPrincipal();
        public List<Trigger> Triggers { get; } = new List<Trigger>();
        public List<ExecAction> Actions { get; } = new List<ExecAction>();
    }

    public class Task
    {
        public string Name { get; private set; }

        internal Task(string name)
        {
            Name = name;
        }
    }

    public class TaskFolder
    {
        internal static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("TASKS_DIR");
                if (string.IsNullOrEmpty(folder))
                    folder = System.IO.Path.Combine(Environment.GetFolderPath(
                        Environment.SpecialFolder.LocalApplicationData), "TaskSchedulerStandIn");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }

        internal static string FileOf(string name)
        {
            return System.IO.Path.Combine(Folder, name + ".xml");
        }

        /// <summary>
        /// Registering under a name already taken replaces that task, as Windows does.
        /// </summary>
        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            // The working directory of each action is not stored here, while Windows keeps it with
            // the registered task.
            new XElement("Task", new XAttribute("Name", path),
                new XElement("Description", definition.RegistrationInfo.Description),
                new XElement("RunLevel", definition.Principal.RunLevel),
                new XElement("Triggers", definition.Triggers.Select(t => t.ToXml())),
                new XElement("Actions", definition.Actions.Select(a => new XElement("Exec",
                    new XAttribute("Path", a.Path), new XAttribute("Arguments", a.Arguments ?? "")))))
                .Save(FileOf(path));
            return new Task(path);
        }

        public void DeleteTask(string name, bool exceptionOnNotExists = true)
        {
            if (!File.Exists(FileOf(name)))
            {
                if (exceptionOnNotExists)
                    throw new FileNotFoundException("No task is registered as " + name);
                return;
            }
            File.Delete(FileOf(name));
        }
    }

    public class TaskService : IDisposable
    {
        public TaskFolder RootFolder { get; } = new TaskFolder();

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        public Task GetTask(string taskPath)
        {
            return File.Exists(TaskFolder.FileOf(taskPath)) ? new Task(taskPath) : null;
        }

        /// <summary>
        /// Does nothing here, since no connection is held; the real TaskService releases its Task
        /// Scheduler connection.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
