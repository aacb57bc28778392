/*
 * Supplies the DataSetType column with the owning container's data set name, so every variant
 * shown by the same owner gets the same text whatever its own contents.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.CellAdapters
{
    internal class DataSetTypePropertyAdapter : PropertyAdapterBase
    {
        public DataSetTypePropertyAdapter(IPropertyContainer owner)
            : base(owner)
        {
        }

        public override object GetValue(IDomainVariant domainVariant)
        {
            // The domainVariant argument is not consulted; the value comes only from
            // OwnerContainer.
            return OwnerContainer.GetDataSetName();
        }

        public override string PropertyName
        {
            get { return "DataSetType"; }
        }
    }
}
