// Stand-in for the host framework: general helpers of the configuration: the tag service of a controller.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    public static partial class GeneralUtilities
    {
        private static readonly TagService s_TagService = new TagService();

        public static ITagService GetTagService(IConfigBase configObject) => s_TagService;

        /// <summary>The tags of the controllers, kept for the run.</summary>
        private sealed class TagService : ITagService
        {
            private readonly List<Tag> m_Tags = new List<Tag>();

            public IList FindControllerTargetTagsByName(string name, ICoreObject controller) =>
                m_Tags.Where(t => t.Controller == controller && t.Name == name).ToList();

            public IBLTag CreateRootTag(ICoreObject controller, IObjectTypeInfo tagType)
            {
                var tag = new Tag(this, controller);
                m_Tags.Add(tag);
                return tag;
            }

            private sealed class Tag : IBLTag
            {
                private readonly TagService m_Service;

                public Tag(TagService service, ICoreObject controller)
                {
                    m_Service = service;
                    Controller = controller;
                }

                public ICoreObject Controller { get; }
                public string Name { get; set; }
                public string LogicalAddress { get; set; }
                public string DataTypeName { get; set; }
                public void Delete() => m_Service.m_Tags.Remove(this);
            }
        }
    }
}
