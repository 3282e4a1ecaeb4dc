// Stand-in for the host's model of the open project: elements with their owner, flags and IDE project configuration.
using torneTec.SystemDesk.Entities.SoftwareSystems.IdeConfiguration;
using torneTec.SystemDesk.Entities.Systems;

namespace torneTec.SystemDesk.Entities.EntityFoundation.Core
{
    public interface IBaseElement
    {
    }

    public class BaseElement : IBaseElement
    {
        public BaseElement()
        {
            IsWriteable = true;
        }

        public string Name { get; set; }

        public BaseElement Owner { get; set; }

        public bool IsFaulty { get; set; }

        public bool IsWriteable { get; set; }

        /// <summary>
        /// The IDE project configuration stored on this element, or null.
        /// </summary>
        public IdeProjectConfig IdeProjectConfigData { get; set; }

        public bool CheckIsSynchronizedPropertyWritable()
        {
            return IsWriteable;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

namespace torneTec.SystemDesk.Entities.EntityFoundation.TypedElements
{
    using torneTec.SystemDesk.Entities.EntityFoundation.Core;

    public class ValueElement : BaseElement
    {
        /// <summary>
        /// The nearest system among the owners.
        /// </summary>
        public SystemValue OwnerSystemValue
        {
            get
            {
                BaseElement owner = Owner;
                while (owner != null && !(owner is SystemValue))
                {
                    owner = owner.Owner;
                }
                return (SystemValue)owner;
            }
        }
    }
}

namespace torneTec.SystemDesk.Entities.Systems
{
    using torneTec.SystemDesk.Entities.EntityFoundation.TypedElements;

    public class SystemValue : ValueElement
    {
    }
}

namespace torneTec.SystemDesk.Entities.EcuConfigurations
{
    using torneTec.SystemDesk.Entities.EntityFoundation.TypedElements;

    public class EcuConfiguration : ValueElement
    {
    }
}

namespace torneTec.SystemDesk.Entities.Simulations
{
    using torneTec.SystemDesk.Entities.EcuConfigurations;
    using torneTec.SystemDesk.Entities.EntityFoundation.TypedElements;

    public class Vpu : ValueElement
    {
        public EcuConfiguration EcuConfiguration { get; set; }

        public bool IsMarkedForDeletion { get; set; }
    }
}

namespace torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent
{
    using torneTec.SystemDesk.Entities.EntityFoundation.Core;

    public class AtomicSoftwareComponentType : BaseElement
    {
    }

    public class AtomicSoftwareComponentValue : BaseElement
    {
    }

    public class AtomicSoftwareComponentPart : BaseElement
    {
    }
}

namespace torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour
{
    using torneTec.SystemDesk.Entities.EntityFoundation.Core;

    public class InternalBehaviourEntity : BaseElement
    {
    }

    public class InternalBehaviourEntityValue : BaseElement
    {
    }
}

namespace torneTec.SystemDesk.Entities.SoftwareSystems.Implementation
{
    using torneTec.SystemDesk.Entities.EntityFoundation.Core;

    public class ImplementationEntity : BaseElement
    {
    }

    public class ImplementationEntityValue : BaseElement
    {
    }
}

namespace torneTec.SystemDesk.Entities.SoftwareSystems.IdeConfiguration
{
    using torneTec.SystemDesk.Entities.EntityFoundation.Core;

    /// <summary>
    /// The IDE project configuration of an element: the tool, its working directory and arguments.
    /// </summary>
    public class IdeProjectConfig
    {
        public IdeProjectConfig(BaseElement element)
        {
            Description = string.Empty;
            WorkingDirectory = string.Empty;
            Arguments = string.Empty;
        }

        public string Description { get; set; }

        public string ImplementedToolConfiguration { get; set; }

        public string WorkingDirectory { get; set; }

        public string Arguments { get; set; }
    }
}
