// Stand-in for the host framework: the config object over a core object, with its type and ACF manager.
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class StandInConfigObject : IConfigObject, IConfigBase, IAttributeAccess, Siemens.Welrator.HwConfiguration.SecondLevel.ILeanConfigObject,
        Siemens.Automation.Basics.DataBinding.IPropertyContainer
    {
        public StandInConfigObject(CoreObject coreObject, ConfigObjectTypeInfo type, WorkingContext context)
        {
            Core = coreObject;
            coreObject.ConfigObject = this;
            ConfigObjectType = type;
            Context = context;
            Acfs = new AcfManager(this);
            Attributes = new AttributeAccess(this);
            EventsOf = new ConfigObjectEvents(this);
            Actions = new BaseActions(this);
            Links = new LinkAccess(this);
        }

        public CoreObject Core { get; }
        public WorkingContext Context { get; }
        public AcfManager Acfs { get; }
        public ICoreObject CoreObject => Core;
        public IConfigBase ConfigObject => this;
        public IConfigObjectTypeInfo ConfigObjectType { get; }
        public IAcfManager AcfManager => Acfs;
        public AttributeAccess Attributes { get; }
        public ConfigObjectEvents EventsOf { get; }
        public BaseActions Actions { get; }
        public LinkAccess Links { get; }
        /// <summary>The config object is its own attribute access (the parts cast one to the other).</summary>
        public IAttributeAccess AttributeAccess => this;
        T IAttributeAccess.GetAnyAttribute<T>(string name, AttributeAccessCode accessCode, T defaultValue) => Attributes.GetAnyAttribute(name, accessCode, defaultValue);
        T IAttributeAccess.GetAnyAttribute<T>(string name) => Attributes.GetAnyAttribute<T>(name);
        T IAttributeAccess.GetAnyAttribute<T>(string name, AttributeAccessCode accessCode) => Attributes.GetAnyAttribute<T>(name, accessCode);
        AttributeAccessCode IAttributeAccess.SetAnyAttribute<T>(string name, T value) => Attributes.SetAnyAttribute(name, value);
        AttributeAccessCode IAttributeAccess.SetGenericAttribute<T>(string name, T value) => Attributes.SetGenericAttribute(name, value);
        IAttributeProperties IAttributeAccess.GetAttributeProperties(string name) => Attributes.GetAttributeProperties(name);
        public IConfigObjectEvents Events => EventsOf;

        /// <summary>The object's attributes as bindable properties, as the property view hands them to its pages.</summary>
        private AttributePropertyContainer m_Properties;
        private AttributePropertyContainer PropertiesOf => m_Properties ?? (m_Properties = new AttributePropertyContainer(this));
        Siemens.Automation.Basics.DataBinding.IPropertyAdapter Siemens.Automation.Basics.DataBinding.IPropertyContainer.this[string name] => PropertiesOf[name];
        System.Collections.Generic.IList<string> Siemens.Automation.Basics.DataBinding.IPropertyContainer.Properties => PropertiesOf.Properties;
        event System.EventHandler Siemens.Automation.Basics.DataBinding.IPropertyContainer.ObjectChanged { add { PropertiesOf.ObjectChanged += value; } remove { PropertiesOf.ObjectChanged -= value; } }
        public IBaseActions BaseActions => Actions;
        public ILinkAccess LinkAccess => Links;
        public IEvvazaBasicsFacade EvvazaBasicsFacade => (IEvvazaBasicsFacade)Context.DlcManager.Load(HostStandIn.EvvazaBasicsFacade.DlcName);
        /// <summary>The host's operational mode flags of the object; an online twin is Online, else Offline.</summary>
        public OperationalModes OperationalMode { get; set; } = OperationalModes.Offline;
        /// <summary>Online: the device's values of the described variables (read from and written to the device), else null.</summary>
        public DescribedDeviceValues DeviceValues { get; set; }
        /// <summary>The device this object belongs to: itself or the nearest parent with a device type.</summary>
        public StandInConfigObject Device
        {
            get
            {
                for (CoreObject core = Core; core != null; core = core.Parent as CoreObject)
                    if (core.ConfigObject != null && Project.DeviceType(core.ConfigObject) != null)
                        return core.ConfigObject;
                return this;
            }
        }

        public override string ToString() => Core.Name;
    }
}
