/*
 * Creates the collaborators a drive-data model needs, working from a config object or a symbol.
 * These are a parameter setter, an MDD access factory, an array root variable, a notification
 * service, and a symbol's format as an int. AcfFC2 passes a new FC2DriveDataFactory into each
 * FC2DriveData it builds.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.ModelLayer.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Notification;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.ModelLayer.Interfaces
{
    internal interface IFC2DriveDataFactory
    {
        ISetParameterValue CreateAndGetSetParameterValue(IConfigObject configObject);

        IMddAccessFactory CreateAndGetMddAccessFactory(IConfigObject configObject);

        IMddArrayRootVariable CreateAndGetMddArrayRootVariable(ISymbol symbol);

        /// <summary>
        /// Takes IConfigBase, while the setter and MDD factory methods take IConfigObject.
        /// </summary>
        INotificationService CreateAndGetNotificationService(IConfigBase configObject);

        int CreateAndGetSymbolFormat(ISymbol symbol);
    }
}
