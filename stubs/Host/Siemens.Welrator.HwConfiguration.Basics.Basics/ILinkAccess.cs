// Stand-in for the host framework: a config object's links to other config objects, by relation name or relation id.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface ILinkAccess
    {
        IConfigBase ParentObject { get; }
        IConfigBase GetLinkedObject(string relation);
        IConfigBase GetLinkedObject(int relationId);
        IConfigObjectCollection GetLinkedObjects(int relationId, object filter = null);
        /// <summary>The objects a link navigator's function leads to.</summary>
        IConfigObjectCollection GetObjects(string navigator, string function);
        IConfigObjectCollection GetObjectCollection(int relationId);
        IConfigLinkCollection GetLinkCollection(int relationId, object filter);
    }
}
