// Stand-in for the host framework: provisional shared types for part 003 until the host stand-in core lands.
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Automation.Basics
{
    public class MultiLanguageString
    {
        public MultiLanguageString(string text) { Text = text; }
        public string Text { get; }
        public override string ToString() => Text;
    }
    public class NameObjectCollection : Dictionary<string, object>
    {
        public NameObjectCollection() { }
        public NameObjectCollection(int capacity) : base(capacity) { }
        public new object this[string name] { get => TryGetValue(name, out object v) ? v : null; set => base[name] = value; }
    }
}

namespace Siemens.Automation.Basics.Browsing
{
    public interface IBrowsable { }
}

namespace Siemens.Automation.Basics.DataBinding
{
    public interface IPropertyContainer { }
}

namespace Siemens.Automation.CommonServices
{
    public interface ICommand { }
    public enum DisplayStrategy { Default }
    public interface IMessageCell
    {
        FeedbackId Id { get; }
        IList<IMessageCell> ChildrenMessage { get; }
        object DynamicParameters { get; }
    }
    public interface IFeedbackContext
    {
        IMessageCell Log(string serviceId, string messageId, DisplayStrategy displayStrategy, MessageCellParameters parameters);
        IMessageCell Log(string serviceId, string messageId, DisplayStrategy displayStrategy, MessageCellParameters parameters, object reserved, IMessageCell parent);
    }
    public interface IFeedbackService { IFeedbackContext DefaultContext { get; } }
}

namespace Siemens.Automation.DomainServices
{
    public interface IDomainServiceProcessState { bool CancelRequested { get; } }
    public interface IMessagePathFactory
    {
        Siemens.Automation.CommonServices.IFeedbackContext FeedbackContext { get; }
        Siemens.Automation.CommonServices.DisplayStrategy DisplayStrategy { get; }
        Siemens.Automation.CommonServices.IMessageCell GetMessageCell(Siemens.Automation.Basics.Browsing.IBrowsable target, string category);
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public class AttributeAccessCode
    {
        public bool IsOkay { get; set; } = true;
        public void Reset() { IsOkay = true; }
        public AttributeAccessCode GetNew() { Reset(); return this; }
    }
    public interface IAttributeAccess
    {
        T GetAnyAttribute<T>(string name);
        T GetAnyAttribute<T>(string name, AttributeAccessCode code);
        T GetAnyAttribute<T>(string name, AttributeAccessCode code, T defaultValue);
        void SetAnyAttribute<T>(string name, T value);
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Meta
{
    public interface IEvvazaMetaService
    {
        IConfigObjectTypeInfo GetConfigObjectTypeInfo(string name, DlcVersion version);
        IConfigObjectTypeInfo GetConfigObjectTypeWithCompatibleVersion(string name, DlcVersion version);
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Basics.Actions
{
    public interface IMethodData
    {
        string Name { get; set; }
        NameObjectCollection Arguments { get; }
        object ReturnValue { get; set; }
        IConfigObject ConfigObject { get; }
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public delegate void MethodCallback(IMethodData methodData);
    public interface IBaseActions
    {
        bool CallMethod(IMethodData methodData);
        void RegisterMethod(string name, MethodCallback callback);
        void UnregisterMethod(string name);
        void RegisterMulticastMethod(string name, int priority, MethodCallback callback);
        void UnregisterMulticastMethod(string name, int priority, MethodCallback callback);
    }
    public interface IConfigObjectCollection : IList<IConfigObject>, IDisposable { }
    public interface IConfigLinkCollection : IDisposable { int Count { get; } }
    public interface ILinkAccess
    {
        IConfigObject ParentObject { get; }
        IConfigObject GetLinkedObject(int relationId);
        IConfigObject GetLinkedObject(string relationName);
        IConfigObjectCollection GetLinkedObjects(int relationId);
        IConfigObjectCollection GetLinkedObjects(int relationId, IConfigObjectTypeInfo typeFilter);
        IConfigObjectCollection GetObjectCollection(int relationId);
        IConfigLinkCollection GetLinkCollection(int relationId, IConfigObjectTypeInfo typeFilter);
    }
    public interface IEvvazaBasicsFacade
    {
        IConfigObject GetConfigObject(ICoreObject coreObject);
        IMethodData CreateMethodData();
        IWorkingContext WorkingContext { get; }
        IEvvazaMetaService EvvazaMetaService { get; }
        Siemens.Automation.CommonServices.IFeedbackService FeedbackService { get; }
        ICacheService CacheService { get; }
        ILinkNavigator LinkNavigator { get; }
        Siemens.Automation.CommonServices.ILocationNavigator CreateLocationNavigator(IConfigBase configObject, object parameter, string editor);
        IConfigObject CreateObject(IConfigObjectTypeInfo type, IConfigObject parent, string reason, Siemens.Automation.Basics.NameObjectCollection parameters, Siemens.Automation.CommonServices.IFeedbackContext feedbackContext);
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Acf
{
    [AttributeUsage(AttributeTargets.Class)]
    public class AcfAttribute : Attribute
    {
        public AcfAttribute(string name, int major, int minor, int build, int revision)
        {
            Key = new NameVersion(name, new DlcVersion(major, minor, build, revision));
        }
        public NameVersion Key { get; }
    }
    public abstract class AcfBase : IAcf
    {
        protected AcfBase(IAcfInfo acfInfo) { AcfInfo = acfInfo; }
        public IAcfInfo AcfInfo { get; }
        public IAcfManager AcfManager { get; private set; }
        public string Name => AcfInfo.Name;
        public DlcVersion Version => AcfInfo.Version;
        public virtual void InitAcf(IAcfManager mgr) { AcfManager = mgr; }
        public virtual void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode) { }
        public virtual void PrepareRemove() { }
    }
    public abstract class AcfFactoryBase : IAcfFactory
    {
        private IWorkingContext m_Context;
        protected abstract AcfFactoryBase CreateFactory();
        public IAcf CreateAcf(IAcfInfo acfInfo)
        {
            foreach (Type type in GetType().Assembly.GetTypes())
                foreach (AcfAttribute attribute in type.GetCustomAttributes(typeof(AcfAttribute), false))
                    if (attribute.Key.Equals(acfInfo.Key))
                        return (IAcf)Activator.CreateInstance(type, acfInfo);
            return null;
        }
        public bool Attach(IWorkingContext workingContext) { m_Context = workingContext; return true; }
        public void PostAttach() { }
        public void PreDetach() { }
        public void Detach() { m_Context = null; }
        public PreDetachResults CanUnload => PreDetachResults.Ok;
        public IWorkingContext WorkingContext => m_Context;
        public string ClassName => GetType().FullName;
        public IDlc Clone(IWorkingContext workingContext) => null;
    }
}

namespace Siemens.Automation.ObjectFrame
{
    public class CoreBlob
    {
        private readonly byte[] m_Data;
        public CoreBlob(byte[] data) { m_Data = data ?? new byte[0]; }
        public long Length => m_Data.Length;
        public byte[] ReadToArray() => (byte[])m_Data.Clone();
    }
}
