// Stand-in for the host framework: creates a config object's ACFs through the ACF factory DLC and answers look-ups.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class AcfManager : IAcfManager
    {
        private readonly StandInConfigObject m_ConfigObject;

        public AcfManager(StandInConfigObject configObject) { m_ConfigObject = configObject; }

        public List<IAcf> Acfs { get; } = new List<IAcf>();
        public IConfigBase ConfigObject => m_ConfigObject;
        public IBaseActions BaseActions => m_ConfigObject.BaseActions;

        /// <summary>Creates the ACFs of the given keys through the factory, then runs InitAcf and PostInitAcf on each.</summary>
        public void Create(IAcfFactory factory, IEnumerable<NameVersion> keys, OperationalModes mode)
        {
            List<IAcf> created = keys.Select(key => factory.CreateAcf(new AcfInfo(key)))
                .Where(acf => acf != null).ToList();
            Acfs.AddRange(created);
            foreach (IAcf acf in created)
                acf.InitAcf(this);
            foreach (IAcf acf in created)
                acf.PostInitAcf(this, mode);
        }

        public IAcf GetAcfByName(string name) => Acfs.FirstOrDefault(a => a.Name == name);

        public object GetSingleAcfByInterface(Type interfaceType) => Acfs.FirstOrDefault(interfaceType.IsInstanceOfType);
    }
}
