// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI*) and its
// ObjectBuilder, which no package registry serves. Written from this project's callers: work items
// and their collections, build-up by attributes, one event broker per application, commands, UI
// extension sites, workspaces and a form shell that loads the modules of ProfileCatalog.xml.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Practices.CompositeUI.Commands;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.ObjectBuilder
{
    [AttributeUsage(AttributeTargets.Constructor)]
    public class InjectionConstructorAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public class CreateNewAttribute : Attribute { }
}

namespace Microsoft.Practices.CompositeUI
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public class ServiceDependencyAttribute : Attribute { }

    public enum WorkItemStatus { Inactive, Active, Terminated }

    public class ModuleInit
    {
        public virtual void Load() { }
    }

    /// <summary>Objects of one work item: AddNew builds them there, Remove tears them down.</summary>
    public class ManagedObjectCollection<TItem> : IEnumerable<TItem>
    {
        private readonly WorkItem _owner;
        private readonly List<TItem> _items = new List<TItem>();

        internal ManagedObjectCollection(WorkItem owner) { _owner = owner; }

        public T AddNew<T>() where T : TItem
        {
            return (T)AddNew(typeof(T));
        }

        public TItem AddNew(Type type)
        {
            TItem item = (TItem)_owner.Build(type);
            _items.Add(item);
            return item;
        }

        public void Remove(TItem item)
        {
            _items.Remove(item);
            _owner.TearDown(item);
        }

        internal void Forget(TItem item) { _items.Remove(item); }

        public IEnumerator<TItem> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Named things of a work item; a name it lacks is looked up in its parents.</summary>
    public class NamedCollection<T> where T : class
    {
        private readonly WorkItem _owner;
        private readonly Func<WorkItem, NamedCollection<T>> _ofParent;
        private readonly Func<string, T> _create;
        private readonly Dictionary<string, T> _items = new Dictionary<string, T>();

        internal NamedCollection(WorkItem owner, Func<WorkItem, NamedCollection<T>> ofParent, Func<string, T> create)
        {
            _owner = owner;
            _ofParent = ofParent;
            _create = create;
        }

        public void Add(T item, string name) { _items[name] = item; }

        internal T Find(string name)
        {
            T item;
            if (_items.TryGetValue(name, out item)) return item;
            return _owner.Parent == null ? null : _ofParent(_owner.Parent).Find(name);
        }

        public T this[string name]
        {
            get
            {
                T item = Find(name);
                if (item != null) return item;
                if (_create == null) throw new KeyNotFoundException(name);
                return _items[name] = _create(name);
            }
        }
    }

    public class WorkItem : IDisposable
    {
        private readonly List<object> _built = new List<object>();
        private EventBroker.EventBroker _broker;

        public WorkItem()
        {
            Items = new ManagedObjectCollection<object>(this);
            SmartParts = new ManagedObjectCollection<object>(this);
            WorkItems = new ManagedObjectCollection<WorkItem>(this);
            Services = new ServiceCollection(this);
            Workspaces = new NamedCollection<IWorkspace>(this, w => w.Workspaces, null);
            Commands = new NamedCollection<Command>(this, w => w.Commands, name => new Command());
            UIExtensionSites = new UIExtensionSiteCollection(this);
        }

        public WorkItem Parent { get; private set; }
        public WorkItemStatus Status { get; private set; }
        public ManagedObjectCollection<object> Items { get; private set; }
        public ManagedObjectCollection<object> SmartParts { get; private set; }
        public ManagedObjectCollection<WorkItem> WorkItems { get; private set; }
        public ServiceCollection Services { get; private set; }
        public NamedCollection<IWorkspace> Workspaces { get; private set; }
        public NamedCollection<Command> Commands { get; private set; }
        public UIExtensionSiteCollection UIExtensionSites { get; private set; }

        internal EventBroker.EventBroker Broker
        {
            get { return Parent != null ? Parent.Broker : (_broker ?? (_broker = new EventBroker.EventBroker())); }
        }

        /// <summary>Runs once the work item is built into its parent.</summary>
        protected virtual void OnBuiltUp() { }

        protected virtual void OnActivated() { }

        public void Activate()
        {
            Status = WorkItemStatus.Active;
            OnActivated();
        }

        /// <summary>Creates a type: its [InjectionConstructor] (else its public constructor),
        /// then its [ServiceDependency] and [CreateNew] properties, events and command handlers.</summary>
        internal object Build(Type type)
        {
            ConstructorInfo ctor = type.GetConstructors().FirstOrDefault(c => c.IsDefined(typeof(InjectionConstructorAttribute), false))
                ?? type.GetConstructors().OrderBy(c => c.GetParameters().Length).First();
            object[] args = ctor.GetParameters().Select(p => Resolve(p.ParameterType, p)).ToArray();
            object built = ctor.Invoke(args);

            WorkItem child = built as WorkItem;
            if (child != null) child.Parent = this;

            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.CanWrite && (property.IsDefined(typeof(ServiceDependencyAttribute), true) || property.IsDefined(typeof(CreateNewAttribute), true)))
                    property.SetValue(built, Resolve(property.PropertyType, property), null);

            Broker.Register(built);
            foreach (MethodInfo method in type.GetMethods())
                foreach (CommandHandlerAttribute handler in method.GetCustomAttributes(typeof(CommandHandlerAttribute), true))
                    Commands[handler.CommandName].ExecuteAction += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), built, method);

            _built.Add(built);
            if (child != null) child.OnBuiltUp();
            return built;
        }

        /// <summary>
        /// In this stub every [ServiceDependency] gets the building work item whatever its declared
        /// type, while the Composite UI Application Block looks up a service of that type.
        /// [CreateNew] builds a new item in Items, as the block does.
        /// </summary>
        private object Resolve(Type type, ICustomAttributeProvider target)
        {
            // The project's only service dependency is the work item doing the build.
            return target.IsDefined(typeof(CreateNewAttribute), true) ? Items.AddNew(type) : this;
        }

        internal void TearDown(object item)
        {
            _built.Remove(item);
            Broker.Unregister(item);
        }

        public void Dispose()
        {
            if (Status == WorkItemStatus.Terminated) return;
            Status = WorkItemStatus.Terminated;
            foreach (object item in _built.ToArray())
            {
                TearDown(item);
                IDisposable disposable = item as IDisposable;
                if (disposable != null) disposable.Dispose();
            }
            if (Parent != null) Parent.WorkItems.Forget(this);
        }
    }
}

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    public enum PublicationScope { Global }

    /// <summary>
    /// The stub has only UserInterface and never reads it, so subscribers run on the publishing
    /// thread. The Composite UI Application Block instead marshals UserInterface subscriptions onto
    /// the user interface thread.
    /// </summary>
    public enum ThreadOption { UserInterface }

    [AttributeUsage(AttributeTargets.Event)]
    public class EventPublicationAttribute : Attribute
    {
        /// <summary>
        /// The scope argument is dropped here. The stub keeps one broker for the whole work item
        /// tree, so every publication acts as global whatever scope is given.
        /// </summary>
        public EventPublicationAttribute(string topic, PublicationScope scope) { Topic = topic; }
        public string Topic { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic) { Topic = topic; }
        public EventSubscriptionAttribute(string topic, ThreadOption thread) : this(topic) { Thread = thread; }
        public string Topic { get; private set; }
        public ThreadOption Thread { get; set; }
    }

    /// <summary>Calls each topic's subscribers in the order they were built, on the caller's thread.</summary>
    internal class EventBroker
    {
        private class Publication
        {
            public EventBroker Broker;
            public string Topic;
            public void Fire(object sender, EventArgs e) { Broker.Fire(Topic, sender, e); }
        }

        private readonly List<KeyValuePair<string, KeyValuePair<object, MethodInfo>>> _subscribers = new List<KeyValuePair<string, KeyValuePair<object, MethodInfo>>>();
        private readonly List<KeyValuePair<object, KeyValuePair<EventInfo, Delegate>>> _publications = new List<KeyValuePair<object, KeyValuePair<EventInfo, Delegate>>>();

        public void Register(object item)
        {
            foreach (EventInfo evt in item.GetType().GetEvents())
                foreach (EventPublicationAttribute attribute in evt.GetCustomAttributes(typeof(EventPublicationAttribute), true))
                {
                    Publication publication = new Publication { Broker = this, Topic = attribute.Topic };
                    Delegate handler = Delegate.CreateDelegate(evt.EventHandlerType, publication, typeof(Publication).GetMethod("Fire"));
                    evt.AddEventHandler(item, handler);
                    _publications.Add(new KeyValuePair<object, KeyValuePair<EventInfo, Delegate>>(item, new KeyValuePair<EventInfo, Delegate>(evt, handler)));
                }
            foreach (MethodInfo method in item.GetType().GetMethods())
                foreach (EventSubscriptionAttribute attribute in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true))
                    _subscribers.Add(new KeyValuePair<string, KeyValuePair<object, MethodInfo>>(attribute.Topic, new KeyValuePair<object, MethodInfo>(item, method)));
        }

        public void Unregister(object item)
        {
            _subscribers.RemoveAll(s => s.Value.Key == item);
            foreach (var publication in _publications.Where(p => p.Key == item).ToArray())
            {
                publication.Value.Key.RemoveEventHandler(item, publication.Value.Value);
                _publications.Remove(publication);
            }
        }

        /// <summary>
        /// In this stub a subscriber's exception is rethrown at once, so the topic's later
        /// subscribers are skipped. The Composite UI Application Block calls every subscriber first
        /// and then throws the collected exceptions together in an EventTopicException.
        /// </summary>
        public void Fire(string topic, object sender, EventArgs e)
        {
            foreach (var subscriber in _subscribers.Where(s => s.Key == topic).ToArray())
            {
                try
                {
                    subscriber.Value.Value.Invoke(subscriber.Value.Key, new object[] { sender, e });
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
        }
    }
}

