using System;
using Siemens.Automation.FrameApplication;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces
{
    /// <summary>
    /// This interface wraps the underlying real implementation of the view. It forwards Frame/Navigator
    /// communication with <see cref="IViewDomainLogic"/>
    /// <para>Instance of this type will be used as <see cref="System.IServiceProvider"/> for every UI
    /// relevant service, which it is supposed to provide to the underlying control.</para>
    /// </summary>
    internal interface IHostedView : IServiceProvider, IDisposable
    {
        /// <summary>
        /// Readonly interface to domain logic instance of corresponding "main" IEditorFrame
        /// </summary>
        IViewDomainLogic ViewDomainLogic { get; }

        /// <summary>
        /// Builds the control that this view hosts, and this object serves as its service provider.
        /// </summary>
        Control CreateControl();
    }
}
