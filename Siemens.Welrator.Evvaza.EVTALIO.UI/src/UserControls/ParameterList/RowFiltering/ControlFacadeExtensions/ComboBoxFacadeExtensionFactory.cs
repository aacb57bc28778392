/*
 * Supplies one shared factory, created on first use of Instance, that wraps combo boxes of the
 * Automation control type in ComboBoxFacadeExtension and returns null for any other control.
 */
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.RowFiltering.ControlFacadeExtensions;

internal class ComboBoxFacadeExtensionFactory : ICustomFacadeFactory
{
    private static readonly Lazy<ICustomFacadeFactory> s_LazyInstance = new Lazy<ICustomFacadeFactory>(() => new ComboBoxFacadeExtensionFactory());

    public static ICustomFacadeFactory Instance => s_LazyInstance.Value;

    /// <summary>
    /// Each call creates a new facade; only the factory itself is shared.
    /// </summary>
    IControlFacade ICustomFacadeFactory.ControlFacade(Control control, IPropertyAdapter propertyAdapter)
    {
        if (control is ComboBox comboBox)
        {
            return new ComboBoxFacadeExtension(comboBox);
        }
        return null;
    }
}
