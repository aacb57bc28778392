using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Automation.DomainServices;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    /// <summary>
    /// This class is the central interface for the communicating the online information of a CYVETRA V90 PN device to the STEP 7 frame client
    /// (ID 9045 Online Access)
    /// In order to keep attribute evaluation transparent and extendable an AttributeBuilderContainer
    /// contains an AttributeBuilder for each evaluable attribute (in general this class is derived from AttributeBuilderBase
    /// </summary>
    public sealed class SdalExtension : IDlc, ISdalExtension
    {

        

        /// <summary>
        /// Gets the context.
        /// <br/><br/>
        /// <i><span style="color:#FF0000; font-weight: bold;">Geerbt</span> from IDlc; Typ: IWorkingContext</i>
        /// </summary>
        public IWorkingContext WorkingContext
        {
            get
            {
                return m_workingContext;
            }
        }

        /// <summary>
        /// Gets the synchronizer (data value serializer).
        /// </summary>
        /// <value>The thread synchronizer.</value>
        public System.ComponentModel.ISynchronizeInvoke ThreadSynchronizer
        {
            get
            {
                // Loaded lazily through the DLC manager on first use, so it needs an attached
                // working context; after Detach this throws.
                if ( m_Synchronizer == null )
                {
                    m_Synchronizer = (System.ComponentModel.ISynchronizeInvoke)WorkingContext.DlcManager.Load( "Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true );
                }
                return m_Synchronizer;
            }
        }

        /// <summary>
        /// Results a new / already existing AttributeBuilderContainer
        /// If the AttributeBuilderContainer does not exist it will be created (AttributeBuilderContainer).
        /// </summary>
        /// <param name="onlineCore">The object.</param>
        /// <returns>AttributeBuilderContainer.</returns>
        /// <exception cref="System.ArgumentNullException">onlineCore</exception>
        public AttributeBuilderContainer AttributeBuilderContainers(ICoreObject onlineCore)
        {
            // Containers are keyed by the core object's Id, so repeated calls for the same object
            // share one container and its builders.
            if ( onlineCore == null )
                throw new ArgumentNullException("onlineCore");

            // The dictionary is created on first use and nothing here disposes it; Detach does not
            // clear it.
            if ( m_AttributeBuilderContainers == null )
                m_AttributeBuilderContainers = new PEDictionary<ObjectId, AttributeBuilderContainer>();

            if ( m_AttributeBuilderContainers.ContainsKey(onlineCore.Id) )
                return m_AttributeBuilderContainers[onlineCore.Id];

            // AttributeBuilderContainer doesn't exist, create one...
            m_AttributeBuilderContainers[onlineCore.Id] = new AttributeBuilderContainer(onlineCore, this);
            // The new container is given this extension so its builders can reach the thread
            // synchronizer and working context.
            return m_AttributeBuilderContainers[onlineCore.Id];
        }

        #region Implementation of IDlc

        /// <summary>
        /// Attaches the specified working context.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        /// <returns>Always <c>true</c>.</returns>
        bool IDlc.Attach( IWorkingContext workingContext )
        {
            m_workingContext = workingContext;
            return true;
        }

        //------------------------------------------------------------------------------------

        /// <summary>
        /// Gets a value indicating whether this instance can unload.
        /// </summary>
        /// <value><c>true</c> if this instance can unload; otherwise, <c>false</c>.</value>
        PreDetachResults IDlc.CanUnload
        {
            get { return PreDetachResults.Succeeded; }
        }

        //------------------------------------------------------------------------------------

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        /// <value>The name.</value>
        string IDlc.ClassName
        {
            get { return this.GetType().Name; }
        }

        //------------------------------------------------------------------------------------

        /// <summary>
        /// Clones the specified working context.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        /// <returns>IDlc.</returns>
        IDlc IDlc.Clone( IWorkingContext workingContext )
        {
            // Cloning is not supported; the DLC manager gets null instead of a copy.
            return null;
        }

        //------------------------------------------------------------------------------------

        /// <summary>
        /// Detaches this instance.
        /// </summary>
        void IDlc.Detach()
        {
            m_workingContext = null;
        }

        //------------------------------------------------------------------------------------

        /// <summary>
        /// Posts the attach.
        /// </summary>
        void IDlc.PostAttach()
        {
        }

        //------------------------------------------------------------------------------------

        /// <summary>
        /// Pres the detach.
        /// </summary>
        void IDlc.PreDetach()
        {
        }

        //------------------------------------------------------------------------------------

        /// <summary>
        /// Gets the working context.
        /// </summary>
        /// <value>The working context.</value>
        IWorkingContext IDlc.WorkingContext
        {
            get { return m_workingContext; }
        }

        #endregion Implementation of IDlc

        #region Implementation of IServiceProvider

        /// <summary>
        /// Gets a DLC service
        /// </summary>
        /// <param name="serviceType">The interface required of the DLC service.</param>
        /// <returns>This instance.</returns>
        public object GetService(Type serviceType)
        {
            // Every service type is answered with this instance, whatever interface is asked for.
            return this;
        }


        #endregion Implementation of IServiceProvider

        #region Implementation of IBasicSdalExtension

        /// <summary>
        /// Delegate used for asynchronous call of function GetAttributeAsync.
        /// Used in method AsyncGetAttribute when calling this function asynchronously
        /// and in method GetAttributeAsync to enable a recursive call of
        /// GetAttributeAsync in the synchronous case.
        /// </summary>
        /// <param name="onlineCore">The core object.</param>
        /// <param name="attributeName">The attribute to get.</param>
        /// <param name="attributeEventHandler">The client event handler which is called once the core object has changed.</param>
        private delegate OnlineAccessResult AsyncGetAttributeArgs(ICoreObject onlineCore, string attributeName, EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler);

    
        void IBasicSdalExtension.AsyncGetAttribute(ICoreObject onlineCore, string attributeName, 
                                                            EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler)
        {
            if ( onlineCore == null )
                throw new ArgumentNullException("onlineCore");

            if ( attributeName == null )
                throw new ArgumentNullException("attributeName");

            if ( attributeEventHandler == null )
                throw new ArgumentNullException("attributeEventHandler");

            // Start async read attribute task
            AsyncGetAttributeArgs args = new AsyncGetAttributeArgs(this.GetAttributeAsync);
            object[] parms = new object[] { onlineCore, attributeName, attributeEventHandler };

            // When called off the synchronizer's thread the read is queued and this method returns
            // before the handler runs; otherwise the handler runs before this returns.
            if ( ThreadSynchronizer.InvokeRequired )
            {
                ThreadSynchronizer.BeginInvoke(args, parms);
            }
            else
            {
                // Same method as the queued path, so the client sees one event either way.
                args(onlineCore, attributeName, attributeEventHandler);
            }
        }


        OnlineAccessResult IBasicSdalExtension.GetAttribute( ICoreObject onlineCore, string attributeName, out object value)
        {
            value = null;
            // Returned for an attribute with no builder, so an unknown name looks like a lost
            // connection (code -1).
            OnlineAccessResult errorResult =
                new OnlineAccessResult { ErrorCode = -1, 
                                                 ResultCode = OnlineErrorState.NotConnected};

            // A container is created for this object even when the attribute has no builder.
            AttributeBuilderBase attributeBuilder = AttributeBuilderContainers(onlineCore).getAttributeBuilder(attributeName);
            if (attributeBuilder != null)
            {
                return attributeBuilder.GetAttribute(out value);
            }
            else
            {
                return errorResult;
            }
        }


        bool IBasicSdalExtension.SupportsAttribute(ICoreObject onlineCore, string attributeName)
        {
            // The target-data check comes first because it accepts the widest set of names,
            // including address and description attributes.
            if (CoreObjectOfTypeMainNonProgrammableTarghetData(onlineCore, attributeName))
            {
                return true;
            }

            // Device and device-item objects support only the compare state and component state
            // detail.
            if (onlineCore.IsTypeOf(typeof(DeviceData)) == true)
            {
                switch (attributeName)
                {
                    case "OwnCompareState":
                        return true;

                    case "DiagComponentStateDetail":                      
                        return true;

                }
            }

            if (onlineCore.IsTypeOf(typeof(DeviceItemData)) == true)
            {
                switch (attributeName)
                {
                    case "OwnCompareState":
                        return true;
                  
                    case "DiagComponentStateDetail":
                        return true;
                }
            }
            // Anything not listed is rejected, even if a builder for it exists.
            return false;
        }

        private static bool CoreObjectOfTypeMainNonProgrammableTarghetData(ICoreObject onlineCore, string attributeName)
        {
            if (onlineCore.IsTypeOf(typeof(MainNonProgrammableTargetData)) == true)
            {
                switch (attributeName)
                {
                    case "OwnCompareState":
                        return true;
                    case "OperatingMode":
                        return true;
                    case "DiagComponentStateDetail":
                        return true;
                    case "DiagOrderId":
                        return true;
                    case "DiagSwRevision":
                        return true;
                    case "DiagHwRevision":
                        return true;
                    case "DiagManufacturerId":
                        return true;
                    case "DiagSerialNumber":
                        return true;
                    case "DiagProfileID":
                        return true;
                    case "DiagNameOfCPU":
                        return true;
                    case "DiagTagFunction":
                        return true;
                    case "DiagTagLocation":
                        return true;

                    default:
                        // Unlisted names fall back to the address and description set, which
                        // applies to target data only.
                        return CoreObjectAddressAndDescriptionAttribute(attributeName);
                }
            }
            return false;
        }

        private static bool CoreObjectAddressAndDescriptionAttribute(string attributeName)
        {
            switch (attributeName)
            {
                case "DiagInstallationDate":
                    return true;

                case "DiagDescription":
                    return true;

                case "DiagIpAdresse":
                    return true;

                case "DiagSubNetworkMask":
                    return true;

                case "DiagRouterDefault":
                    return true;

                case "DiagMacAddress":
                    return true;
                default:
                    return false;
            }
        }

        void IBasicSdalExtension.BeginSequence( ICoreObject onlineCore, string attributeName)
        {
        }


        void IBasicSdalExtension.EndSequence( ICoreObject onlineCore, string attributeName)
        {
            // AttributeBuilderContainers never returns null and creates a container if absent, so
            // this check only filters a null object; ending an unknown sequence makes and then
            // removes an empty container.
            if ( (onlineCore == null) || (AttributeBuilderContainers(onlineCore) == null) )
                return;

            AttributeBuilderContainers(onlineCore).RemoveAttributeBuilder(attributeName);

            // Dropping empty containers keeps the dictionary from growing with every object ever
            // queried.
            if ( AttributeBuilderContainers(onlineCore).Count == 0 )
            {
                // there is no attribute left in the object's attribute builder container ...
                // remove this attribute builder container from object
                m_AttributeBuilderContainers.Remove(onlineCore.Id);
            }
        }

        #endregion Implementation of IBasicSdalExtension

        #region Implementation of ISdalExtension

        IOnlineAccessCookie ISdalExtension.GetNewCookie(ICoreObject onlineCore, string attributeName, EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler)
        {
            // Add a new cookie to the attribute builders
            AttributeBuilderBase attributeBuilder = AttributeBuilderContainers(onlineCore).getAttributeBuilder(attributeName);
            if ( attributeBuilder != null )
            {
                // The observer is added to the builder's list and the returned cookie is what the
                // client passes back to start and end reads.
                return attributeBuilder.AddObserver(attributeEventHandler);
            }
            else
            {
                // Null means the attribute has no builder for this object; clients must handle a
                // missing cookie.
                return null;
            }
        }


        void ISdalExtension.StartGetAttribute(IOnlineAccessCookie cookie)
        {
            // A cookie of another type is ignored silently here, unlike EndGetAttribute.
            OnlineAccessCookie cook = cookie as OnlineAccessCookie;
            // Start read attribute
            cook?.AttributeBuilder.StartGetAttributes();
        }

        void ISdalExtension.EndGetAttribute(IOnlineAccessCookie cookie)
        {
            if (cookie == null) return;

            // A non-null cookie of another type makes cook null and the next line throws
            // NullReferenceException.
            OnlineAccessCookie cook = cookie as OnlineAccessCookie;
            cook.AttributeBuilder.EndGetAttribute(cook);
        }
        #endregion Implementation of ISdalExtension
        
        private OnlineAccessResult GetAttributeAsync( ICoreObject onlineCore, string attributeName, 
                                                      EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler)
        {
            // Without a builder this default result is reported to the handler with a null value.
            OnlineAccessResult errorResult = new OnlineAccessResult();
            object value = null;

            AttributeBuilderBase attributeBuilder = AttributeBuilderContainers(onlineCore).getAttributeBuilder(attributeName);
            if (attributeBuilder != null)
            {
                errorResult = attributeBuilder.GetAttribute(out value);
            }

            // The core object goes in as client event data, so handlers can tell which object the
            // event belongs to.
            CyvetraV90EventArgs args = new CyvetraV90EventArgs(attributeName, onlineCore, errorResult, 0, value, DateTime.UtcNow);

            if (attributeEventHandler != null)
            {
                attributeEventHandler(this, args);
            }

            return errorResult;
        }


        Siemens.Automation.Basics.IWorkingContext   m_workingContext;
        IDictionary<ObjectId, AttributeBuilderContainer>    m_AttributeBuilderContainers;
        System.ComponentModel.ISynchronizeInvoke    m_Synchronizer;
    }
}
