// Stand-in for the host framework: names a relation between core objects.
namespace Siemens.Automation.ObjectFrame
{
    public struct RelationId
    {
        public RelationId(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;

        /// <summary>The host's numbers of its structural relations; other relations are numbered from 1000 on, as they are first used, so that a relation named by a small number keeps it.</summary>
        public const int ElementsId = 1, ContainerId = 2, DeviceItemsId = 3, ParentId = 4, LogicalElementsId = 5;
        private static readonly System.Collections.Generic.Dictionary<int, string> s_Names = new System.Collections.Generic.Dictionary<int, string>
            { { ElementsId, "Elements" }, { ContainerId, "Container" }, { DeviceItemsId, "DeviceItems" }, { ParentId, "Parent" }, { LogicalElementsId, "LogicalElements" } };
        private static readonly System.Collections.Generic.Dictionary<string, int> s_Ids = new System.Collections.Generic.Dictionary<string, int>
            { { "Elements", ElementsId }, { "Container", ContainerId }, { "DeviceItems", DeviceItemsId }, { "Parent", ParentId }, { "LogicalElements", LogicalElementsId } };

        /// <summary>The relation's number.</summary>
        public int Id
        {
            get
            {
                lock (s_Ids)
                {
                    string name = Name ?? "";
                    if (!s_Ids.TryGetValue(name, out int id))
                    {
                        s_Ids[name] = id = 1000 + s_Ids.Count;
                        s_Names[id] = name;
                    }
                    return id;
                }
            }
        }

        public static explicit operator int(RelationId relation) => relation.Id;

        /// <summary>The relation of a number; a number no relation has names the relation by its digits.</summary>
        public static explicit operator RelationId(int id)
        {
            lock (s_Ids)
                return new RelationId(s_Names.TryGetValue(id, out string name) ? name : id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
