// Stand-in for the host framework: the working context of one project.
using System;
using Siemens.Automation.Basics;

namespace HostStandIn
{
    public class WorkingContext : IWorkingContext, IServiceProvider, IPlatformServiceContainer
    {
        public WorkingContext()
        {
            DlcManager = new DlcManager(this);
            Persistence = new ProjectPersistence(this);
        }

        public IDlcManager DlcManager { get; }

        /// <summary>The stand-in's one context serves the views too.</summary>
        public bool IsViewContext => true;

        public object GetService(Type serviceType) => serviceType == typeof(ICultureManager) ? m_CultureManager : null;

        private readonly CultureManager m_CultureManager = new CultureManager();

        /// <summary>The platform services by name: the project's persistence.</summary>
        public object GetService(string serviceName) => serviceName == "Siemens.Automation.ObjectFrame.CorePersistence" ? Persistence : null;


        /// <summary>The project this context was opened for.</summary>
        public Project Project { get; set; }
        public ProjectPersistence Persistence { get; }
        /// <summary>"Project" for the context of a project (the parts also know "LifeList").</summary>
        public string Scope { get; set; } = "Project";
        public IDlcResolver DlcResolver => new Resolver(this);

        /// <summary>Finds a host service by the interface it implements, among the host services.</summary>
        private sealed class Resolver : IDlcResolver
        {
            private readonly WorkingContext m_Context;
            public Resolver(WorkingContext context) { m_Context = context; }
            public T Get<T>() where T : class
            {
                foreach (var service in HostStandIn.DlcManager.HostServices)
                    if (typeof(T).IsAssignableFrom(service.Value))
                        return (T)m_Context.DlcManager.Load(service.Key);
                return null;
            }
        }
    }
}
