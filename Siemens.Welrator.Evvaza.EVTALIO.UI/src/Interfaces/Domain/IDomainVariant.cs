using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters;


namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    /// <summary>
    /// Common base for variants shown in the UI: naming, labels, read-only state and hierarchy.
    /// </summary>
    internal interface IDomainVariant
    {
        /// <summary>
        /// DomainVariant wrappers ("clones") should never really need information like DriveData object, Alternatively
        /// they should provide this information independently.
        /// </summary>
        IDomainVariantFactory VariantFactory { get; }
        

        /// <summary>
        /// Settable so a variant can be moved under a new parent once it has been created.
        /// </summary>
        IDomainVariant Parent { get; set; }

        /// <summary>
        /// Kind of symbol, which decides which derived variant interface applies.
        /// </summary>
        SymbolType SymbolType { get; }

        /// <summary>
        /// Gets the name variants which should be used if this domainVariant shall be displayed in an UI-element.
        /// </summary>
        VariantName VariantName { get; }

        /// <summary>
        /// Gets the name from the mdd information
        /// </summary>
        string Name { get; }

        /// <summary>
        /// The label text (mdd info)
        /// </summary>
        string Label { get; }

        /// <summary>
        /// The help text (mdd info)
        /// </summary>
        string Help { get; }

        /// <summary>
        /// Read-only state of the variant itself, apart from the container's paging and lock
        /// checks.
        /// </summary>
        bool IsReadOnly { get; }

        /// <summary>
        /// Sets IsValid if there is a discrepancy between Value and Default value.
        /// This flag handles some strange behaviour of users, when they expect the from them
        /// changed parameters to have another than default color. Unfortunately the standard
        /// cannot be used by other functions and so it was extended by above mentioned functionality.
        /// For details see 4.3.3 Shade "shaded"
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Extra attributes, including an access level.
        /// </summary>
        IAdditionalAttributeVariant AdditionalAttributes { get; }
    }
}
