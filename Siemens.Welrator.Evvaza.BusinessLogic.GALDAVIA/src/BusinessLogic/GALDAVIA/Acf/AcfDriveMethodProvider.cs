namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.Acf
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.HwConfiguration.Application.ProductPackageInfo;
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
    using Siemens.Welrator.HwConfiguration.Basics.Meta;
    using Siemens.Welrator.HwConfiguration.Model;
    using Siemens.Welrator.HwConfiguration.SecondLevel;

    /// <summary>
    /// Implementation of the business logic for the ACF drive device.
    /// </summary>
    internal class AcfDriveMethodProvider : IDlc, ILeanMethodProvider, IProductPackageViewsInfo, IProductPackageInfo, IProductPackageCatalogInfo
    {
        #region Constants And Strings

        private const string m_LinkTableViewID = "Siemens.Welrator.HwConfiguration.Application.UserInterface.TableViews.LinkTable.View.LinkViewId";
        private const string m_GDTableViewID = "Siemens.Welrator.HwConfiguration.Application.UserInterface.TableViews.GDTable.View.GDTableViewId";
        private const string m_IOCommunicatonTableViewID = "Siemens.Welrator.HwConfiguration.Application.UserInterface.TableViews.IOCommunicationTable.View.DDETableViewId";

        #endregion

        #region Data members

        IWorkingContext m_WorkingContext;

        #endregion

        #region ILdc member implementations

        /// <summary>
        /// Function <c>Clone</c> clones the provider class.
        /// </summary>
        /// <param name="workingContext">Working-context to set</param>
        /// <returns>Clone-Object</returns>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // No copy is made: the provider rebinds itself to the new context and returns itself.
            this.m_WorkingContext = workingContext;
            return this;
        }

        /// <summary>
        /// Function <c>Attach</c> is only used in the hosting adaption.
        /// </summary>
        /// <param name="workingContext">Working-context to set</param>
        /// <returns>Always true</returns>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            this.m_WorkingContext = workingContext;
            return true;
        }

        /// <summary>
        /// Function <c>Detach</c> is not implemented. It is only used in the hosting adaption.
        /// </summary>
        void IDlc.Detach()
        {
        }

        /// <summary>
        /// Function <c>PreDetach</c> is not implemented. It is only used in the hosting adaption.
        /// </summary>
        void IDlc.PreDetach()
        {
        }

        /// <summary>
        /// Function <c>CanUnload</c> is not implemented. It is only used in the hosting adaption.
        /// </summary>
        public PreDetachResults CanUnload
        {
            get
            {
                return PreDetachResults.Undefined;
            }
        }

        /// <summary>
        /// Function <c>PostAttach</c> is not implemented. It is only used in the hosting adaption.
        /// </summary>
        void IDlc.PostAttach()
        {
        }

        /// <summary>
        /// Gets the Workingcontext
        /// </summary>
        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        /// <summary>
        /// Function <c>ClassName</c> returns the class name of the provider.
        /// </summary>
        public String ClassName
        {
            get { return GetType().FullName; }
        }

        #endregion

        #region Implementation of ILeanMethodProvider

        /// <summary>
        /// Implements the ILeanMethodProvider-Interface
        /// </summary>
        /// <param name="context">ILeanProviderContext (not used in this clall but necessary in interface)</param>
        ///  <param name="methodData">Contains Informations about the method (e.g. input arguments)</param>
        /// <returns>True in case method was executed</returns>
        bool ILeanMethodProvider.TryExecute(ILeanProviderContext context, IMethodData methodData)
        {
            // A null methodData is rejected here even though IsCheck also tests for null further
            // down.
            if (methodData == null)
            {
                throw new ArgumentNullException("methodData");
            }

            // Only these two method names are handled. Any other name returns false and leaves
            // ReturnValue untouched, so the host treats the method as not executed here.
            switch (methodData.Name)
            {
                case "ConnectToMastersystem":  // Check can connect
                    return ConnectToMastersystemImpl(methodData);

                case "ConnectToSubnet":  // Check can connect
                    return ConnectToSubnetImpl(methodData);
            }

            return false;
        }

        /// <summary>
        /// Check if the drive can be connected to the subnet.
        /// </summary>
        /// <param name="methodData">Method.</param>
        /// <returns>True: function successfully called.</returns>
        private bool ConnectToSubnetImpl(IMethodData methodData)
        {
            // When the "Check" argument is missing, not a bool, or false, the connection is
            // allowed by setting ReturnValue to true, and false is returned as "not executed".
            bool bResult = IsCheck(methodData);

            if (bResult)
            {
                bool bIsValid = true;
                // bIsValid becomes ReturnValue: false vetoes the connection. bResult is true only
                // when a veto was raised.
                bResult = CheckConnectToStrangeDevice(methodData.ConfigObject as ILeanConfigObject, methodData.Arguments["Source"] as ILeanConfigObject, ref bIsValid);
                methodData.ReturnValue = bIsValid;
                return bResult;
            }
            else
            {
                methodData.ReturnValue = true;
                return bResult;
            }
        }

        /// <summary>
        /// Returns a list of all views to exclude.
        /// </summary>
        /// <returns>List of the excluded Views.</returns>
        IList<string> IProductPackageViewsInfo.GetExcludedViews()
        {
            return new List<string>();
        }

        /// <summary>
        /// Returns a list of all views to include. If no views should be included then NULL must be retuned.
        /// </summary>
        /// <returns>List of the included Views.</returns>
        IList<string> IProductPackageViewsInfo.GetInlcudedViews()
        {
            // Capacity 3 matches the three view IDs added below. This list is never null, so some
            // views are always included.
            List<string> returnList = new List<string>(3);
            returnList.Add(m_LinkTableViewID);
            returnList.Add(m_GDTableViewID);
            returnList.Add(m_IOCommunicatonTableViewID);

            return returnList;
        }

        /// <summary>
        /// Returns a list of all Product Ids supported by this provider.
        /// </summary>
        /// <returns>List of ProductIds</returns>
        IEnumerable<string> IProductPackageCatalogInfo.GetSupportedProductIds()
        {
            return new string[] { "Siemens.Welrator.HSP.HW.HSP_V15_0185_001_V90_PN:01.00.00.00" };
        }

        /// <summary>
        /// Specifies if the catalog node which is belonging to this provider is enabled or not.
        /// </summary>
        /// <param name="productId">Product Id of the catalog node to be proved</param>
        /// <param name="silentMode">True if check should not show any messagebox. </param>
        /// <returns>TRUE if enabled.</returns>
        bool IProductPackageCatalogInfo.IsEnabled(string productId, bool silentMode)
        {
            return true;
        }

        #endregion

        #region Privates

        /// <summary>
        /// Same logic as ConnectToSubnetImpl, keyed to the ConnectToMastersystem method.
        /// </summary>
        private bool ConnectToMastersystemImpl(IMethodData methodData)
        {
            bool bResult = IsCheck(methodData);

            if (bResult)
            {
                bool bIsValid = true;
                bResult = CheckConnectToStrangeDevice(methodData.ConfigObject as ILeanConfigObject, methodData.Arguments["Source"] as ILeanConfigObject, ref bIsValid);
                methodData.ReturnValue = bIsValid;
                return bResult;
            }
            else
            {
                methodData.ReturnValue = true;
                return bResult;
            }
        }

        private bool IsCheck(IMethodData methodData)
        {
            // The "Check" argument must be a boxed bool with the value true. Any other type or
            // value counts as no check.
            return methodData != null && methodData.Arguments["Check"] is bool && (bool)methodData.Arguments["Check"];
        }

        /// <summary>
        /// Walks up the parent links from start and returns the first ancestor, or start itself,
        /// whose type is MainNonProgrammableTargetData and whose Subtype starts with
        /// "CyvetraV90.IM.CU". Returns null when the top of the chain is reached without a match.
        /// </summary>
        private IConfigBase findV90(IConfigBase start)
        {
            IConfigBase iter = start;
            while (iter != null)
            {
                Siemens.Welrator.Evvaza.V90.TiaAdapterService.Evvaza.IConfigBaseService cbService = global::Siemens.Welrator.Evvaza.V90.TiaAdapterService.TiaServiceFactory.Instance.GetService<global::Siemens.Welrator.Evvaza.V90.TiaAdapterService.Evvaza.IConfigBaseService>(iter);
                if (cbService.CoreObjectService.IsTypeOf(typeof(MainNonProgrammableTargetData)) &&
                    (cbService.CoreObjectService.GetAttributeSet<Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet.ICoreAttributesService>().Subtype.StartsWith("CyvetraV90.IM.CU")))
                {
                    return iter;
                }
                // The cast to ILeanConfigObject yields null for a parent of another type, and that
                // null ends the walk.
                iter = ((IConfigObject)iter).LinkAccess.GetLinkedObject(NodeData.Parent.Id) as ILeanConfigObject;
            }

            return null;
        }

        /// <summary>
        /// Walks up the parent chain looking for a controller this drive cannot work with. It
        /// checks the controller linked to a MainNonProgrammableTargetData, and every device item
        /// of a DeviceData. The first unsupported object found is returned.
        /// </summary>
        private IConfigBase findUnsupportedCPU(IConfigBase start)
        {
            IConfigBase iter = start;
            while (iter != null)
            {
                Siemens.Welrator.Evvaza.V90.TiaAdapterService.Evvaza.IConfigBaseService cbService = global::Siemens.Welrator.Evvaza.V90.TiaAdapterService.TiaServiceFactory.Instance.GetService<global::Siemens.Welrator.Evvaza.V90.TiaAdapterService.Evvaza.IConfigBaseService>(iter);
                if (cbService.CoreObjectService.IsTypeOf(typeof(MainNonProgrammableTargetData)))
                {
                    // On a match, the drive node itself (iter) is returned, not the controller.
                    IConfigBase deviceController = ((IConfigObject)iter).LinkAccess.GetLinkedObject(DeviceItemData.Controller.Id);
                    if (CheckIsUnSupported(deviceController))
                    {
                        return iter;
                    }
                }
                if (cbService.CoreObjectService.IsTypeOf(typeof(DeviceData)))
                {
                    IConfigObjectCollection deviceItems = ((IConfigObject)iter).LinkAccess.GetLinkedObjects(DeviceData.DeviceItems.Id);

                    if (deviceItems != null)
                    {
                        foreach (IConfigBase configObject in deviceItems)
                        {
                            if (CheckIsUnSupported(configObject))
                            {
                                return configObject;
                            }
                        }
                    }
                }
                iter = ((IConfigObject)iter).LinkAccess.GetLinkedObject(NodeData.Parent.Id) as ILeanConfigObject;
            }
            return null;
        }

        /// <summary>
        /// The comparison is case-insensitive and culture-independent, so "Simotion" in any casing
        /// matches.
        /// </summary>
        private static bool IsSimotionController(string name)
        {
            return name.ToUpper(System.Globalization.CultureInfo.InvariantCulture).Contains("SIMOTION");
        }

        /// <summary>
        /// Returns true when cb is an unsupported controller. Objects that are not controllers
        /// yield false, so they never block a connection.
        /// </summary>
        private bool CheckIsUnSupported(IConfigBase cb)
        {
            Siemens.Welrator.Evvaza.V90.TiaAdapterService.Evvaza.IConfigBaseService cbService = null;
            try
            {
                // The service factory throws ArgumentNullException for objects without this
                // extension, and for a null cb. Both cases are treated as supported.
                cbService = global::Siemens.Welrator.Evvaza.V90.TiaAdapterService.TiaServiceFactory.Instance.GetService<global::Siemens.Welrator.Evvaza.V90.TiaAdapterService.Evvaza.IConfigBaseService>(cb);
            }
            catch (ArgumentNullException)
            {
                // the controller doesn't support evvaza Extension
                // just skip the check
                return false;
            }

            // A null service, unlike the exception above, counts as unsupported.
            if (cbService == null)
            {
                return true;
            }

            if (IsSimotionController(cbService.ConfigObjectType.Name))
            {
                return true;
            }

            if (!cbService.CoreObjectService.IsTypeOf(typeof(ConfigControllerTargetData)))
            {
                return false;
            }

            // A missing attribute set passes a null Subtype to the helper.
            if (!global::Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper.Utilities.IsSupportedMasterDevice(cbService.CoreObjectService.GetAttributeSet<Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet.ICoreAttributesService>()?.Subtype))
            {
                return true;
            }

            AttributeAccessCode ac = new AttributeAccessCode();


            // The "V1.0" fallback applies when FwVersion is absent. Substring(1) drops the leading
            // character. Example: "V1.0" becomes "1.0", so the major version is 1.
            string verString = ((IConfigObject)cb).AttributeAccess.GetAnyAttribute<string>("FwVersion", ac, "V1.0").Substring(1);

            string[] verPart = verString.Split('.');
            // A major version below 2 is unsupported. Example: "V1.8" is rejected, "V2.0" is
            // accepted. A non-numeric major part makes Convert.ToInt32 throw.
            if (verPart.Length != 0 && Convert.ToInt32(verPart[0]) < 2)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// result is the connection verdict (false means block). The return value is true only when
        /// a block was raised.
        /// </summary>
        private bool CheckConnectToStrangeDevice(ILeanConfigObject left, ILeanConfigObject right, ref bool result)
        {
            IConfigBase leanSlave = null as IConfigBase;

            result = true;

            // For a subnet, the first node under which a drive is found is used.
            if (((IConfigBase)left).CoreObject.IsTypeOf(typeof(SubnetData)))
            {

                foreach (IConfigBase cb in ((IConfigObject)left).LinkAccess.GetLinkedObjects(SubnetData.SubnetNodes.Id))
                {
                    leanSlave = findV90(cb) as IConfigBase;

                    if (leanSlave != null)
                    {
                        break;
                    }
                }
            }
            else
            {
                leanSlave = findV90(((IConfigObject)left).ConfigObject);
            }

            // The final null means LeanMaster has not yet found a master.
            IConfigBase leanMaster = LeanMaster(left, right, leanSlave, null);
            if (leanMaster != null)
            {
                result = false;
                return true;
            }
            else
            {
                result = true;
                return false;
            }
        }

        /// <summary>
        /// If the drive was found on the left side, the right side is searched for an unsupported
        /// controller. Otherwise the drive is searched for on the right and the controller on the
        /// left. Returns null when there is no drive on either side, or no bad controller.
        /// </summary>
        private IConfigBase LeanMaster(ILeanConfigObject left, ILeanConfigObject right, IConfigBase leanSlave, IConfigBase leanMaster)
        {
            if (leanSlave != null)
            {
                if (((IConfigBase)right).CoreObject.IsTypeOf(typeof(SubnetData)))
                {
                    foreach (IConfigBase cb in ((IConfigObject)right).LinkAccess.GetLinkedObjects(SubnetData.SubnetNodes.Id))
                    {
                        leanMaster = findUnsupportedCPU(cb) as IConfigBase;

                        if (leanMaster != null)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    leanMaster = findUnsupportedCPU(((IConfigObject)right).ConfigObject) as IConfigBase;
                }
            }
            else
            {
                if (((IConfigBase)right).CoreObject.IsTypeOf(typeof(SubnetData)))
                {
                    foreach (IConfigBase cb in ((IConfigObject)right).LinkAccess.GetLinkedObjects(SubnetData.SubnetNodes.Id))
                    {
                        leanSlave = findV90(cb) as IConfigBase;

                        if (leanSlave != null)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    leanSlave = findV90(((IConfigObject)right).ConfigObject);
                }
                leanMaster = LeanMasterConfigBase(left, leanSlave);
            }
            return leanMaster;
        }

        /// <summary>
        /// Returns null when leanSlave is null, so no drive means no veto.
        /// </summary>
        private IConfigBase LeanMasterConfigBase(ILeanConfigObject left, IConfigBase leanSlave)
        {
            IConfigBase leanMaster = null;
            if (leanSlave != null)
            {
                if (((IConfigBase)left).CoreObject.IsTypeOf(typeof(SubnetData)))
                {
                    foreach (IConfigBase cb in ((IConfigObject)left).LinkAccess.GetLinkedObjects(SubnetData.SubnetNodes.Id))
                    {
                        leanMaster = findUnsupportedCPU(cb) as IConfigBase;

                        if (leanMaster != null)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    leanMaster = findUnsupportedCPU(((IConfigObject)left).ConfigObject);
                }
            }

            return leanMaster;
        }
        #endregion
    }
}
