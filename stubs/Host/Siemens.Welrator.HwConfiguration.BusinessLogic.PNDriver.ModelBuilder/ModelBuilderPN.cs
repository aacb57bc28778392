// Stand-in for the host framework: the base of the PN driver's adapter-model builders: creates the model from the configuration and interprets an uploaded one.
using System;
using System.Globalization;
using System.Linq;
using HostStandIn;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.BusinessLogic.AdapterFramework;

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.PNDriver.ModelBuilder
{
    public abstract class ModelBuilderPN
    {
        /// <summary>The tool-changer settings of the IO device being built.</summary>
        public ToolchangerInfo Toolchanger { get; set; }

        /// <summary>The interface submodule of the controller the built device belongs to.</summary>
        public IConfigObject ControllerInterfaceSubmodule { get; set; }

        public virtual IAdapterObject[] CreateAdapterModel(IConfigObject virtualDevice, IMethodData methodData) => new IAdapterObject[0];

        public virtual IConfigObject InterpretAdapterModel(IAdapterObject[] rootObjects, IConfigObject interfaceSubmodule, IMethodData methodData) =>
            CreateUploadProxy(rootObjects[0], interfaceSubmodule, methodData);

        /// <summary>The LADDR the upload proxy of a virtual device gets.</summary>
        protected virtual long GetLaddrForVirtualDevice(IAdapterObject ioDevice) => ioDevice.GetAdapterAttributeUInt32(AdapterAttributes.AsLAddr);

        /// <summary>Writes the interface's IO-device parameter records ("PnIoDevParamConfigDataRecord&lt;index&gt;" attributes) into the device's data records.</summary>
        protected void InitIoDevParamConfigDataRecords(IAdapterObject aoIoDevice, IConfigObject interfaceSubmodule, bool isEt200al = false)
        {
            const string prefix = "PnIoDevParamConfigDataRecord";
            var core = interfaceSubmodule.CoreObject as CoreObject;
            if (core == null)
                return;
            foreach (var record in core.Attributes.Where(a => a.Key.StartsWith(prefix, StringComparison.Ordinal) && a.Value is byte[]).OrderBy(a => a.Key, StringComparer.Ordinal))
                aoIoDevice.SetDataRecord("AS_IoDevParamConfig", uint.Parse(record.Key.Substring(prefix.Length), CultureInfo.InvariantCulture), (byte[])record.Value);
        }

        /// <summary>Creates the upload proxy of an uploaded IO device below the interface submodule: an object that carries the device's name, LADDR and runtime id.</summary>
        protected IConfigObject CreateUploadProxy(IAdapterObject ioDevice, IConfigObject interfaceSubmodule, IMethodData methodData)
        {
            var parent = (CoreObject)interfaceSubmodule.CoreObject;
            string name = ioDevice.GetAdapterAttributeString(AdapterAttributes.EsName) + "_UploadProxy";
            CoreObject proxy = parent.Descendants().FirstOrDefault(o => o.Parent == parent && o.Name == name) ?? new CoreObject(name, parent);
            proxy.Attributes["LADDR"] = (uint)GetLaddrForVirtualDevice(ioDevice);
            proxy.Attributes["AsRuntimeId"] = ioDevice.GetAdapterAttributeUInt32(AdapterAttributes.AsAsRuntimeId);
            proxy.Attributes["AdapterModelObjectName"] = ioDevice.AdapterModelObjectName;
            proxy.Attributes["Submodules"] = ioDevice.Elements.SelectMany(e => e.Elements).Count(e => e.AdapterModelObjectName == "IOSubmodule");
            return Project.ConfigObjectOf(proxy);
        }
    }
}
