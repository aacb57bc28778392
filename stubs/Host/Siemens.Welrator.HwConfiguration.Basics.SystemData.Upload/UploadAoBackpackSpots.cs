// Stand-in for the host framework: the backpack slots an uploaded adapter object carries.

namespace Siemens.Welrator.HwConfiguration.Basics.SystemData.Upload
{
    public static class UploadAoBackpackSpots
    {
        public const long UploadDatasetNameSpot = 101;
        public const long PositionNumberSpot = 102;
    }
}
