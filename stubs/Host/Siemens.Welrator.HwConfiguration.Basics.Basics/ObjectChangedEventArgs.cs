// Stand-in for the host framework: the arguments of an attribute-changed event of a config object.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public class ObjectChangedEventArgs : ConfigObjectEventArgs
    {
        public ObjectChangedEventArgs(IConfigObject configObject, string attribute) : base(configObject, attribute)
        {
        }
    }
}
