// Stand-in for the host's component foundation: the component lifecycle, its parts and its ports.
using System.Reflection;

namespace torneTec.SystemDesk.ComponentFoundation
{
    /// <summary>
    /// Base of a component that the host loads. The host connects the required ports, then calls Start.
    /// </summary>
    public abstract class ComponentBase
    {
        protected abstract void CreateParts();

        protected abstract void CreateMultiPorts();

        protected abstract void ConnectProvidedInternal();

        protected abstract void ConnectRequiredInternal();

        protected abstract void InitializeComponentsImpl();

        protected abstract void PrepareToStartImpl();

        /// <summary>
        /// Runs the lifecycle in the order the host runs it.
        /// </summary>
        public void Start()
        {
            CreateParts();
            CreateMultiPorts();
            ConnectProvidedInternal();
            ConnectRequiredInternal();
            InitializeComponentsImpl();
            PrepareToStartImpl();
        }

        /// <summary>
        /// Creates the part, hands it this component, and connects it to every provided port of TInterface.
        /// </summary>
        protected TPart CreateIncludedComponentPart<TPart, TInterface>()
            where TPart : IComponentPart, TInterface, new()
            where TInterface : class
        {
            TPart part = new TPart();
            part.Attach(this);
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                if (typeof(MultiPort<TInterface>).IsAssignableFrom(property.PropertyType))
                {
                    ((MultiPort<TInterface>)property.GetValue(this, null)).Connect(part);
                }
            }
            return part;
        }
    }

    /// <summary>
    /// A part that is handed the component it belongs to.
    /// </summary>
    public interface IComponentPart
    {
        void Attach(ComponentBase component);
    }

    /// <summary>
    /// Base of a part of a component.
    /// </summary>
    public abstract class ComponentPartBase<TComponent> : IComponentPart where TComponent : ComponentBase
    {
        public TComponent Component { get; private set; }

        void IComponentPart.Attach(ComponentBase component)
        {
            Component = (TComponent)component;
        }
    }

    /// <summary>
    /// A port that serves the interface the host (or the component, for a provided port) connects to it.
    /// </summary>
    public abstract class MultiPort<T> where T : class
    {
        private T interface0;

        protected T Interface0
        {
            get { return interface0; }
        }

        public void Connect(T connected)
        {
            interface0 = connected;
        }
    }
}
