// Stand-in for the host framework: the relation of an object to its folders.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.DomainModel
{
    public class FolderParentData
    {
        public static class Folders
        {
            public static readonly RelationId Id = new RelationId("Folders");
        }
    }
}
