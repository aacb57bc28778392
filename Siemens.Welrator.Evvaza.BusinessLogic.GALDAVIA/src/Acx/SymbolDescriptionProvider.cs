/*
 * Hands out drive-type descriptions from a cache, so each combination of acx path and drive type
 * id is built once and the same instance is returned afterwards. It also keeps an icon dictionary
 * and acts as a host component whose Attach only stores the working context.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using System.Drawing;
using System.Globalization;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
    internal class SymbolDescriptionProvider : ISymbolDescriptions, IDlc
    {
        #region Members
        /// <summary>
        /// Keys join path and id with a colon, e.g. path a.acx and id 3 give "a.acx:3".
        /// </summary>
        private Dictionary<string, DriveTypeDescription> m_SymbolDescriptions = new Dictionary<string, DriveTypeDescription>();
        #endregion

        #region WorkingContext
        private IWorkingContext m_WorkingContext;
        public IWorkingContext WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }
        #endregion
        #region ISymbolDescriptions Members

        /// <summary>
        /// The culture argument is not part of the key, so one cached description serves every
        /// culture; on a miss a new DriveTypeDescription is constructed and stored before it is
        /// returned.
        /// </summary>
        DriveTypeDescription ISymbolDescriptions.getSymbolDescriptions(string acxPath, int DriveTypeId, CultureInfo cultureInfo)
        {
            DriveTypeDescription symbolDescription;
            string key = acxPath + ":" + DriveTypeId.ToString();
            if (m_SymbolDescriptions.TryGetValue(key, out symbolDescription))
            {
                return symbolDescription;
            }
            else
            {
                m_SymbolDescriptions[key] = new DriveTypeDescription(acxPath, DriveTypeId);
                return m_SymbolDescriptions[key];
            }
        }

        IDictionary<string, Icon> ISymbolDescriptions.StatusIconCache
        {
            get { return m_IconCache; }
        }

        #endregion
        #region IDlc Members

        /// <summary>
        /// Returns null instead of a copy.
        /// </summary>
        public virtual IDlc Clone(Siemens.Automation.Basics.IWorkingContext workingContext)
        {
            return null;
        }


        // Communication with Host Environments
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // Attach always succeeds; the other lifecycle hooks do nothing, and CanUnload always
            // reports success.
            m_WorkingContext = workingContext;
            return true;
        }
        void IDlc.Detach()
        {
        }
        void IDlc.PreDetach()
        {
        }
        PreDetachResults IDlc.CanUnload
        {
            get
            {
                return PreDetachResults.HasSucceeded;
            }
        }
        void IDlc.PostAttach()
        {
        }
        string IDlc.ClassName
        {
            get { return this.GetType().FullName; }
        }

        /// <summary>
        /// Starts empty and is never filled by this class; callers reach it through
        /// StatusIconCache.
        /// </summary>
        private IDictionary<string, Icon> m_IconCache = new Dictionary<string, Icon>();
        #endregion
    }
}
