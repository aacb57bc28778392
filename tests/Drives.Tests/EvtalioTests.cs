/*
 * Tests the drive-data layer of the EVTALIO sample device. xUnit creates one instance per test, so
 * each test opens the sample project again in the field initializer. Each test reaches the
 * IFC2DriveData of Drive_1 through the ACF that implements IFC2ServiceProvider. Results are read
 * back either as symbols or as Xdd attributes. Writes go through the same "set" command the Start
 * tool runs, so the telegram and unit-conversion reactions run as they would there.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using HostStandIn;
using Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using Xunit;

namespace Drives.Tests
{
    public class EvtalioTests
    {
        private readonly Project m_Project = Sample.Open("EVTALIO");
        private StandInConfigObject Drive => m_Project.Device("Drive_1");
        /// <summary>
        /// A property, not a field, so each use asks the drive's ACF manager again for the provider
        /// and its DriveData.
        /// </summary>
        private IFC2DriveData DriveData => ((IFC2ServiceProvider)Drive.AcfManager.GetSingleAcfByInterface(typeof(IFC2ServiceProvider))).DriveData;

        private string Value(string attribute) => Drive.AttributeAccess.GetAnyAttribute<string>(attribute);
        /// <summary>
        /// The value is turned into text and parsed with the invariant culture, so a decimal point
        /// reads the same on any machine culture; text that is not a number makes double.Parse
        /// throw FormatException.
        /// </summary>
        private double Number(string symbol) => double.Parse(DriveData.GetSymbol(symbol).CurrentValue.ToString(), CultureInfo.InvariantCulture);

        private string Set(string assignment)
        {
            // Run reads its words starting at index i, which it takes by reference, so the list is
            // parsed from its first word, "set".
            int i = 0;
            return new Start.Actions(m_Project, Drive).Run(new List<string> { "set", assignment }, ref i);
        }

        [Fact]
        public void DriveData_ReadsSymbolsAndLoadListsFromTheShippedDescription()
        {
            IFC2DriveData data = DriveData;

            ISymbol p922 = data.GetSymbol(922);
            Assert.Equal("v_p000922", p922.Name);
            Assert.Equal("1", p922.CurrentValue);
            Assert.Equal(922, p922.ParamNumber);
            Assert.Equal(SymbolSubType.ENUMERATED, p922.SymbolSubType);
            Assert.Equal("Free telegram configuration", p922.GetEnumeratedChildren()["999"]);
            Assert.Equal(typeof(ushort), p922.DataType);
            Assert.Equal("kg", data.GetSymbol("v_p000344_0000").Unit);
            Assert.True(data.GetSymbol("v_r000065").IsReadOnly);
            Assert.Equal(Enumerable.Range(0, 13).Select(i => "v_r003954_" + i.ToString("0000")), data.GetSymbol(3954).GetChildList().Select(s => s.Name));

            // Assert.Equal compares the sequences element by element, so both the order and the
            // count of the downloadable and uploadable lists are checked.
            Assert.Equal(new[] { "v_p000922", "v_p000100", "v_p000505", "r_p000344" }, data.GetDownloadableSymbols().Select(s => s.Name));
            IList<ISymbol> upload = data.GetUploadableSymbols();
            Assert.Equal(new[] { "v_p000922", "v_p000100", "v_p000505", "v_p000595", "v_p002000", "v_p002003", "r_p000344", "r_r000333" }, upload.Select(s => s.Name));
            // r_p000344 appears once in the upload list but stands for four indices.
            Assert.Equal(4, upload.Single(s => s.Name == "r_p000344").IndicesCount);
            Assert.Equal(new[] { "v_p000180" }, data.GetDynamicIndexParameters().Select(s => s.Name));
        }

        [Fact]
        public void SetParameterValue_ValueOfAnotherType_IsRejectedAndNotWritten()
        {
            IResult result = DriveData.GetSetParameterValue().SetParameters(new Dictionary<ISymbol, object>
            {
                { DriveData.GetSymbol(180), "2" },
                { DriveData.GetSymbol(922), "telegram" },
            });

            // The two values are refused together: p180's "2" would be valid, but the text
            // "telegram" for p922 makes the whole call InvalidValue, and p180 keeps 1.
            Assert.Equal(ResponseCode.InvalidValue, result.ResponseCode);
            Assert.Equal("1", Value("Xdd:v_p000180"));
        }

        [Fact]
        public void SetParameterValue_NumberOutsideTheEnumeration_IsRejectedAndNotWritten()
        {
            // "2" parses as a number but is not a key of p922's enumeration, so the write is
            // refused and p922 stays at 1.
            IResult result = DriveData.GetSetParameterValue().SetParameter(DriveData.GetSymbol(922), "2");

            Assert.Equal(ResponseCode.InvalidValue, result.ResponseCode);
            Assert.Equal("1", Value("Xdd:v_p000922"));
        }

        [Fact]
        public void TelegramSelection_FollowsP922WhileOffline()
        {
            // Offline, each write of p922 switches the selection, and InOutLength follows: 8 for
            // 999, then 4 for 1.
            Set("v_p000922=999");
            Assert.Equal("8", Value("Xdd:InOutLength"));

            Set("v_p000922=1");
            Assert.Equal("4", Value("Xdd:InOutLength"));

            // The set command throws NotSupportedException for 20.
            Assert.Throws<System.NotSupportedException>(() => Set("v_p000922=20"));
        }

        [Fact]
        public void TelegramSelection_LeavesTheSelectionAloneWhileOnline()
        {
            ((OnlineService)m_Project.Context.DlcManager.Load(OnlineService.DlcName)).GoOnline(Drive.Core);

            // Online, the value 999 is stored, but InOutLength keeps the 4 it had before.
            Set("v_p000922=999");

            Assert.Equal("999", Value("Xdd:v_p000922"));
            Assert.Equal("4", Value("Xdd:InOutLength"));
        }

        [Fact]
        public void UnitConversion_RecalculatesTheEffectParameters_WhenP100P505AndP595Change()
        {
            Set("v_p000100=1");

            Assert.Equal("300101", Value("Xdd:v_unitgroup_mass_1"));
            Assert.Equal(22.04634, Number("v_p000344_0002"), 4);
            // Expected values are built from the same factors as the conversion and compared to
            // four decimal places.
            Assert.Equal(2.39 * 0.7372674, Number("v_r000333_0003"), 4);
            Assert.Equal("lb", DriveData.GetSymbol("v_p000344_0002").Unit);
            Assert.Equal("1", Value("Xdd:v_x000100"));

            Set("v_p000505=2");

            // Each expected value is a base value scaled by 6000 / 3000 = 2, for example 1.5
            // becomes 3.0.
            Assert.Equal(1.5 * 6000 / 3000, Number("v_r000065"), 4);
            Assert.Equal(50.0 * 6000 / 3000, Number("v_r000066"), 4);
            Assert.Equal("2", Value("Xdd:v_x000505"));

            Set("v_p000595=2");

            // After p595 is set to 2, both values are 100 scaled by 0.01, which gives 1.0.
            Assert.Equal(100.0 * 0.01, Number("v_p002201_0001"), 4);
            Assert.Equal(100.0 * 0.01, Number("v_r002273"), 4);
            Assert.Equal("2", Value("Xdd:v_x000595"));
        }
    }
}
