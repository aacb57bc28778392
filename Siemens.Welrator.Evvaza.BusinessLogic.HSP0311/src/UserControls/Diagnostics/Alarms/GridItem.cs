using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper;
using System;
using System.Windows.Forms;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls.Diagnostics.Alarms
{
    /// <summary>
    /// Presents a line in diagnostic alarm grid.
    /// </summary>
    internal class GridItem : ICloneable, Automation.UI.Controls.Grid.IGridRowIdentifier, IEquatable<GridItem>
    {
        #region Variables
        /// <summary>
        /// Kept beside the string form so equality and hashing can compare the number as an
        /// integer.
        /// </summary>
        private int m_NumberInt = 0;
        private string m_Desc = string.Empty;
        private string m_Number;
        private string m_Help;
        private int m_UniqueRowID;
        #endregion Variables

        #region Properties

        /// <summary>
        /// RowHeader.
        /// </summary>
        public virtual string RowHeader { get; set; }

        /// <summary>
        /// Retrieves the drive message number.
        /// </summary>
        public string Number
        {
            get
            {
                return this.m_Number;
            }
        }

        /// <summary>
        /// Retrieves the drive message text.
        /// </summary>
        public string Desc
        {
            get
            {
                return this.m_Desc;
            }
        }

        /// <summary>
        /// Retrieves the drive message help text.
        /// </summary>
        public string Help
        {
            get
            {
                return this.m_Help;
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Constructs a new instance of the class GridItem.
        /// </summary>
        /// <param name="cfgObject">The configuration object.</param>
        /// <param name="row">The unique row id.</param>
        /// <param name="msgNumber">The message number.</param>
        /// <param name="propertyAdapter">The property adapter of the message.</param>
        internal GridItem(IConfigBase cfgObject, int row, int msgNumber, Automation.Basics.DataBinding.IPropertyAdapter propertyAdapter)
        {
            m_UniqueRowID = row;
            m_NumberInt = msgNumber;
            m_Number = msgNumber.ToString();
            // Rows built without an adapter or configuration object show "-" as their text and
            // have no help.
            m_Desc = "-";
            if (propertyAdapter != null && cfgObject != null)
            {
                m_Desc = Utilities.GetLABEL(propertyAdapter, cfgObject);
                m_Help = Utilities.GetHELP(propertyAdapter, cfgObject);
            }
        }

        /// <summary>
        /// Text-only rows leave Number and Help null and the integer number at 0; GetHashCode
        /// relies on the null Number to tell them apart.
        /// </summary>
        internal GridItem(int row, string text)
        {
            m_Desc = text;
            m_UniqueRowID = row;
        }
        #endregion Methods

        #region Overridden

        #region ICloneable Members
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public object Clone()
        {
            // The clone is shallow; the strings are immutable, so copies share them without effect
            // on each other.
            return this.MemberwiseClone();
        }

        #endregion ICloneable Members

        #region IGridRowIdentifier Members

        /// <summary>
        /// Gets the unique row ID.
        /// </summary>
        /// <returns></returns>
        public int GetUniqueRowID()
        {
            return m_UniqueRowID;
        }
        #endregion IGridRowIdentifier Members

        #region IEquatable<GridItem> Members
        /// <summary>
        /// Two items are equal only when row id, message number and text all match; help text is
        /// not compared.
        /// </summary>
        private bool Equals(GridItem obj)
        {
            return (obj != null) &&
                   (obj.m_NumberInt == this.m_NumberInt) &&
                   (obj.m_UniqueRowID == this.m_UniqueRowID) &&
                   (this.m_Desc.Equals(obj.m_Desc));
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>hashcode of object</returns>
        public override int GetHashCode()
        {
            // Text-only rows hash their text, since their number is 0 and the product below would
            // put them all at 0.
            if (this != null && this.Number == null)
            {
                return this.m_Desc.GetHashCode();
            }
            // Example: row 3 with message 7 hashes to 21; equal items share row and number, so
            // their hashes agree.
            return this.m_UniqueRowID * this.m_NumberInt;
        }

        /// <summary>
        /// Equality is exposed only through IEquatable; object.Equals is not overridden, so untyped
        /// comparisons still use reference equality.
        /// </summary>
        bool IEquatable<GridItem>.Equals(GridItem other)
        {
            return Equals(other);
        }

        #endregion IEquatable<GridItem> Members
        #endregion Overridden
    }
}
