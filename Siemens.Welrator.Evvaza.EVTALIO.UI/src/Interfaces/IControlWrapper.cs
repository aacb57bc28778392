using System;
using System.Windows.Forms;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces
{
    /// <summary>
    /// Wraps a control together with the services it provides.
    /// </summary>
    internal interface IControlWrapper : IGenericServiceProvider, IDisposable
    {
        /// <summary>
        /// Gets the wrapped control.
        /// </summary>
        Control Control { get; }
    }
}
