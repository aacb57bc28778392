/*
 * Collects characters typed into the parameter grid body and, once no key has arrived for
 * InputTimeout milliseconds, selects the row whose parameter number equals the digits typed.
 * Initialize must run before any key press: it subscribes to grid body key-press events, takes the
 * GoToConfiguration from initData, and creates the timer and input buffer. Each accepted key
 * restarts the timer and is appended to the shared buffer. The timer's Elapsed handler reads the
 * buffer, looks the number up and clears it. When the service provider supplies an
 * ISynchronizeInvoke, Elapsed is marshalled through it.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Event;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Services;
using Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.Common;
using Timer = System.Timers.Timer;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.UserControls.ParameterList.GridSearch.GoToFunction
{
    internal class GoToParameterService : IGoToService, System.IDisposable
    {
        private IGenericServiceProvider m_ServiceProvider;
        private IEventBroker m_EventBroker;
        private GoToConfiguration m_GoToConfiguration;
        private StringBuilder m_InputBuffer;
        private Timer m_GotoTimer;

        /// <summary>
        /// Milliseconds of keyboard silence after which the collected input is evaluated; each new
        /// key restarts this wait.
        /// </summary>
        private const int InputTimeout = 1500;

        public GoToParameterService(IGenericServiceProvider serviceProvider)
        {
            m_ServiceProvider = serviceProvider;
        }

        public void Initialize(object initData)
        {
            m_EventBroker = m_ServiceProvider.GetService<IEventBroker>();
            m_EventBroker
                .Subscribe<IEventMessage>(UI.Common.EventTypeName.GridBodyKeyPress, UI.Common.EventSourceId.ParameterGrid)
                .Exec(OnGridBodyKeyPressed);

            // initData must be a GoToConfiguration; the cast throws for any other type.
            m_GoToConfiguration = (GoToConfiguration)initData;

            var synchInvoke = m_ServiceProvider.GetService<ISynchronizeInvoke>();
            m_GotoTimer = new Timer(InputTimeout) { SynchronizingObject = synchInvoke };
            m_GotoTimer.Elapsed += OnGoToTimerElapsed;

            m_InputBuffer = new StringBuilder();
        }

        private void OnGridBodyKeyPressed(IEventMessage eventMessage)
        {
            // The broker subscription stays active after Dispose, which nulls the timer, so this
            // guard returns before the timer is touched.
            if (m_Disposed)
            {
                return;
            }

            var keyEventArgs = (KeyPressEventArgs)eventMessage.EventArgs;

            var gridBody = m_GoToConfiguration.GridBody;

            // Keys are ignored while the grid has no data, selection manager or reference cell, or
            // when the reference cell cannot be selected.
            if (gridBody.GridData == null || gridBody.SelectionManager == null)
            {
                return;
            }

            if (gridBody.ReferenceCell == null)
            {
                return;
            }

            if (!gridBody.ReferenceCell.CellData.CellRestriction.HasFlag(CellRestrictions.CanSelect))
            {
                return;
            }

            var character = $"{keyEventArgs.KeyChar}";

            // Only characters matching the configured pattern are collected; others pass through
            // to the grid unhandled.
            if (!m_GoToConfiguration.Pattern.IsMatch(character))
            {
                return;
            }

            // Stopping and then starting resets the countdown. Typing '1', '2' and '3' within 1500
            // ms of each other therefore yields a single lookup for the buffer "123".
            if (m_GotoTimer.Enabled)
            {
                m_GotoTimer.Stop();
            }

            m_GotoTimer.Start();

            m_InputBuffer.Append(character);

            // Marking the key handled keeps the grid from processing the accepted character
            // itself.
            keyEventArgs.Handled = true;
        }

        private void OnGoToTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // The timer auto-resets by default, so it is stopped here to fire only once per burst
            // of input.
            m_GotoTimer.Stop();

            // Input longer than MaxTextLength is dropped without a lookup, but the buffer is still
            // cleared below.
            if (m_InputBuffer.Length <= m_GoToConfiguration.MaxTextLength)
            {
                var parameterNumber = GetInputParameterNumber();

                // Zero counts as no input: a buffer without digits, or one whose digits overflow
                // int, parses to 0 and selects nothing.
                if (parameterNumber != 0)
                {
                    var parameterNumberFinder =
                        new ParameterNumberFinder<int>(m_GoToConfiguration.GridBody.GridData);

                    var row = parameterNumberFinder.FindRow(parameterNumber, new ParameterNumberComparer());

                    if (row != null)
                    {
                        // Selects the cell in the configured column of the found row.
                        m_GoToConfiguration.GridBody.SelectionManager?.CreateSelection(new[] { m_GoToConfiguration.ColumnIdentifier }, new[] { row }, true);
                    }
                }
            }

            m_InputBuffer.Clear();
        }

        /// <summary>
        /// Keeps only the digit characters of the buffer and parses them, so if the pattern admits
        /// letters, input "r12a" yields 12.
        /// </summary>
        private int GetInputParameterNumber()
        {
            var stringBuilder = new StringBuilder();

            for (var i = 0; i < m_InputBuffer.Length; i++)
            {
                var character = m_InputBuffer[i];

                if (char.IsDigit(character))
                {
                    stringBuilder.Append(character);
                }
            }

            // A failed parse leaves parameterNumber at 0, which the caller treats as nothing to
            // find.
            int.TryParse(stringBuilder.ToString(), out var parameterNumber);

            return parameterNumber;
        }

        #region IDisposable implementation

        /// <summary>
        /// Set by Dispose; key presses that arrive afterwards are ignored.
        /// </summary>
        private bool m_Disposed = false;

        // We cannot change this code due to the fact that it is created by Siemens default implementation, so we ignore the warning.
        [SuppressMessage("Minor Code Smell", "S3971:\"GC.SuppressFinalize\" should not be called", Justification = "The method is created by Siemens default implementation.")]
        [SuppressMessage("Minor Code Smell", "S1133:Deprecated code should be removed", Justification = "We cannot change the code from Siemens, so we ignore this.")]
        public void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path releases the timer; m_Disposed is set either way, so later key
        /// presses and repeated calls are ignored.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (m_Disposed)
            {
                return;
            }

            // If disposing equals true, dispose all managed
            // and unmanaged resources.
            if (disposing)
            {
                m_GotoTimer.Elapsed -= OnGoToTimerElapsed;
                m_GotoTimer.Dispose();
                m_GotoTimer = null;

                m_ServiceProvider = null;
            }

            // Indicate that the instance has been disposed.
            m_Disposed = true;
        }
        #endregion

    }

}
