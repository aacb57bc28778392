using System;
using System.Collections.Generic;
using System.Globalization;
using HostStandIn;
using Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Xunit;

namespace Drives.Tests
{
    /// <summary>004: p301 selects a catalogue motor (008's database for the drive's FwVersion) whose data is written offline.</summary>
    public class MotorDataTests
    {
        private readonly Project m_Project = Sample.Open("EVTALIO");
        private StandInConfigObject Drive => m_Project.Device("Drive_1");
        private IFC2DriveData DriveData => ((IFC2ServiceProvider)Drive.AcfManager.GetSingleAcfByInterface(typeof(IFC2ServiceProvider))).DriveData;

        private double P(int number) =>
            double.Parse(DriveData.GetSymbol(string.Format("v_p{0:D6}_0000", number)).CurrentValue.ToString(), CultureInfo.InvariantCulture);

        private void Set(string assignment)
        {
            int i = 0;
            new Start.Actions(m_Project, Drive).Run(new List<string> { "set", assignment }, ref i);
        }

        [Fact]
        public void MotorCode_WritesTheCatalogueMotorsRatedData_IntoItsDataSet()
        {
            Set("v_p000301_0001=10");

            double P1(int number) => Convert.ToDouble(DriveData.GetSymbol(string.Format("v_p{0:D6}_0001", number)).CurrentValue, CultureInfo.InvariantCulture);
            Assert.Equal(400, P1(304));
            Assert.Equal(1.47, P1(305), 4);
            Assert.Equal(0.55, P1(307), 4);
            Assert.Equal(0.78, P1(308), 4);
            Assert.Equal(0, P1(309));
            Assert.Equal(50, P1(310));
            Assert.Equal(1395, P1(311));
            Assert.Equal(0, P1(133));
            // data set 0 keeps its own
            Assert.Equal(1.0, P(305));
        }

        [Fact]
        public void MotorCode_UndoOfTheSelection_UndoesTheMotorsDataWithIt()
        {
            double[] before = { P(301), P(304), P(305), P(311) };
            Set("v_p000301_0000=10");

            // the data written upon the selection (a command of its own) is part of the selection's unit
            Assert.Equal("undo set v_p000301_0000\nundo: nothing to undo", Sample.Run(m_Project, "Drive_1", null, "undo", "undo"));
            Assert.Equal(before, new[] { P(301), P(304), P(305), P(311) });
        }

        [Fact]
        public void MotorCode_FrequencyAndUnits_FollowP100()
        {
            // An unchanged value raises no change: code 0 (no motor) stands before each selection of motor 10.
            // US units (p100 = 1): 60 Hz data, power in hp, p308 zeroed, p309 kept
            Set("v_p000100=1");
            Set("v_p000301_0000=0");
            Set("v_p000301_0000=10");
            Assert.Equal(0.63 * 1.3410219, P(307), 4);
            Assert.Equal(0, P(308));
            Assert.Equal(0.82, P(309), 4);
            Assert.Equal(60, P(310));

            // p100 = 2: 60 Hz data in SI units
            Set("v_p000100=2");
            Set("v_p000301_0000=0");
            Set("v_p000301_0000=10");
            Assert.Equal(0.63, P(307), 4);
            Assert.Equal(0.78, P(308), 4);
            Assert.Equal(0, P(309));
        }

        [Fact]
        public void MotorCode_OnlyAnArldMotorResetsTheStandardParameters()
        {
            Set("v_p000321_0000=7");
            Set("v_p000301_0000=10");
            Assert.Equal(7, P(321));

            Set("v_p000301_0000=20");
            Assert.Equal(0.5, P(321), 4);
            Assert.Equal(1, P(133));
            Assert.Equal(3, P(314));
        }

        [Fact]
        public void MotorCode_UnknownCode_WritesNothing()
        {
            Set("v_p000301_0000=99");

            Assert.Equal(99, P(301));
            Assert.Equal(1.0, P(305), 4);
        }
    }
}