namespace Microsoft.Practices.CompositeUI.Commands
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CommandHandlerAttribute : Attribute
    {
        public CommandHandlerAttribute(string commandName) { CommandName = commandName; }
        public string CommandName { get; private set; }
    }

    public class Command
    {
        public event EventHandler ExecuteAction;

        /// <summary>Executes the command whenever the invoker raises its event of that name.</summary>
        public void AddInvoker(object invoker, string eventName)
        {
            EventInfo evt = invoker.GetType().GetEvent(eventName);
            evt.AddEventHandler(invoker, Delegate.CreateDelegate(evt.EventHandlerType, this, typeof(Command).GetMethod("OnInvoked", BindingFlags.NonPublic | BindingFlags.Instance)));
        }

        private void OnInvoked(object sender, EventArgs e) { Execute(); }

        public void Execute()
        {
            if (ExecuteAction != null) ExecuteAction(this, EventArgs.Empty);
        }
    }
}

namespace Microsoft.Practices.CompositeUI.UIElements
{
    public interface IUIElementAdapter
    {
        object Add(object uiElement);
    }

    public interface IUIElementAdapterFactory
    {
        bool Supports(object uiElement);
        IUIElementAdapter GetAdapter(object uiElement);
    }

    public interface IUIElementAdapterFactoryCatalog
    {
        void RegisterFactory(IUIElementAdapterFactory factory);
        IUIElementAdapter GetFactoryAdapter(object uiElement);
    }

