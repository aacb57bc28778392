// Stand-in for the host framework: the data of a project (an object's type) and its relation to its folders.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.HwConfiguration.Model
{
    public class ProjectData
    {
        /// <summary>The relation from the project to its folders.</summary>
        public static class Folders
        {
            public static readonly RelationId Id = new RelationId("Folders");
        }
    }
}
