/*
 * Holds the enum entries of a parameter description. Each EnumDescription keeps an enum value and
 * resolves a display name in two steps: it first reads the name's text id from an XML node, then
 * looks that id up in a text list. EnumDescriptions applies both steps to all its entries, so
 * initEnumDescriptions has to run before initTexts; otherwise names are looked up with text id 0.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;



namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
    internal class EnumDescription
    {
        /// <summary>
        /// Text id read from the Name node. It stays 0 when the entry has no Name child.
        /// </summary>
        private uint m_NameId;
        private string m_Name;

        public string Name { get => m_Name; set => m_Name = value; }

        #region implement Properties

        /// <summary>
        /// Gets the id of this enum. The id is used to identify it.
        /// </summary>
        public int Id { get; set; }

        #endregion implement Properties


        #region Methods

        /// <summary>
        /// Returns the name of this enum, or an empty string if it has none.
        /// </summary>
        public override string ToString()
        {
            return this.m_Name ?? string.Empty;
        }

        internal EnumDescription(int id)
        {
            this.Id = id;
        }

        internal void initEnumDescription(XmlNode PNnode)
        {
            XmlNode NameNode = PNnode.SelectSingleNode("Name");
            if (NameNode != null)
            {
                this.m_NameId = (uint)SymbolDescription.ConvertWithInvariantCultureTo(DriveSpecificType.DWORD, NameNode.InnerText);
            }
        }

        internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
        {
            // GetText writes the resolved name directly into m_Name through the ref argument.
            SymbolDescription.GetText(PXnode, m_NameId, ref textlist, ref Encoding, ref this.m_Name);
        }
        #endregion methods
    }


    internal class EnumDescriptions : List<EnumDescription>
    {
        internal EnumDescriptions()
        {
        }

        internal void initEnumDescriptions(XmlNode PNnode)
        {
            foreach (EnumDescription ed in this)
            {
                // Selects the child Enum whose Value equals this entry's id; for example, Id 3
                // gives Enum[Value=3]. Entries without a match keep their current text id.
                string conditionID = "Enum[Value=" + ed.Id.ToString() + "]";
                XmlNode ednnode = PNnode.SelectSingleNode(conditionID);
                if (ednnode != null)
                {
                    ed.initEnumDescription(ednnode);
                }
            }
        }

        internal void initTexts(XmlNode PXnode, ref byte[] textlist, ref Encoding Encoding)
        {
            foreach (EnumDescription ed in this)
            {
                ed.initTexts(PXnode, ref textlist, ref Encoding);
            }
        }
    }
}
