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
    }
}
