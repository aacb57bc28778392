// Stand-in for the host framework: names a relation between core objects.
namespace Siemens.Automation.ObjectFrame
{
    public struct RelationId
    {
        public RelationId(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name;

        /// <summary>The host's numbers of its structural relations; other relations are numbered after them as they are first used.</summary>
        public const int ElementsId = 1, ContainerId = 2, DeviceItemsId = 3, ParentId = 4, LogicalElementsId = 5;
        private static readonly System.Collections.Generic.List<string> s_Names = new System.Collections.Generic.List<string> { "Elements", "Container", "DeviceItems", "Parent", "LogicalElements" };
        private static readonly System.Collections.Generic.Dictionary<string, int> s_Ids = new System.Collections.Generic.Dictionary<string, int>
            { { "Elements", ElementsId }, { "Container", ContainerId }, { "DeviceItems", DeviceItemsId }, { "Parent", ParentId }, { "LogicalElements", LogicalElementsId } };

        /// <summary>The relation's number: relations are numbered by name in the order they are first used.</summary>
        public int Id
        {
            get
            {
                lock (s_Ids)
                {
                    if (!s_Ids.TryGetValue(Name ?? "", out int id))
                    {
                        s_Ids[Name ?? ""] = id = s_Names.Count + 1;
                        s_Names.Add(Name ?? "");
                    }
                    return id;
                }
            }
        }

        public static explicit operator int(RelationId relation) => relation.Id;
        public static explicit operator RelationId(int id)
        {
            lock (s_Ids)
                return new RelationId(id > 0 && id <= s_Names.Count ? s_Names[id - 1] : id.ToString());
        }
    }
}
