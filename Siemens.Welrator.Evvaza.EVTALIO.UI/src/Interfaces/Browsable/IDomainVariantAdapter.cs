using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.BrowsableGridSupport.ViewData;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;
using System;
using System.Linq;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Browsable
{
    /// <summary>
    /// Wrapper interface for DomainVariant
    /// </summary>
    internal interface IDomainVariantBrowsableProvider
    {
        /// <summary>
        /// Gets or Sets the DomainVariant for the browsable. Initially it will be null, once the BrowaseableWithVariant Object is created it will be set. 
        /// </summary>
        IDomainVariant DomainVariant { get; set; }

        /// <summary>
        /// Gets the adapter of the DomainVariant..
        /// </summary>
        IBrowsableProvider BrowsableProvider { get; }

        /// <summary>
        /// Gets the IBrowsableCollection (child rows) of this DomainVariant from BrowsableAdapter..
        /// </summary>
        IBrowsableCollection BrowsableCollection { get; }
    }

    /// <summary>
    /// Reads and writes a value on a given variant, and reports which container owns it.
    /// </summary>
    internal interface IDomainVariantPropertyAdapter
    {
        /// <summary>
        /// The variant is passed in on each call instead of being held, so one adapter can serve
        /// either the stored variant or the active local one.
        /// </summary>
        object GetValue(IDomainVariant domainVariant);
        void SetValue(IDomainVariant domainVariant, object newValue);
        /// <summary>
        /// Applies an external update notification to the adapter.
        /// </summary>
        void Update(PropertyAdapterUpdateEventArgs args);
        IDomainVariantContainer OwnerContainer { get; }
    }

    /// <summary>
    /// Wrapper interface for DomainVariant
    /// </summary>
    internal interface IDomainVariantContainer
    {
        /// <summary>
        /// Gets The DomainVariant which this Adapter works upon.
        /// </summary>
        IDomainVariant DomainVariant { get; }

        /// <summary>
        /// Gets the ActiveVariant. If you have local changed DV, the properties
        /// are delegated to the local one.
        /// </summary>
        IDomainVariant ActiveVariant { get; }
       
        /// <summary>
        /// Returns IsReadyOnly, makes paging impossible. Use it for all
        /// visibility checks.
        /// </summary>
        bool IsReadOnly { get; }

        /// <summary>
        /// Returns IsAlwaysReadyOnly, but this time we don't consider paging. 
        /// Use it for styling and display decisions.
        /// </summary>
        bool IsAlwaysReadOnly { get; }

        /// <summary>
        /// A locked parameter is read only
        /// (when it is connected to a not suitable SourceOutput) . Independent from paging.
        /// </summary>
        bool IsLocked { get; }

        /// <summary>
        /// Depending on data type, there might be also a hierarchical structure attached.
        /// Like an DS (DataSet) makes no sense witout its corresponding DO (DriveObject).
        /// </summary>
        bool HasHierarchy { get; }

        /// <summary>
        /// Returns the name of the data set the parameter belongs to.
        /// </summary>
        string GetDataSetName();

        /// <summary>
        /// Expanded state of the row in the grid.
        /// </summary>
        bool IsExpanded { get; set; }
        /// <summary>
        /// Subscribes for change in the DomainVariant instance.
        /// </summary>
        void SubscribeForChange();

        /// <summary>
        /// Unsubscribes for change in the DomainVariant instance.
        /// </summary>
        void UnsubscribeForChange();

        /// <summary>
        /// Relaod DomainVariant con ActiveVariant if changed.
        /// </summary>
        void Update();
    }
}
