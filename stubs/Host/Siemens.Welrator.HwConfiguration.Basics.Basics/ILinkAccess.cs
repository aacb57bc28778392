// Stand-in for the host framework: a config object's links to other config objects, by relation name or relation id.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface ILinkAccess
    {
        IConfigBase ParentObject { get; }
        /// <summary>The objects a link navigator's method reaches, e.g. ("LinkNavigator", "GetTarget"): the links of that relation.</summary>
        IConfigObjectCollection GetObjects(string navigator, string method);
        IConfigBase GetLinkedObject(string relation);
        IConfigBase GetLinkedObject(int relationId);
        IConfigObjectCollection GetLinkedObjects(int relationId, object filter = null);
        IConfigObjectCollection GetObjectCollection(int relationId);
        IConfigLinkCollection GetLinkCollection(int relationId, object filter);
    }
}
