using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.Serialize
{
    /// <summary>
    /// This is the DLC for serializing the hardware configuration.
    /// </summary>
    public class PNDriverCustomDataSerializer : IDlc, IPrepareCompile, ICompile
    {
        #region Private Fields

        /// <summary>
        /// The working context where this clone lives.
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// Set by PreDetach; from then on CheckForDetach makes WorkingContext and ClassName throw.
        /// </summary>
        private bool m_PreDetachCalled;

        private bool m_DetachCalled;

        /// <summary>
        /// Holds all PNDriver first Gen serializers
        /// </summary>
        private readonly Dictionary<int, PNDriverCustomSerializeRequest> m_SerializeRequests;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor 
        /// </summary>
        private PNDriverCustomDataSerializer()
        {
            // Each compile run has its own request, keyed by the id passed to Init, Compile and
            // Dispose.
            m_SerializeRequests = new Dictionary<int, PNDriverCustomSerializeRequest>();
        }

        #endregion

        #region IDlc interface implementation

        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // Returning null means this DLC provides no clone for another working context.
            return null;
        }



        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // Every request is built from this context, so Attach rejects a missing one.
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }
            m_WorkingContext = workingContext;

            return true;
        }

        void IDlc.Detach()
        {
            // The flag stays set for the life of the object, so a later Attach still leaves
            // WorkingContext and ClassName throwing.
            m_DetachCalled = true;

            m_WorkingContext = null;
        }

        void IDlc.PreDetach()
        {
            m_PreDetachCalled = true;
        }

        void IDlc.PostAttach()
        {
            // nothing
        }

        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                // Throws ObjectDisposedException once PreDetach or Detach has run.
                CheckForDetach();

                return m_WorkingContext;
            }
        }

        string IDlc.ClassName
        {
            get
            {
                CheckForDetach();

                return GetType().Name;
            }
        }

        /// <summary>
        /// gets can unload
        /// </summary>
        PreDetachResults IDlc.CanUnload
        {
            // Unloading is always allowed, whatever compile requests are still registered.
            get { return PreDetachResults.OK; }
        }

        #endregion

        #region IPrepareCompile Members

        /** Implementations of IPrepareCompile interface methods. */

        /// <summary>
        /// Entry point of CompileRequest.PrepareCompile(), called on main thread of archieving, do initial preparation work for  serializing hardware config.
        /// </summary>
        /// <param name="compileType">The type of compile that has been initiated by the user.</param>
        /// <param name="command">Original command starting a build/rebuild/archive process.</param>
        /// <param name="feedbackContext">The feedback context to use, may not be null (param must not be null).</param>
        /// <param name="displayStrategy">The appropriate display strategy to use, indicates how messages are displayed in the output windows.</param>
        /// <param name="parentMessageCell">Message cell under which messages shall be created.</param>
        /// <param name="compileGlobalData">Global data for compilation, may not be null (param must not be null).</param>
        /// <param name="domainServiceProcessState">For cancellation status, may not be null (param must not be null).</param>
        /// <returns>result of prepared compile</returns>
        CompileReturnValue IPrepareCompile.PrepareCompile(string compileType, ICommand command, IFeedbackContext feedbackContext,
                                    DisplayStrategy displayStrategy, IMessageCell parentMessageCell, IDomainServiceProcessState domainServiceProcessState, ICompileGlobalData compileGlobalData)
        {
            // This request is used only for preparation and is not kept; the requests that compile
            // are created in Init.
            PNDriverCustomSerializeRequest request = new PNDriverCustomSerializeRequest(m_WorkingContext);
            return request.PrepareCompile(command, feedbackContext, displayStrategy, parentMessageCell, domainServiceProcessState, compileGlobalData);
        }

        #endregion

        #region ICompile Members
        /** Implementations of ICompile interface methods. */

        void ICompile.Init(int id,
                           ICommand command, IMessagePathFactory messagePathFactory,
                           IDomainServiceProcessState domainServiceProcessState,
                           ICompileData compileData,
                           ICompileCommonData compileCommonData)
        {
            // Init is where the request for this id is created and set up; Compile will fail for
            // any id that Init never registered.
            PNDriverCustomSerializeRequest request = new PNDriverCustomSerializeRequest(m_WorkingContext);
            request.Init(command, messagePathFactory, domainServiceProcessState, compileData, compileCommonData);

            // register the request
            m_SerializeRequests.Add(id, request);
        }

        /// <summary>
        /// No size estimate is offered, so the caller gets no progress total from here.
        /// </summary>
        bool ICompile.CanCalculateTotalCompileSize(int id)
        {
            return false;
        }

        long ICompile.CalculateTotalCompileSize(int id)
        {
            return 0;
        }

        CompileReturnValue ICompile.Compile(int id)
        {
            // Compile for an unknown or already disposed id fails without logging anything.
            if (!m_SerializeRequests.ContainsKey(id))
            {
                return CompileReturnValue.Failure;
            }

            CompileReturnValue rc = m_SerializeRequests[id].Compile();
            return rc;
        }

        void ICompile.Dispose(int id)
        {
            // Disposing an unknown id is ignored, so a repeated Dispose does nothing.
            if (m_SerializeRequests.ContainsKey(id))
            {
                m_SerializeRequests.Remove(id);
            }
        }

        private void CheckForDetach()
        {
            //If PreDetach or Detach called, dlc is about to get unloaded
            //clients shouldn't use dlc anymore
            if (m_DetachCalled || m_PreDetachCalled)
            {
                throw new System.ObjectDisposedException("PNDriverCustomDataSerializer", "PreDetach or Detach already called");
            }
        }
        #endregion
    }
}
