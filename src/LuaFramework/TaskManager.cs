using System;
using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Runs actions once after a delay in seconds of frame time.
    /// </summary>
    public class TaskManager : Manager
    {
        private List<CallFuncTask> tasks = new List<CallFuncTask>();

        public CallFuncTask ScheduleOnce(Action func, float delay)
        {
            CallFuncTask task = new CallFuncTask(func, delay);
            tasks.Add(task);
            return task;
        }

        void Update()
        {
            // A copy, so an action may schedule another task.
            foreach (CallFuncTask task in tasks.ToArray())
            {
                task.delay -= Time.deltaTime;
                if (task.delay <= 0f)
                {
                    tasks.Remove(task);
                    task.func();
                }
            }
        }
    }

    public class CallFuncTask
    {
        /// <summary>
        /// Named by LuaBinder's delegate factory; nothing in the project fills it.
        /// </summary>
        public class CallFuncArgs
        {
        }

        internal Action func;
        internal float delay;

        internal CallFuncTask(Action func, float delay)
        {
            this.func = func;
            this.delay = delay;
        }
    }
}
