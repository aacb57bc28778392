using Siemens.Automation.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Common
{
    /// <summary>
    /// DlcBase class
    /// </summary>
    internal class DlcBase : IDlc
    {
        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        /// <value>The name of the class.</value>
        public string ClassName => GetType().FullName;

        /// <summary>
        /// Gets the working context.
        /// </summary>
        /// <value>The working context.</value>
        public IWorkingContext WorkingContext { get; private set; }

        /// <summary>
        /// Gets if it is possible to unload the DLC.
        /// </summary>
        /// <value>The can unload.</value>
        public PreDetachResults CanUnload { get; }

        /// <summary>
        /// Attaches the specified working context.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        /// <returns><c>true</c> if attached successfully; <c>false</c> otherwise.</returns>
        public bool Attach(IWorkingContext workingContext)
        {
            // Attach always reports success and does no validation of the context.
            WorkingContext = workingContext;
            return true;
        }

        /// <summary>
        /// Post attach.
        /// </summary>
        public virtual void PostAttach()
        {
            // Nothing to do
        }

        /// <summary>
        /// Pre detach.
        /// </summary>
        public virtual void PreDetach()
        {
            // Nothing to do
        }

        /// <summary>
        /// Called when [un load].
        /// </summary>
        public virtual void Detach()
        {
            // Nothing to do
        }

        /// <summary>
        /// Clones the specified working context.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        /// <returns>IDlc clone.</returns>
        public IDlc Clone(IWorkingContext workingContext)
        {
            // Cloning is not supported; callers receive null instead of a copy.
            return null;
        }
    }
}
