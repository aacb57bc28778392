/*
 * Plugs a product package into the hardware configuration host. It names one supported product id,
 * reports that product as enabled, adds the link table and GD table views, and keeps whatever
 * working context was last passed to Attach or Clone. It also offers a static test of whether a
 * core object's Subtype marks it as a master system.
 */
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Application.ProductPackageInfo;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Basics.Actions;
using Siemens.Welrator.HwConfiguration.Model;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Basics.Acf;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Acf
{
    /// <summary>
    /// Product package hook. It declares the supported product id and the table views shown for it.
    /// </summary>
    class AcfGaNDriveMethodProvider : IProductPackageViewsInfo, IProductPackageInfo, IProductPackageCatalogInfo, IDlc
    {
        const string m_LinkTableViewID = "Siemens.Welrator.HwConfiguration.Application.UserInterface.TableViews.LinkTable.View.LinkViewId";
        const string m_GDTableViewID = "Siemens.Welrator.HwConfiguration.Application.UserInterface.TableViews.GDTable.View.GDTableViewId";
        /// <summary>
        /// Set by Attach and by Clone and read back through WorkingContext. It stays null until one
        /// of those two has run.
        /// </summary>
        private IWorkingContext m_WorkingContext;
        #region IDlc Members

        /// <summary>
        /// Returns this same instance, not a copy, and retargets it to the new working context.
        /// </summary>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return this;
        }

        /// <summary>
        /// Only stores the context and reports success. No other setup happens here, which is why
        /// PostAttach, PreDetach and Detach can stay empty.
        /// </summary>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return true;
        }

        void IDlc.Detach()
        {
        }


        void IDlc.PreDetach()
        {
        }


        /// <summary>
        /// Answers CanDetach unconditionally, so this package never asks the host to keep it
        /// loaded.
        /// </summary>
        public PreDetachResults CanUnload
        {
            get
            {
                return PreDetachResults.CanDetach;
            }
        }

        void IDlc.PostAttach()
        {
        }
        #endregion

        #region IDlc Members

        public IWorkingContext WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }

    public string ClassName
    {
      get
      {
        // Uses the runtime type, so the name is the full namespace-qualified class name of the
        // actual object.
        return GetType().FullName;
      }
    }

        #endregion

        #region IProductPackageViewsInfo Members

        IList<string> IProductPackageViewsInfo.GetExcludedViews()
        {
            // A new empty list is built on each call, so a caller that adds to it does not change
            // later results.
            List<string> excludedViews = new List<string>();
            return excludedViews;
        }

        IList<string> IProductPackageViewsInfo.GetInlcudedViews()
        {
            List<string> includedViews = new List<string>(2);
            // Only the link table and GD table views are included. No views are excluded.
            includedViews.Add(m_LinkTableViewID);
            includedViews.Add(m_GDTableViewID);
            return includedViews;
        }
        #endregion
    
        #region IProductPackageCatalogInfo Members

        IEnumerable<string> IProductPackageCatalogInfo.GetSupportedProductIds()
        {
            // Product ids are compared as whole strings, so this entry must match the catalog id
            // character for character.
            string[] supportedProducts = { "Siemens.Welrator.HSP.HW.HSP_V16_0311_002_ET200SP_TM_GaN_2_0:01.00.00.00" };
            return supportedProducts;
        }

        bool IProductPackageCatalogInfo.IsEnabled(string productId, bool silentMode)
        {
            // Ignores both productId and silentMode, so every product id the host asks about
            // counts as enabled.
            return true;
        }
        #endregion

        #region private Functions

        /// <summary>
        /// True when the first or the second dot-separated part of the core object's Subtype is
        /// "Mastersystem". Null objects, or objects without core attributes, give false.
        /// </summary>
        internal static bool IsMastersystem(ICoreObject mastersystem)
        {
            bool flag = false;
            if (mastersystem != null)
            {
                ICoreAttributes coreAttribute = mastersystem.GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes;
                if (coreAttribute != null)
                {
                    // This empty array is only a placeholder. The Split result replaces it on the
                    // next line.
                    string[] strArrays = { };
                    strArrays = coreAttribute.Subtype.Split(new char[] { '.' });
                    if ((int)strArrays.Length > 0)
                    {
                        flag = strArrays[0] == "Mastersystem";
                    }

                    // Only the first two parts are checked. "IO.Mastersystem" sets flag to false
                    // from the first part and then returns true from the second part.
                    // "A.B.Mastersystem" gives false because its third part is never looked at.
                    if ((int)strArrays.Length > 1)
                    {
                        if (!flag)
                        {
                            return strArrays[1] == "Mastersystem";
                        }
                        return flag;
                    }
                }
            }
            return flag;
        }
        #endregion
    }
}
