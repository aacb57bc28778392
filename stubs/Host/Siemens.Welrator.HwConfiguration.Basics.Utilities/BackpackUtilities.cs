// Stand-in for the host framework: the engineering data a module keeps in its controller objects (backpack).
using System.Collections.Generic;
using System.Globalization;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public static class BackpackUtilities
    {
        /// <summary>The module's type and position; with a master system, also the type of the rack the module sits in.</summary>
        public static IEnumerable<KeyValuePair<long, string>> GetBackpackAttributes(IConfigObject module, bool forceBackpack, ICoreObject masterSystem)
        {
            yield return new KeyValuePair<long, string>((long)BackpackID.CTe_ConfigObjectType, module.ConfigObjectType.ToString());
            int position = module.AttributeAccess.GetAnyAttribute<int>("PositionNumber", new AttributeAccessCode(), 0);
            yield return new KeyValuePair<long, string>((long)BackpackID.Module_PositionNumber, position.ToString(CultureInfo.InvariantCulture));
            IConfigObject container = module.LinkAccess.ParentObject;
            if (masterSystem != null && container != null && DeviceItemType.Get(container).Rack)
                yield return new KeyValuePair<long, string>((long)BackpackID.Rack_ConfigObjectType, container.ConfigObjectType.ToString());
        }
    }
}
