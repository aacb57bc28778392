#region Initilaize

using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Implementation;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

#endregion

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation
{
    internal class FaultInfo : AlarmFaultInfoBase, IFaultInfo
    {
        #region Constructors

        #region Default constructor

        public FaultInfo(IAccessOnlineSymbolData accessOnlineSymbolData) : base(accessOnlineSymbolData){}

       List<Fault> IFaultInfo.GetActiveFaults()
        {
            return GetFaults(8);
        }

       List<Fault> IFaultInfo.GetAllFaults()
        {
            IsHistory = true;
            return GetFaults(64);
        }
        #endregion

        #endregion
    }
}
