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

        private static readonly TagService s_TagService = new TagService();

        /// <summary>The PLC tags of the controllers, kept for the run.</summary>
        public static ITagService GetTagService(IConfigBase configObject) => s_TagService;

        private sealed class TagService : ITagService
        {
            private readonly System.Collections.Generic.List<Tag> m_Tags = new System.Collections.Generic.List<Tag>();

            public System.Collections.IList FindControllerTargetTagsByName(string name, Siemens.Automation.ObjectFrame.ICoreObject controller) =>
                System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(m_Tags, t => t.Controller == controller && t.Name == name));

            public IBLTag CreateRootTag(Siemens.Automation.ObjectFrame.ICoreObject controller, Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo tagType)
            {
                var tag = new Tag(this, controller);
                m_Tags.Add(tag);
                return tag;
            }

            private sealed class Tag : IBLTag
            {
                private readonly TagService m_Service;

                public Tag(TagService service, Siemens.Automation.ObjectFrame.ICoreObject controller)
                {
                    m_Service = service;
                    Controller = controller;
                }

                public Siemens.Automation.ObjectFrame.ICoreObject Controller { get; }
                public string Name { get; set; }
                public string LogicalAddress { get; set; }
                public string DataTypeName { get; set; }
                public void Delete() => m_Service.m_Tags.Remove(this);
            }
        }
    }
}
