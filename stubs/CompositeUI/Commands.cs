// Stands in for the Composite UI Application Block's commands and event broker
// (Microsoft.Practices.CompositeUI.Commands, .EventBroker): named commands with their invokers and
// handlers, and the attributes that publish and subscribe to event topics.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.CompositeUI.Commands
{
    /// <summary>
    /// This stub has no Unavailable status, unlike the Composite UI Application Block, where
    /// Unavailable hides an invoker instead of only disabling it.
    /// </summary>
    public enum CommandStatus
    {
        Enabled,
        Disabled
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string commandName)
        {
            CommandName = commandName;
        }

        public string CommandName { get; private set; }
    }

    public class Command
    {
        private readonly List<EventHandler> _handlers = new List<EventHandler>();
        private readonly List<object> _invokers = new List<object>();
        private CommandStatus _status;

        /// <summary>Enables or disables every invoker, such as menu items and toolbar buttons.</summary>
        public CommandStatus Status
        {
            get { return _status; }
            set
            {
                _status = value;
                foreach (object invoker in _invokers)
                    SetEnabled(invoker);
            }
        }

        public void Execute()
        {
            foreach (EventHandler handler in _handlers.ToArray())
                handler(this, EventArgs.Empty);
        }

        /// <summary>Executes the command when the invoker raises the named event.</summary>
        public void AddInvoker(object invoker, string eventName)
        {
            EventInfo ev = invoker.GetType().GetEvent(eventName);
            ev.AddEventHandler(invoker, Delegate.CreateDelegate(ev.EventHandlerType, this, typeof(Command).GetMethod("OnInvoked", BindingFlags.NonPublic | BindingFlags.Instance)));
            _invokers.Add(invoker);
            SetEnabled(invoker);
        }

        private void OnInvoked(object sender, EventArgs e)
        {
            Execute();
        }

        private void SetEnabled(object invoker)
        {
            invoker.GetType().GetProperty("Enabled").SetValue(invoker, _status == CommandStatus.Enabled);
        }

        internal void AddHandler(EventHandler handler)
        {
            _handlers.Add(handler);
        }

        internal void RemoveHandlersOf(object target)
        {
            _handlers.RemoveAll(h => h.Target == target);
        }
    }

    public class CommandCollection
    {
        private readonly Dictionary<string, Command> _commands = new Dictionary<string, Command>();

        /// <summary>The named command, made on first use.</summary>
        public Command this[string name]
        {
            get
            {
                Command command;
                if (!_commands.TryGetValue(name, out command))
                    _commands[name] = command = new Command();
                return command;
            }
        }

        internal IEnumerable<Command> All
        {
            get { return _commands.Values; }
        }
    }
}

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public enum PublicationScope
    {
        WorkItem,
        Global
    }

    /// <summary>Subscribers are called on the publisher's thread, which is the UI thread here.</summary>
    public enum ThreadOption
    {
        /// <summary>
        /// This stub offers only UserInterface, unlike the Composite UI Application Block, which
        /// also has Publisher and Background options.
        /// </summary>
        UserInterface
    }

    [AttributeUsage(AttributeTargets.Event)]
    public class EventPublicationAttribute : Attribute
    {
        public EventPublicationAttribute(string topic, PublicationScope scope)
        {
            Topic = topic;
            Scope = scope;
        }

        public string Topic { get; private set; }
        public PublicationScope Scope { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class EventSubscriptionAttribute : Attribute
    {
        /// <summary>
        /// This stub ignores the thread argument and does not keep it, unlike the Composite UI
        /// Application Block, whose attribute exposes it as a Thread property.
        /// </summary>
        public EventSubscriptionAttribute(string topic, ThreadOption thread)
        {
            Topic = topic;
        }

        public string Topic { get; private set; }
    }
}
