/*
 * Routes PN driver messages to the feedback context under the "PNDriver" service id, using one
 * fixed display strategy. Log handles "CC_PROJECT_GENERATED" specially: its entry can open
 * Explorer at the path given as the first parameter. All other messages go under
 * ParentMessageCell, which callers can set first to group messages. LogEx logs under a
 * caller-given service id, and FindMessageCell searches a cell's children for a service and
 * message id.
 */
using System;
using System.Diagnostics;
using System.Resources;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.SystemData;

namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.Serialize
{
  internal class SystemDataFeedback : ISystemDataFeedback
  {
    private readonly IFeedbackContext m_FeedbackContext;
    private const string s_ServiceId = "PNDriver";
    private readonly DisplayStrategy m_DisplayStrategy;
    private IMessageCell m_ParentMessageCell;
    private readonly IDomainServiceProcessState m_DomainServiceProcessState;
    internal IDomainServiceProcessState DomainServiceProcessState
    {
      get { return m_DomainServiceProcessState; }
    }

    /// <summary>
    /// When set before Log, later non-project messages are nested under this cell.
    /// </summary>
    internal IMessageCell ParentMessageCell
    {
      get { return m_ParentMessageCell; }
      set { m_ParentMessageCell = value; }
    }
    internal SystemDataFeedback(IFeedbackContext feedbackContext, DisplayStrategy displayStrategy, IDomainServiceProcessState domainServiceProcessState)
    {
      m_FeedbackContext = feedbackContext;
      m_DisplayStrategy = displayStrategy;
      m_DomainServiceProcessState = domainServiceProcessState;
    }
    /// <summary>
    /// Returns the first child whose id compares equal to the given service and message id, or null
    /// when the parent or its children are null or nothing matches.
    /// </summary>
    public static IMessageCell FindMessageCell(IMessageCell parentMessageCell, string serviceId, string messageId)
    {
      if (null == parentMessageCell || null == parentMessageCell.ChildrenMessage)
        return null;
      foreach (IMessageCell child in parentMessageCell.ChildrenMessage)
      {
        if (0 == new FeedbackId(serviceId, messageId).CompareTo(child.Id))
        {
          return child;
        }
      }
      return null;
    }

    public IFeedbackContext FeedbackContext
    {
      get
      {
        return m_FeedbackContext;
      }
    }

    /// <summary>
    /// Does nothing when the object was built without a feedback context.
    /// </summary>
    public void Log(string messageId, params object[] parameters)
    {
      if (null != m_FeedbackContext)
      {
        if (messageId == "CC_PROJECT_GENERATED")
        {
          LocationNavigator xmlNav = new LocationNavigator(new LocationNavigator.GotoCallback(this.GoToPnDriverXml), null, "", "");
          m_FeedbackContext.Log(s_ServiceId, messageId, m_DisplayStrategy, new
          MessageCellParameters(xmlNav,
              "",  // identifies the language dilouge for this error
              false, // is counted in number errors of GTC
              parameters));
        }
        else
        {
          m_FeedbackContext.Log(s_ServiceId, messageId, m_DisplayStrategy, new
          MessageCellParameters(null,
              "",  // identifies the language dilouge for this error
              false, // is counted in number errors of GTC
              parameters), null, m_ParentMessageCell);
        }

      }
    }

    /// <summary>
    /// Takes the caller's service id and never attaches the message to ParentMessageCell.
    /// </summary>
    public void LogEx(string serviceId, string messageId, params object[] parameters)
    {
      if (m_FeedbackContext != null)
      {
        m_FeedbackContext.Log(serviceId, messageId, m_DisplayStrategy, new MessageCellParameters(null, "", false, parameters));
      }
    }

    private void GoToPnDriverXml(IWorkingContext wc, IMessageCell info, ICoreObject target, string targetName, string projectName)
    {
      // Treats the first dynamic parameter as a path; Explorer's /select switch opens its folder
      // with that item selected.
      Process.Start("explorer.exe", "/select," + ((object[])info.DynamicParameters)[0]?.ToString());
    }


  }

}
