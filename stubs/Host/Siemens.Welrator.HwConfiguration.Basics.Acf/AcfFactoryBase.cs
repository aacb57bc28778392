// Stand-in for the host framework: an ACF factory DLC that creates the [Acf] classes of its own assembly by key.
using System;
using System.Collections.Generic;
using System.Reflection;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.HwConfiguration.Basics.Acf
{
    /// <summary>
    /// On first Attach, scans its own assembly for [Acf] classes that have a constructor taking
    /// IAcfInfo, and keys them by name and version. CreateAcf invokes the matching constructor, or
    /// returns null. Clone attaches a new CreateFactory instance.
    /// </summary>
    public abstract class AcfFactoryBase : IAcfFactory
    {
        private Dictionary<NameVersion, ConstructorInfo> m_Creatable;

        protected abstract AcfFactoryBase CreateFactory();

        public virtual IAcf CreateAcf(IAcfInfo acfInfo)
        {
            if (acfInfo == null)
                throw new ArgumentNullException(nameof(acfInfo));
            return m_Creatable != null && m_Creatable.TryGetValue(acfInfo.Key, out ConstructorInfo constructor)
                ? (IAcf)constructor.Invoke(new object[] { acfInfo })
                : null;
        }

        public virtual IDlc Clone(IWorkingContext workingContext)
        {
            AcfFactoryBase factory = CreateFactory();
            factory.Attach(workingContext);
            return factory;
        }

        public virtual bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            if (m_Creatable == null)
            {
                m_Creatable = new Dictionary<NameVersion, ConstructorInfo>();
                foreach (Type type in GetType().Assembly.GetTypes())
                    foreach (AcfAttribute acf in type.GetCustomAttributes(typeof(AcfAttribute), false))
                    {
                        ConstructorInfo constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                            null, new[] { typeof(IAcfInfo) }, null);
                        if (constructor != null)
                            m_Creatable[acf.Key] = constructor;
                    }
            }
            return true;
        }

        public virtual void PostAttach() { }
        public virtual void PreDetach() { }
        public virtual void Detach() { }
        public PreDetachResults CanUnload => PreDetachResults.Ok;
        public IWorkingContext WorkingContext { get; private set; }
        public string ClassName => GetType().FullName;
    }
}
