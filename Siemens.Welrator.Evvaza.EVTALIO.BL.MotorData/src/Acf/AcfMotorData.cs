/*
 * Commissions a motor whenever the motor code number attribute of data set 0 or data set 1 changes
 * on the configuration object. InitAcf fetches the drive data service and subscribes the change
 * handler, but skips both when the object is being deleted. PrepareRemove unsubscribes the
 * handler. The handler takes the new code number from the drive data. It takes the data set index
 * from the end of the attribute name. It then passes both to a motor selector that is disposed
 * after the call. The accompanying factory's CreateFactory returns a new instance of itself.
 */
using System;
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.Evvaza.EVTALIO.BL.FC2Services;
using Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Motor;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.MotorData.Acf
{
    [Acf("AcfMotorData", 17, 0, 0, 0)]
    internal class AcfMotorData : AcfBase
    {
        // Fields
        private IFC2DriveData m_Fc2DriveData;

        // Constants
        private const string Parameter301DataSet0 = "v_p000301_0000";
        private const string Parameter301DataSet1 = "v_p000301_0001";
        

        // Constructors
        public AcfMotorData(IAcfInfo acfInfo) : base(acfInfo)
        {
        }

        // Methods
        public override void InitAcf(IAcfManager mgr)
        {
            base.InitAcf(mgr);
            IConfigBase configBase = AcfManager.ConfigObject;
            // Returning here leaves m_Fc2DriveData unset and no handlers registered, so a
            // configuration object that is being deleted triggers no commissioning.
            if (configBase.OperationalMode.HasFlag(OperationalModes.Deleting))
            {
                return;
            }

            var provider = (IFC2ServiceProvider)((IConfigObject)configBase).AcfManager.GetSingleAcfByInterface(typeof(IFC2ServiceProvider));
            this.m_Fc2DriveData = provider.DriveData;

            RegisterMotorCodeChange();
        }

        public override void PrepareRemove()
        {
            base.PrepareRemove();
            UnregisterMotorCodeChange();
        }

        private void UnregisterMotorCodeChange()
        {
            IConfigBase configBase = AcfManager.ConfigObject;
            ((IConfigObject)configBase).Events.UnregisterAttributeChanged(Parameter301DataSet0, OnMotorCodeNumberChanged);
            ((IConfigObject)configBase).Events.UnregisterAttributeChanged(Parameter301DataSet1, OnMotorCodeNumberChanged);
        }

        private void RegisterMotorCodeChange()
        {
            IConfigBase configBase = AcfManager.ConfigObject;
            ((IConfigObject)configBase).Events.RegisterAttributeChanged(Parameter301DataSet0, OnMotorCodeNumberChanged);
            ((IConfigObject)configBase).Events.RegisterAttributeChanged(Parameter301DataSet1, OnMotorCodeNumberChanged);
        }

        private void OnMotorCodeNumberChanged(object sender, ConfigObjectEventArgs e)
        {
            // Changes raised while undoing are ignored, so an undo does not start a new
            // commissioning on top of the restored values.
            if (e.CreatedDuringUndo)
            {
                return;
            }
            var attribute = e.Attribute;

            // The new value is read from the drive data symbol named by the attribute, not from
            // the event arguments.
            var value = this.m_Fc2DriveData.GetMddAccessFactory().GetMddSymbol(attribute).CurrentValue;
            // For "v_p000301_0001", splitting on '_' gives "v", "p000301" and "0001", and element
            // 2 parses to data set index 1.
            uint dataSetIndex = uint.Parse(attribute.Split('_')[2]);
            // The value is turned into text and parsed, so a value that is not a non-negative
            // integer throws here.
            uint motorNumber = uint.Parse(value.ToString());

            CommissionMotorByCodeNumber(motorNumber, dataSetIndex);
        }

        private void CommissionMotorByCodeNumber(uint codeNumber, uint dataSetIndex)
        {
            // Both the wrapper and the selector are disposed as soon as SetByCodeNumber returns.
            using (var configAccessWrapper = new ConfigAccessWrapper(AcfManager.ConfigObject, this.m_Fc2DriveData))
            {
                using (IComponentSelector motorSelector = new MotorComponentSelector(configAccessWrapper))
                {
                    motorSelector.SetByCodeNumber(codeNumber, dataSetIndex);
                }
            }
        }
    }


    internal class MotorDataAcfFactory : AcfFactoryBase
    {
        public MotorDataAcfFactory()
        {
        }

        protected override AcfFactoryBase CreateFactory()
        {
            return new MotorDataAcfFactory();
        }
    }
}
