/*
 * Class-only attribute holding two settable strings, Name and ViewDomainLogicDlc, for tagging a
 * class.
 */
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    internal class ViewInfoAttribute : Attribute
    {
        #region Public members
        public string Name { get; set; }
        public string ViewDomainLogicDlc { get; set; }
        #endregion
    }
}
