// Stands in for the Composite UI Application Block (Microsoft.Practices.CompositeUI) and its
// ObjectBuilder: WorkItems that build objects and inject their services, child objects, command
// handlers and event subscriptions, with only the members the module, the infrastructure and the
// shell call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.ObjectBuilder
{
    [AttributeUsage(AttributeTargets.Constructor)]
    public class InjectionConstructorAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class CreateNewAttribute : Attribute { }
}

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPartAttribute : Attribute { }
}

namespace Microsoft.Practices.CompositeUI.UIElements
{
    /// <summary>The module imports this namespace but calls nothing in it; a public type makes it exist.</summary>
    public static class UIElementsNamespace { }
}

namespace Microsoft.Practices.CompositeUI
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public class ServiceDependencyAttribute : Attribute { }

    public abstract class ModuleInit
    {
        public virtual void Load() { }
    }

    public class WorkItem
    {
        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        public WorkItem()
        {
            Services = new ServiceCollection(this);
            WorkItems = new WorkItemCollection(this);
            Items = new ManagedObjectCollection(this);
            Workspaces = new WorkspaceCollection(this);
            Commands = new CommandCollection();
        }

        public ServiceCollection Services { get; private set; }
        public WorkItemCollection WorkItems { get; private set; }
        public ManagedObjectCollection Items { get; private set; }
        public WorkspaceCollection Workspaces { get; private set; }
        public CommandCollection Commands { get; private set; }

        internal WorkItem Parent { get; set; }

        private WorkItem Root
        {
            get { return Parent == null ? this : Parent.Root; }
        }

        /// <summary>Runs once the WorkItem has joined its parent.</summary>
        protected internal virtual void OnBuiltUp() { }

        internal object Build(Type type)
        {
            ConstructorInfo ctor = type.GetConstructors().FirstOrDefault(c => c.IsDefined(typeof(InjectionConstructorAttribute), false))
                ?? type.GetConstructor(Type.EmptyTypes);
            object obj = ctor.Invoke(ctor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
            foreach (PropertyInfo prop in type.GetProperties())
            {
                if (prop.IsDefined(typeof(ServiceDependencyAttribute), true))
                    prop.SetValue(obj, Resolve(prop.PropertyType));
                else if (prop.IsDefined(typeof(CreateNewAttribute), true))
                    prop.SetValue(obj, Items.AddNew(prop.PropertyType));
            }
            foreach (MethodInfo method in type.GetMethods())
            {
                foreach (CommandHandlerAttribute handler in method.GetCustomAttributes(typeof(CommandHandlerAttribute), true))
                    Commands[handler.CommandName].AddHandler((EventHandler)Delegate.CreateDelegate(typeof(EventHandler), obj, method));
                foreach (EventSubscriptionAttribute subscription in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                    Root._subscriptions.Add(new Subscription { WorkItem = this, Topic = subscription.Topic, Target = obj, Method = method });
            }
            foreach (EventInfo ev in type.GetEvents())
            {
                foreach (EventPublicationAttribute publication in ev.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    Publisher publisher = new Publisher { WorkItem = this, Topic = publication.Topic, Scope = publication.Scope };
                    ev.AddEventHandler(obj, Delegate.CreateDelegate(ev.EventHandlerType, publisher, typeof(Publisher).GetMethod("Fire")));
                }
            }
            Control control = obj as Control;
            if (control != null)
                RegisterWorkspaces(control);
            return obj;
        }

        private object Resolve(Type type)
        {
            if (type.IsAssignableFrom(GetType()))
                return this;
            object service = Services.Get(type);
            if (service == null)
                throw new InvalidOperationException("No service of type " + type.FullName + " in the WorkItem.");
            return service;
        }

        private void RegisterWorkspaces(Control control)
        {
            // Only DeckWorkspace controls are registered, under their Name, and only inside
            // controls built here; a workspace of any other kind cannot be found through
            // Workspaces.
            foreach (Control child in control.Controls)
            {
                DeckWorkspace workspace = child as DeckWorkspace;
                if (workspace != null)
                    Workspaces.Add(workspace.Name, workspace);
                RegisterWorkspaces(child);
            }
        }

        internal void Forget(object obj)
        {
            Root._subscriptions.RemoveAll(s => s.Target == obj);
            foreach (Command command in Commands.All)
                command.RemoveHandlersOf(obj);
        }

        private void Publish(string topic, PublicationScope scope, object sender, EventArgs e)
        {
            foreach (Subscription s in Root._subscriptions.ToList())
            {
                if (s.Topic == topic && (scope == PublicationScope.Global || s.WorkItem == this))
                {
                    try
                    {
                        s.Method.Invoke(s.Target, new object[] { sender, e });
                    }
                    catch (TargetInvocationException ex)
                    {
                        // The first subscriber that throws ends the publication, so later
                        // subscribers are not called, and its own exception comes out unwrapped;
                        // CAB's event broker calls the remaining subscribers and then throws an
                        // EventTopicException.
                        ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    }
                }
            }
        }

        private class Subscription
        {
            public WorkItem WorkItem;
            public string Topic;
            public object Target;
            public MethodInfo Method;
        }

        private class Publisher
        {
            public WorkItem WorkItem;
            public string Topic;
            public PublicationScope Scope;

            public void Fire(object sender, EventArgs e)
            {
                WorkItem.Publish(Topic, Scope, sender, e);
            }
        }
    }

    public class ServiceCollection
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        internal ServiceCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public void Add<TService>(TService service)
        {
            _services[typeof(TService)] = service;
        }

        /// <summary>Looks in this WorkItem, then in its parents; null when none holds the service.</summary>
        public TService Get<TService>()
        {
            return (TService)Get(typeof(TService));
        }

        internal object Get(Type type)
        {
            object service;
            if (_services.TryGetValue(type, out service))
                return service;
            return _workItem.Parent == null ? null : _workItem.Parent.Services.Get(type);
        }
    }

    public class WorkItemCollection
    {
        private readonly WorkItem _workItem;

        internal WorkItemCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        public TWorkItem AddNew<TWorkItem>() where TWorkItem : WorkItem, new()
        {
            // The child is not kept in this collection, whereas CAB's WorkItems.AddNew adds the
            // child to it.
            TWorkItem child = new TWorkItem();
            child.Parent = _workItem;
            child.OnBuiltUp();
            return child;
        }
    }

    public class ManagedObjectCollection
    {
        private readonly WorkItem _workItem;

        internal ManagedObjectCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        /// <summary>Builds a new object in the WorkItem, with its command handlers and subscriptions.</summary>
        public TItem AddNew<TItem>()
        {
            return (TItem)AddNew(typeof(TItem));
        }

        internal object AddNew(Type type)
        {
            // The built object is not stored, so Items cannot list or find it, unlike CAB, where
            // Items holds each object it adds.
            return _workItem.Build(type);
        }

        /// <summary>Takes the object out of the WorkItem with its command handlers and subscriptions.</summary>
        public void Remove(object item)
        {
            // Only the object's command handlers and subscriptions are removed, since the
            // collection holds nothing else for it.
            _workItem.Forget(item);
        }
    }

    public class WorkspaceCollection
    {
        private readonly WorkItem _workItem;
        private readonly Dictionary<string, DeckWorkspace> _workspaces = new Dictionary<string, DeckWorkspace>();

        internal WorkspaceCollection(WorkItem workItem)
        {
            _workItem = workItem;
        }

        /// <summary>Looks in this WorkItem, then in its parents.</summary>
        public DeckWorkspace this[string name]
        {
            get
            {
                DeckWorkspace workspace;
                if (_workspaces.TryGetValue(name, out workspace))
                    return workspace;
                if (_workItem.Parent == null)
                    throw new KeyNotFoundException("No workspace named " + name + ".");
                return _workItem.Parent.Workspaces[name];
            }
        }

        internal void Add(string name, DeckWorkspace workspace)
        {
            _workspaces[name] = workspace;
        }
    }
}

namespace Microsoft.Practices.CompositeUI.WinForms
{
    public class DeckWorkspace : Control
    {
        /// <summary>Fills the workspace with the smart part and brings it to the front.</summary>
        public void Show(object smartPart)
        {
            Control control = (Control)smartPart;
            control.Dock = DockStyle.Fill;
            if (!Controls.Contains(control))
                Controls.Add(control);
            control.BringToFront();
        }
    }
}
