// Stand-in for the host framework: finds the config object types of the project by name and version; -1 parts of the version match any.
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace HostStandIn
{
    public class MetaService : IEvvazaMetaService
    {
        private readonly WorkingContext m_Context;

        public MetaService(WorkingContext context) { m_Context = context; }

        public IConfigObjectTypeInfo GetConfigObjectTypeInfo(string typeName, DlcVersion version) =>
            m_Context.Project?.ConfigObjects.Select(c => c.ConfigObjectType)
                .FirstOrDefault(t => t.Name == typeName && Matches(version, t.Version));

        /// <summary>The type of that name whose major version matches; minor and build may differ.</summary>
        public IConfigObjectTypeInfo GetConfigObjectTypeWithCompatibleVersion(string typeName, DlcVersion version) =>
            GetConfigObjectTypeInfo(typeName, new DlcVersion(version.Major, -1, -1, -1));

        public static bool Matches(DlcVersion wanted, DlcVersion actual) =>
            (wanted.Major < 0 || wanted.Major == actual.Major) && (wanted.Minor < 0 || wanted.Minor == actual.Minor)
            && (wanted.Build < 0 || wanted.Build == actual.Build) && (wanted.Revision < 0 || wanted.Revision == actual.Revision);
    }
}
