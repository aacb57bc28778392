/*
 * Adapts an AdditionalAttributes object to IAdditionalAttributeVariant, exposing its access level
 * converted by name into the UI-side AccessLevel enum and cached once converted.
 */
using System;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.DomainAdapters
{
    internal class AdditionalAttributeVariant : IAdditionalAttributeVariant
    {
        private readonly AdditionalAttributes m_AdditionalAttributes;
        private AccessLevel m_AccessLevel = AccessLevel.None;

        public AdditionalAttributeVariant(AdditionalAttributes additionalAttributes)
        {
            m_AdditionalAttributes = additionalAttributes;
        }

        public AccessLevel AccessLevel
        {
            get
            {
                // None doubles as the "not yet converted" marker, so a source level whose name
                // maps to None is reparsed on every read; a failed TryParse sets the field to the
                // enum's default value.
                if (m_AccessLevel == AccessLevel.None)
                {
                    Enum.TryParse<AccessLevel>(m_AdditionalAttributes.AccessLevel.ToString(), out m_AccessLevel);
                }
                return m_AccessLevel;
            }
        }
    }
}
