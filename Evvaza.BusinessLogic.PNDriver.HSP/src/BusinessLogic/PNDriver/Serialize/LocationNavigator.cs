using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using System;
using System.Windows.Forms;

namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.Serialize
{
    /// <summary>
    /// Implementation of interface ILocationNavigator for Serialization
    /// </summary>
    class LocationNavigator : ILocationNavigator, IComparable
    {
        /// <summary>Location text for navigation.</summary>
        MultiLanguageString m_LocationText;
        /// <summary>Implementation of callback function for Goto.</summary>
        GotoCallback m_GotoCallback;
        /// <summary>Object.</summary>
        ICoreObject m_CoreObject;
        /// <summary>Parameter 0.</summary>
        string m_Parameter0;
        /// <summary>Parameter 1.</summary>
        string m_Parameter1;

        /// <summary>
        /// delegate
        /// </summary>
        public delegate void GotoCallback(IWorkingContext wc, IMessageCell info, ICoreObject coreObject, string parameter0, string parameter1);

        #region Constructors
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="locationText">Location text for navigation.</param>
        public LocationNavigator(MultiLanguageString locationText)
        {
            // Used for messages that only show a location; no callback is set, so CanGoto reports
            // false and Goto does nothing when a message cell is given.
            m_LocationText = locationText;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="gotoCallback">Implementation of the callback function for Goto.</param>
        /// <param name="coreObject">Object.</param>
        /// <param name="parameter0">Parameter 0. Could be null.</param>
        /// <param name="parameter1">Parameter 1. Could be null.</param>
        public LocationNavigator(GotoCallback gotoCallback, ICoreObject coreObject, string parameter0, string parameter1)
        {
            // Used for messages that can navigate; the object and both parameters are handed back
            // unchanged to the callback on Goto.
            m_GotoCallback = gotoCallback;
            m_CoreObject = coreObject;
            m_Parameter0 = parameter0;
            m_Parameter1 = parameter1;
        }

        #endregion

        #region ILocationNavigator Members

        bool ILocationNavigator.CanGoto(IWorkingContext wc)
        {
            // Navigation is offered only when a callback was supplied.
            return m_GotoCallback != null;
        }

        MultiLanguageString ILocationNavigator.LocationText
        {
            get { return m_LocationText; }
        }

        event EventHandler ILocationNavigator.Changed
        {
            // The navigator never changes after construction, so subscribers are neither stored
            // nor notified.
            add {}
            remove {}
        }

        void ILocationNavigator.Goto(IWorkingContext wc, IMessageCell info)
        {
            if(info != null)
            {
                // With a null callback this does nothing, because of the null-conditional call.
                m_GotoCallback?.Invoke(wc, info, m_CoreObject, m_Parameter0, m_Parameter1);
            }
            else
            {
                // A null message cell gives no context to navigate from, so the user is asked to
                // open the file by hand.
                MessageBox.Show("Cannot navigate to XML file, please try manual access or re-compile.", "Cannot Navigate to PN Driver XML.");
            }
        }

        public int CompareTo(object obj)
        {
            // Every instance compares as equal, so sorting keeps no order among navigators.
            return 0;
        }

        #endregion
    }
}