    public class UIElementAdapterFactoryCatalog : IUIElementAdapterFactoryCatalog
    {
        private readonly List<IUIElementAdapterFactory> _factories = new List<IUIElementAdapterFactory>();

        public void RegisterFactory(IUIElementAdapterFactory factory) { _factories.Add(factory); }

        public IUIElementAdapter GetFactoryAdapter(object uiElement)
        {
            IUIElementAdapterFactory factory = _factories.FirstOrDefault(f => f.Supports(uiElement));
            if (factory == null) throw new ArgumentException("No adapter for " + uiElement.GetType());
            return factory.GetAdapter(uiElement);
        }
    }

    public class UIExtensionSite
    {
        private readonly IUIElementAdapter _adapter;

        internal UIExtensionSite(IUIElementAdapter adapter) { _adapter = adapter; }

        public T Add<T>(T uiElement) { return (T)_adapter.Add(uiElement); }
    }

    public class UIExtensionSiteCollection
    {
        private readonly WorkItem _owner;
        private readonly Dictionary<string, UIExtensionSite> _sites = new Dictionary<string, UIExtensionSite>();

        internal UIExtensionSiteCollection(WorkItem owner) { _owner = owner; }

        /// <summary>Sites live in the root work item, so every work item sees them.</summary>
        public void RegisterSite(string siteName, object uiElement)
        {
            if (_owner.Parent != null)
            {
                _owner.Parent.UIExtensionSites.RegisterSite(siteName, uiElement);
                return;
            }
            _sites.Add(siteName, new UIExtensionSite(_owner.Services.Get<IUIElementAdapterFactoryCatalog>().GetFactoryAdapter(uiElement)));
        }

