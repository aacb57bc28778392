using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using System;


namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SystemDiagnosis
{
    /// <summary>
    /// Because it takes some time to evaluate the sdal "online access cookie" the IOnlineAccessCookie interface is
    /// implemented by this container. It contains the attribute to be read (m_attributeBuilder) and a
    /// reference to an EventHandlerDelegate (attributeEventHandler).
    /// </summary>
    public class OnlineAccessCookie : IOnlineAccessCookie
    {
        /// <summary>
        /// Gets the attribute builder.
        /// </summary>
        /// <value>The attribute builder.</value>
        public AttributeBuilderBase AttributeBuilder
        {
            // The builder that both starting and ending a cookie-based read are routed to.
            get
            {
                return m_AttributeBuilder;
            }
        }

        /// <summary>
        /// Gets an observer which wants to be informed if the attribute value has been changed.
        /// </summary>
        /// <value>The attribute event handler.</value>
        public System.EventHandler<AcfOnlineAccessEventArgsBase> AttributeEventHandler
        {
            // The client handler that is registered with the builder as an observer when the
            // cookie is issued.
            get
            {
                return m_AttributeEventHandler;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineAccessCookie"/> class.
        /// </summary>
        /// <param name="attributeBuilder">The attribute builder.</param>
        /// <param name="AttributeEventHandler">The attribute event handler.</param>
        public OnlineAccessCookie(AttributeBuilderBase attributeBuilder, EventHandler<AcfOnlineAccessEventArgsBase> AttributeEventHandler)
        {
            // Both references are stored as given, with no null check; a null builder fails only
            // later, when the extension starts or ends a read through this cookie.
            m_AttributeBuilder = attributeBuilder;
            m_AttributeEventHandler = AttributeEventHandler;
        }

        AttributeBuilderBase                m_AttributeBuilder;
        System.EventHandler<AcfOnlineAccessEventArgsBase> m_AttributeEventHandler;
    }
}
