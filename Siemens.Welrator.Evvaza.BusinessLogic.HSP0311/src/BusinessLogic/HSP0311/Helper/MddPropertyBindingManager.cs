using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.UserControls;
using Siemens.Automation.Basics.DataBinding;
using System.Windows.Forms;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Online;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper
{
    /// <summary>
    /// Keeps a list of element IDs in step with the inherited PropertyBindingsMDD array, so entry i
    /// of the list describes binding i of the array. Every add appends to both at once, which keeps
    /// that pairing intact.
    /// </summary>
    internal class MddPropertyBindingManager<T> : UserControlBase
    {
        private List<MddPropertyBindingElement<T>> m_PropertyElementsList;

        internal override int HelpId
        {
            get { return 160004; } //Control help ID
        }

        internal MddPropertyBindingManager(UserControlFactory factory)
            :
            base(factory)
        {
            if (m_PropertyElementsList == null)
            {
                m_PropertyElementsList = new List<MddPropertyBindingElement<T>>();
            }
        }

        protected override void StateChanged(object sender, StateEventArg e)
        {

            base.StateChanged(sender, e);
        }

        internal MddPropertyBindingManager()
        {
            if (m_PropertyElementsList == null)
            {
                m_PropertyElementsList = new List<MddPropertyBindingElement<T>>();
            }
        }

        /// <summary>
        /// add a new MDD binding property element
        /// </summary>
        /// <param name="a_VarID">ID to identify the element</param>
        /// <param name="a_MddVarName">string of mdd variable to identify</param>
        /// <param name="a_titleControl">title control of one element</param>
        /// <param name="a_editControl">edit control of one element</param> 
        internal void AddMddProperty(T a_VarID, string a_MddVarName, Control a_titleControl, Control a_editControl, bool a_cyclicRead = true)
        {
            int iArrCount = 0;
            // The element is appended before the binding is built, so if building the binding
            // throws, the list is one entry longer than the array and later lookups by index go
            // out of step.
            m_PropertyElementsList.Add(new MddPropertyBindingElement<T>(a_VarID, a_MddVarName));

            // Create PropertyBingMDD
            if (this.PropertyBindingsMDD != null)
            {
                iArrCount = this.PropertyBindingsMDD.Length;
            }
            else
            {
                iArrCount = 0;
            }
            // The array grows by one on each add, copying every existing binding. For n additions
            // this costs on the order of n squared copies, which is fine for a page's worth of
            // fields.
            PropertyBindingMDD[] arrPB = new PropertyBindingMDD[iArrCount + 1];

            // Copy old items
            if (this.PropertyBindingsMDD != null)
            {
                this.PropertyBindingsMDD.CopyTo(arrPB, 0);
            }

            if (a_titleControl != null)
            {
                // The accessible names are taken from the MDD variable name with a fixed suffix,
                // so two fields bound to the same variable get identical names.
                a_titleControl.AccessibleName = a_MddVarName + "_Label";
            }
            if (a_editControl != null)
            {
                a_editControl.AccessibleName = a_MddVarName + "_Input";
            }

            // Create new item
            arrPB[iArrCount] = PropertyBindingMDD.CreatePropertyBinding(
                                    a_cyclicRead,                                   //cyclic read
                                    this,                                           //Control
                                    getPropertyAdapter(a_MddVarName),               //PropertyAdapter
                                    a_titleControl,                                 //title control (just a legacy no more important)
                                    a_editControl,                                  //edit box
                                    -1                                              //bit index: the whole parameter
                                    );

            // Copy back
            this.PropertyBindingsMDD = new PropertyBindingMDD[iArrCount + 1];
            arrPB.CopyTo(this.PropertyBindingsMDD, 0);
        }

        /// <summary>
        /// add a new MDD binding property element
        /// </summary>
        /// <param name="a_VarID">ID to identify the element</param>
        /// <param name="a_PropertyBindingMDD">PropertyBindingMDD to identify the element</param>
        internal void AddMddProperty(T a_VarID, PropertyBindingMDD a_propertyBindingMDD)
        {
            int iArrCount = 0;
            // The element ID is keyed by the adapter's property name, so a_propertyBindingMDD and
            // its PropAdapt must not be null.
            m_PropertyElementsList.Add(new MddPropertyBindingElement<T>(a_VarID, a_propertyBindingMDD.PropAdapt.PropertyName));

            // Create PropertyBingMDD
            if (this.PropertyBindingsMDD != null)
            {
                iArrCount = this.PropertyBindingsMDD.Length;
            }
            else
            {
                iArrCount = 0;
            }
            PropertyBindingMDD[] arrPB = new PropertyBindingMDD[iArrCount + 1];

            // Copy old items
            if (this.PropertyBindingsMDD != null)
            {
                this.PropertyBindingsMDD.CopyTo(arrPB, 0);
            }

            // Create new item
            arrPB[iArrCount] = PropertyBindingMDD.CreatePropertyBinding(
                                    a_propertyBindingMDD.CyclicRead,                //cyclic read
                                    this,                                           //Control
                                    a_propertyBindingMDD.PropAdapt,                 //PropertyAdapter
                                    a_propertyBindingMDD.TitleControl,              //title control (just a legacy no more important)
                                    a_propertyBindingMDD.EditControl,               //edit box
                                    -1                                              //bit index: the whole parameter
                                    );

            // Copy back
            this.PropertyBindingsMDD = new PropertyBindingMDD[iArrCount + 1];
            arrPB.CopyTo(this.PropertyBindingsMDD, 0);
        }

        /// <summary>
        /// add a new MDD empty binding property element
        /// </summary>
        /// <param name="a_VarID">ID to identify the element</param>
        /// <param name="a_MddVarName">string of mdd variable to identify</param>
        internal ref PropertyBindingMDD AddEmptyMddProperty(T a_VarID, string a_MddVarName)
        {
            int iArrCount = 0;

            // Add element
            m_PropertyElementsList.Add(new MddPropertyBindingElement<T>(a_VarID, a_MddVarName));

            // Create PropertyBingMDD
            if (this.PropertyBindingsMDD != null)
            {
                iArrCount = this.PropertyBindingsMDD.Length;
            }
            else
            {
                iArrCount = 0;
            }
            PropertyBindingMDD[] arrPB = new PropertyBindingMDD[iArrCount + 1];

            // Copy old items+
            if (this.PropertyBindingsMDD != null)
            {
                this.PropertyBindingsMDD.CopyTo(arrPB, 0);
            }
            // The slot is left null so the caller can fill it through the returned reference.
            // Until then, GetMddProperty for this ID returns null.
            arrPB[iArrCount] = null; // New item

            // Get new item
            this.PropertyBindingsMDD = new PropertyBindingMDD[iArrCount + 1];
            arrPB.CopyTo(this.PropertyBindingsMDD, 0);

            // The reference points into the array that was current at return time. A later add
            // replaces PropertyBindingsMDD with a new array, so writing through an old reference
            // then no longer reaches the stored binding.
            return ref PropertyBindingsMDD[iArrCount];
        }

        /// <summary>
        /// Returns a PropertyBindingMDD for a specified element
        /// </summary>
        /// <param name="a_VarID">ID of the element</param>
        /// <returns>PropertyBindingMDD</returns>
        internal PropertyBindingMDD GetMddProperty(T a_VarID)
        {
            PropertyBindingMDD ReturnProperty = null;
            if (this.PropertyBindingsMDD != null)
            {
                for (int i = 0; i < m_PropertyElementsList.Count; i++)
                {
                    // IDs are compared by their ToString text, so distinct values with the same
                    // text count as equal. The loop does not stop at the first hit, so with
                    // duplicate IDs the last match wins.
                    if (m_PropertyElementsList[i].PropertyID.ToString() == a_VarID.ToString())
                    {
                        // Guards against the list being longer than the array, for example after a
                        // failed add.
                        if (i < this.PropertyBindingsMDD.Length)
                        {
                            ReturnProperty = this.PropertyBindingsMDD[i];
                        }
                    }
                }
            }
            return ReturnProperty;
        }

        /// <summary>
        /// Provides the property adapter linked to a specified element
        /// </summary>
        /// <param name="a_VarID">ID of the element</param>
        /// <returns>Property Adapter of the element</returns>
        internal IPropertyAdapter GetMddPropertyAdapter(T a_VarID)
        {
            // Null when the ID is unknown or its slot is still empty (GetMddProperty returns
            // null), e.g. before Initialize ran with parameters.
            return GetMddProperty(a_VarID)?.PropAdapt;
        }

    }
}
