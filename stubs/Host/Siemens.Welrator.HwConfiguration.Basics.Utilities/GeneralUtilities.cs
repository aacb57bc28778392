// Stand-in for the host framework: general helpers: navigators to an object's editor section.
using HostStandIn;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public static class GeneralUtilities
    {
        /// <summary>A navigator to the section of the object's editor.</summary>
        public static ILocationNavigator GetLocationNavigator(IConfigObject configObject, string editor, string section, string subSection, object parameter) =>
            new StandInLocationNavigator(configObject?.CoreObject, editor, section);
    }
}
