/*
 * Reports a parameter's access level to the grid as an Int32 under the property name AccessLevel;
 * any variant that is not an IVariableVariant yields null.
 */
using System;

using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters
{
    internal class AccessLevelPropertyAdapter : PropertyAdapterBase
    {
        public AccessLevelPropertyAdapter(IPropertyContainer owner)
            : base(owner)
        {
        }

        public override string PropertyName
        {
            get { return "AccessLevel"; }
        }

        public override object GetValue(IDomainVariant domainVariant)
        {
            var variable = domainVariant as IVariableVariant;
            if (variable != null)
                return (Int32)variable.AccessLevel;
            return null;
        }
    }
}
