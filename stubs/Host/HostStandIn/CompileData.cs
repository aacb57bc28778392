// Stand-in for the host framework: the data of one compile run and of the build it belongs to.
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OMSPlus.Managed;

namespace HostStandIn
{
    public class CompileData : ICompileData, ICompileCommonData, ICompileGlobalData, IDomainServiceProcessState
    {
        public CompileData(ICoreObject compileBase) { CompileBase = compileBase; }

        public ICoreObject CompileBase { get; }
        public string CompileType => "SoftwareAndHardware";
        public ProcessState ActualProcessState => ProcessState.Continued;
    public string ActionInfo { get; set; }
    public long Progress { get; private set; }
    public long MaxProgress { get; private set; }
    public long IncreaseProgressValue(object owner, long value) => Progress += value;
    public void AddMaxProgressSize(object owner, long size) => MaxProgress += size;

        /// <summary>The object-model session of a target: the controller objects the hardware compile derives from the project model.</summary>
        public ClientSession GetClientSession(ICoreObject target) =>
            target is CoreObject core ? new ClientSession(AsModel.Build(core), new OMSVersion(1, 0)) : null;
    }
}