        public UIExtensionSite this[string siteName]
        {
            get { return _owner.Parent != null ? _owner.Parent.UIExtensionSites[siteName] : _sites[siteName]; }
        }
    }
}

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPartAttribute : Attribute { }

    public interface ISmartPartInfo
    {
        string Title { get; }
    }

    public interface ISmartPartInfoProvider
    {
        ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType);
    }

    public class SmartPartInfo : System.ComponentModel.Component, ISmartPartInfo
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }

    public class SmartPartInfoProvider : System.ComponentModel.Component, ISmartPartInfoProvider
    {
        private readonly List<ISmartPartInfo> _items = new List<ISmartPartInfo>();

        public List<ISmartPartInfo> Items { get { return _items; } }

        public ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            return _items.FirstOrDefault(smartPartInfoType.IsInstanceOfType);
        }

        /// <summary>The info of that type that a smart part gives, or null.</summary>
        public static T Of<T>(object smartPart) where T : class, ISmartPartInfo
        {
            ISmartPartInfoProvider provider = smartPart as ISmartPartInfoProvider;
            return provider == null ? null : provider.GetSmartPartInfo(typeof(T)) as T;
        }
    }

    public class WorkspaceCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public WorkspaceCancelEventArgs(object smartPart) { SmartPart = smartPart; }
        public object SmartPart { get; private set; }
    }

    public interface IWorkspace
    {
        void Show(object smartPart);
        void Activate(object smartPart);
        event EventHandler<WorkspaceCancelEventArgs> SmartPartClosing;
    }
}

namespace Microsoft.Practices.CompositeUI.Services
{
    public class ServiceCollection
    {
        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();
        private readonly WorkItem _owner;

        internal ServiceCollection(WorkItem owner) { _owner = owner; }

        public void Add<T>(T service) { _services[typeof(T)] = service; }

        public T Get<T>()
        {
            object found;
            if (_services.TryGetValue(typeof(T), out found)) return (T)found;
            return _owner.Parent == null ? default(T) : _owner.Parent.Services.Get<T>();
        }
    }
}

namespace Microsoft.Practices.CompositeUI.WinForms
{
    public abstract class FormShellApplication<TWorkItem, TShell> where TWorkItem : WorkItem, new() where TShell : Form
    {
        public TWorkItem RootWorkItem { get; private set; }
        public TShell Shell { get; private set; }

        /// <summary>Builds the shell in a new root work item, registers the shell's workspaces
        /// under their WorkspaceName, loads the modules in catalog order, then runs the shell.</summary>
        public void Run()
        {
            RootWorkItem = new TWorkItem();
            RootWorkItem.Services.Add<IUIElementAdapterFactoryCatalog>(new UIElementAdapterFactoryCatalog());
            Shell = RootWorkItem.Items.AddNew<TShell>();
            foreach (FieldInfo field in typeof(TShell).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                IWorkspace workspace = field.GetValue(Shell) as IWorkspace;
                if (workspace == null) continue;
                PropertyInfo name = workspace.GetType().GetProperty("WorkspaceName");
                RootWorkItem.Workspaces.Add(workspace, name == null ? field.Name : (string)name.GetValue(workspace, null));
            }
            AfterShellCreated();
            XmlDocument catalog = new XmlDocument();
            catalog.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProfileCatalog.xml"));
            foreach (XmlElement module in catalog.GetElementsByTagName("ModuleInfo"))
                foreach (Type type in Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, module.GetAttribute("AssemblyFile"))).GetTypes())
                    if (typeof(ModuleInit).IsAssignableFrom(type) && !type.IsAbstract)
                        ((ModuleInit)RootWorkItem.Items.AddNew(type)).Load();
            Start();
        }

        protected virtual void AfterShellCreated() { }

        protected virtual void Start()
        {
            Application.Run(Shell);
        }
    }
}
