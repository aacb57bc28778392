/*
 * Wraps an ICoreAttributes object and forwards reads and writes of its name, subtype and parent
 * straight to it, holding no state of its own.
 */
using Siemens.Automation.ObjectFrame;
using System;

namespace Siemens.Welrator.Evvaza.V90.TiaAdapterService.PE.AttributeSet
{
    internal class CoreAttributesService : TiaServiceBase, ICoreAttributesService
    {
        #region Member Variable

        private ICoreAttributes m_CoreAttributes;

        #endregion

        #region C'tor

        /// <summary>
        /// Reached through AttributeSetServiceFactory with the attribute set found by
        /// CoreObjectService.GetAttributeSet; null is rejected so the forwarding members always
        /// have an object to call.
        /// </summary>
        internal CoreAttributesService(ICoreAttributes coreAttributes)
        {
            if (coreAttributes == null)
                throw new ArgumentNullException(nameof(coreAttributes));
            m_CoreAttributes = coreAttributes;
        }

        #endregion

        #region TIA_Element_Properties

        string ICoreAttributesService.Name
        {
            get => m_CoreAttributes.Name;
            set => m_CoreAttributes.Name = value;
        }

        string ICoreAttributesService.Subtype
        {
            get => m_CoreAttributes.Subtype;
            set => m_CoreAttributes.Subtype = value;
        }

        #endregion

        #region Interface Implementation

        /// <summary>
        /// Implemented publicly, unlike Name and Subtype, so it is also reachable on the class
        /// itself.
        /// </summary>
        public ICoreObject Parent
        {
            get => this.m_CoreAttributes.Parent;
            set => this.m_CoreAttributes.Parent = value;
        }

        #endregion
    }
}
