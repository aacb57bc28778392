/*
 * Receives each parsed motor entry's element name together with its constants.
 */
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces
{
    public interface IFwDataCollector
    {
        void Collect(string tagName, IList<IParamConstant> paramConstItems);
    }
}
