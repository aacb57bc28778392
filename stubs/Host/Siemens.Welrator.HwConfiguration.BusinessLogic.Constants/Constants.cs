// Stand-in for the host framework: the argument names of creation and method calls.

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants
{
    public static class Constants
    {
        public const string Check = "Check";
        public const string Source = "Source";
        public const string Container = "Container";
        public const string PositionNumber = "PositionNumber";
        public const string Name = "Name";
        public const string Upload = "Upload";
    }
}
