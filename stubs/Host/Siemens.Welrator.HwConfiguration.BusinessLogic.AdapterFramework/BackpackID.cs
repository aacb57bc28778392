// Stand-in for the host framework: the backpack slots an adapter object carries engineering data in.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework
{
    public enum BackpackID : long { CTe_ConfigObjectType = 1, Module_PositionNumber = 2, Rack_ConfigObjectType = 3 }
}
