using System;
using System.Collections.Generic;
using PureMVC.Interfaces;

/// <summary>
/// A named message with an optional body. Global, so views outside the PureMVC namespaces can
/// read it.
/// </summary>
public interface IMessage
{
    string Name { get; }
    object Body { get; }
}

namespace PureMVC.Interfaces
{
    /// <summary>
    /// What the facade runs for a message registered with RegisterCommand.
    /// </summary>
    public interface ICommand
    {
        void Execute(IMessage message);
    }
}

namespace PureMVC.Patterns
{
    public class Message : IMessage
    {
        public Message(string name, object body)
        {
            Name = name;
            Body = body;
        }

        public string Name { get; private set; }
        public object Body { get; private set; }
    }

    /// <summary>
    /// Base of the commands; a new instance runs for every message sent under its name.
    /// </summary>
    public class ControllerCommand : ICommand
    {
        public virtual void Execute(IMessage message)
        {
        }
    }

    /// <summary>
    /// Routes messages to commands and views by name, and keeps the managers by name.
    /// </summary>
    public class Facade
    {
        private static Facade instance;

        private Dictionary<string, Type> commands = new Dictionary<string, Type>();
        private Dictionary<string, List<View>> views = new Dictionary<string, List<View>>();
        private Dictionary<string, object> managers = new Dictionary<string, object>();

        protected Facade()
        {
            instance = this;
            InitFramework();
        }

        /// <summary>
        /// The facade created last (AppFacade hides this with its own Instance).
        /// </summary>
        public static Facade Instance
        {
            get { return instance; }
        }

        protected virtual void InitFramework()
        {
        }

        public void RegisterCommand(string name, Type commandType)
        {
            commands[name] = commandType;
        }

        public void RemoveMultiCommand(string name)
        {
            commands.Remove(name);
        }

        public void RegisterMessage(View view, List<string> names)
        {
            foreach (string name in names)
            {
                List<View> list;
                if (!views.TryGetValue(name, out list))
                {
                    list = new List<View>();
                    views.Add(name, list);
                }
                if (!list.Contains(view)) list.Add(view);
            }
        }

        public void RemoveMessage(View view, List<string> names)
        {
            foreach (string name in names)
            {
                List<View> list;
                if (views.TryGetValue(name, out list)) list.Remove(view);
            }
        }

        /// <summary>
        /// Runs at once: a new instance of the command registered for name, then OnMessage of
        /// every live view registered for it.
        /// </summary>
        public void SendMessageCommand(string name, object body = null)
        {
            IMessage message = new Message(name, body);
            Type commandType;
            if (commands.TryGetValue(name, out commandType))
            {
                ((ICommand)Activator.CreateInstance(commandType)).Execute(message);
            }
            List<View> list;
            if (views.TryGetValue(name, out list))
            {
                // A copy, so a view may register or remove messages while handling one.
                foreach (View view in list.ToArray())
                {
                    if (view != null) view.OnMessage(message);
                }
            }
        }

        public void AddManager(string name, object manager)
        {
            managers[name] = manager;
        }

        /// <summary>
        /// Null when nothing of type T was added under name.
        /// </summary>
        public T GetManager<T>(string name) where T : class
        {
            object manager;
            if (managers.TryGetValue(name, out manager)) return manager as T;
            return null;
        }
    }
}
