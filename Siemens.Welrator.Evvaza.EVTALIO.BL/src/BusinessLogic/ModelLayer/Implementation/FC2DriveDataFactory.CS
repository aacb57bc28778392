using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.LoadManager;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Notification;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.ModelLayer.Implementation
{
    internal class FC2DriveDataFactory : IFC2DriveDataFactory
    {
        public ISetParameterValue CreateAndGetSetParameterValue(IConfigObject configObject)
        {
            return ((ISetParameterValueFactory)new SetParameterValueFactory()).GetCommandProvider(configObject);
        }

        public IMddAccessFactory CreateAndGetMddAccessFactory(IConfigObject configObject)
        {
            return new MddAccessFactory(configObject);
        }

        public IMddArrayRootVariable CreateAndGetMddArrayRootVariable(ISymbol symbol)
        {
            return new Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation.MddArrayRootVariable(symbol);
        }

        public INotificationService CreateAndGetNotificationService(IConfigBase configObject)
        {
            INotificationServiceFactory notificationServiceFactory = new NotificationServiceFactory(configObject);
            return notificationServiceFactory.GetNotificationService();
        }

        public int CreateAndGetSymbolFormat(ISymbol symbol)
        {
            return symbol.AdditionalAttributes.PROFIDRIVE_ParameterNumber;
        }
    }
}
