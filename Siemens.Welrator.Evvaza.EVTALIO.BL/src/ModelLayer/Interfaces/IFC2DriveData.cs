/*
 * Model of one drive's parameters. It offers symbol lookup by number or name, and symbol lists for
 * dynamic-index parameters, download and upload. It also gives access to the MDD factory, the
 * notification service, the parameter setter and the config object. AcfFC2 builds it over the
 * offline object.
 */
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Notification;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces
{
    [System.CLSCompliant(false)]
    public interface IFC2DriveData
    {
        ISymbol GetSymbol(int paramNumber);

        ISymbol GetSymbol(string pName);

        IList<ISymbol> GetDynamicIndexParameters();

        IList<ISymbol> GetDownloadableSymbols();

        IMddAccessFactory GetMddAccessFactory();

        INotificationService GetNotificationService();

        ISetParameterValue GetSetParameterValue();

        IList<ISymbol> GetUploadableSymbols();

        IConfigObject FC2ConfigObject { get; }
    }
}
