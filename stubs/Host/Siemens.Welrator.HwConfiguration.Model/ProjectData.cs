// Stand-in for the host framework: the data of a project (an object's type) and its relation to its folders.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public class ProjectData
    {
        public static readonly RelationId Folders = new RelationId("Folders");
    }
}
