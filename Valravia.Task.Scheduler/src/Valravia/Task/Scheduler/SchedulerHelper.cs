using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Xml.Serialization;

namespace Valravia.Task.Scheduler
{
    /// <summary>
    /// Reads the task configuration, TaskConfiguration.xml beside the exe.
    /// </summary>
    public static class SchedulerHelper
    {
        /// <summary>
        /// Creates each configured task with its name, interval and bag; a bag's pairs are read as
        /// Bag.Key.
        /// </summary>
        public static IEnumerable<Task> GetAllTasks()
        {
            TaskConfiguration configuration;
            using (var file = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TaskConfiguration.xml")))
            {
                configuration = (TaskConfiguration)new XmlSerializer(typeof(TaskConfiguration)).Deserialize(file);
            }
            foreach (var item in configuration.scheduleTask)
            {
                var task = (Task)Activator.CreateInstance(Type.GetType(item.type, true));
                task.Name = item.name;
                task.SleepInterval = item.interval;
                IDictionary<string, object> bag = new ExpandoObject();
                foreach (var pair in item.bag)
                {
                    bag[pair.key] = pair.value;
                }
                task.Bag = bag;
                yield return task;
            }
        }
    }
}
