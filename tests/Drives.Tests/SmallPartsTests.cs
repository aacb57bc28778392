using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Acx;
using Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE;
using Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet;
using Xunit;

namespace Drives.Tests
{
    public class SmallPartsTests
    {
        [Fact]
        public void TiaServices_WrapCoreObjectOfTheProject()
        {
            var project = Sample.Open("GALDAVIA");
            var unit = project.Find("Drive_1/DriveUnit");
            ICoreObjectService service = TiaServiceFactory.Instance.GetService<ICoreObjectService>(unit);

            ICoreObjectService parent = service.GetParent();
            var attributes = parent.GetAttributeSet<ICoreAttributesService>();
            var item = parent.GetAttributeSet<IDeviceItemDataService>();

            Assert.Equal("Drive_1", attributes.Name);
            Assert.Equal("V90PN", attributes.Subtype);
            Assert.Equal("6SL3210-5FE10-4UF0", item.OrderNumber);
            Assert.True(parent.IsTypeOf(typeof(Siemens.Welrator.HwConfiguration.Model.IDeviceItemData)));
            item.FwVersion = "V2.0";
            Assert.Equal("V2.0", project.Find("Drive_1").Get<string>("FwVersion"));
        }

        [Fact]
        public void MotorDataReader_ReadsEachMotorOfTheShippedDatabase()
        {
            Sample.Open("GALDAVIA");
            var collector = new Collector();
            new MotorDataReader().Read("V5.2", "MotorList", collector);

            Assert.Equal(new[] { "Motor", "ARLDMotor" }, collector.Motors.Select(m => m.Key));
            IParamConstant current = collector.Motors[0].Value.Single(c => c.Number == 305);
            Assert.Equal(1.47f, current.Value);
            Assert.Equal("A", current.Unit);
            Assert.Equal((ushort)20, collector.Motors[1].Value.Single(c => c.Name == "Id").Value);
        }

        private class Collector : IFwDataCollector
        {
            public List<KeyValuePair<string, IList<IParamConstant>>> Motors { get; } = new List<KeyValuePair<string, IList<IParamConstant>>>();

            public void Collect(string tagName, IList<IParamConstant> paramConstItems) =>
                Motors.Add(new KeyValuePair<string, IList<IParamConstant>>(tagName, paramConstItems));
        }
    }
}
