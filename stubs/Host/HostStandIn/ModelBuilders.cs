// Stand-in for the host framework: the host's adapter-model builders: for each object of the type a registered builder is for, creates the adapter model and interprets it back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework;
using Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.ModelBuilder;

namespace HostStandIn
{
    public static class ModelBuilders
    {
        public class Result
        {
            public StandInConfigObject Source { get; set; }
            public IAdapterObject[] Model { get; set; }
            public IConfigObject Interpreted { get; set; }
        }

        /// <summary>Builds the adapter model of each object below the device whose type a registered builder is for; the method data carries the number of the IO system the object's IO device is connected to.</summary>
        public static List<Result> Run(Project project, StandInConfigObject device, bool downloadModuleComment = false)
        {
            var results = new List<Result>();
            foreach (XElement entry in project.Registry.Entries(Project.DeviceType(device), "ModelBuilder"))
            {
                Type type = DlcManager.FindType((string)entry.Attribute("class")) ?? throw new TypeLoadException("No model builder " + (string)entry.Attribute("class"));
                foreach (CoreObject source in device.Core.Descendants().Where(o => o.ConfigObject?.ConfigObjectType.Name == (string)entry.Attribute("for")).ToList())
                {
                    var builder = (ModelBuilderPN)Activator.CreateInstance(type, true);
                    var data = new MethodData("CreateAdapterModel") { ConfigObject = source.ConfigObject };
                    CoreObject ioDevice = ((CoreObject)source.Parent).Children.Cast<CoreObject>().FirstOrDefault(o => o.TypeNames.Contains("IoDevice"));
                    CoreObject ioSystem = ioDevice?.GetLinkedObjects("HeadModuleToMastersystem").Cast<CoreObject>().FirstOrDefault();
                    if (ioSystem != null && ioSystem.Attributes.ContainsKey("IoSystemNumber"))
                        data.Arguments["IoSystemNumber"] = AttributeAccess.Convert<uint>(ioSystem.Attributes["IoSystemNumber"]);
                    data.Arguments["DownloadModuleComment"] = downloadModuleComment;
                    var result = new Result { Source = source.ConfigObject, Model = builder.CreateAdapterModel(source.ConfigObject, data) };
                    data.Name = "InterpretAdapterModel";
                    result.Interpreted = builder.InterpretAdapterModel(result.Model, Project.ConfigObjectOf(source.Parent), data);
                    results.Add(result);
                }
            }
            return results;
        }
    }
}
