// Stand-in for the host framework: the base of an ACF: its meta information and the ACF manager it was initialized by.
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Acf
{
    public abstract class AcfBase : IAcf
    {
        protected AcfBase(IAcfInfo acfInfo) { MetaInfo = acfInfo; }

        protected IAcfManager AcfManager { get; private set; }
        public IAcfInfo MetaInfo { get; }
        public string Name => MetaInfo.Name;
        public DlcVersion Version => MetaInfo.Version;
        public virtual bool IsValid => true;

        public virtual void InitAcf(IAcfManager mgr) { AcfManager = mgr; }
        public virtual void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode) { }
        public virtual void PrepareRemove() { }

        public ITypeAttributeInfo GetAcfTypeAttribute(string name) => MetaInfo.GetAcfTypeAttribute(name);
    }
}
