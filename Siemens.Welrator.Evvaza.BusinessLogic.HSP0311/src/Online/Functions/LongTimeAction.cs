using System;
using System.Threading;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.ProgressService;
using Siemens.Automation.DomainServices;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online.Functions
{
    /// <summary>
    /// A drive function started by writing a command value to a parameter of the servo drive
    /// object. Where the drive sets the parameter back to 0 when it has done the work (save,
    /// factory reset, calculation, safety commands), the action reads it until it does, showing a
    /// progress unless it is hidden. ActionFinished tells the result: SUCCESS, ERROR (the write or
    /// a read was refused; the access result tells why) or FAILED (the drive did not finish in time).
    /// </summary>
    internal abstract class LongTimeAction
    {
        /// <summary>Time between two reads of the command parameter, in ms.</summary>
        protected const int PollTime = 500;

        protected ISymbolReader m_Reader;
        protected ISymbolWriter m_Writer;
        protected IWorkingContext m_WorkingContext;
        protected ISymbols m_Symbols;
        protected string m_Caption;
        protected string m_CoreText;

        internal LongTimeAction(ISymbolReader reader, ISymbolWriter writer, IWorkingContext workingContext, ISymbols symbols, string caption, string coreText)
        {
            m_Reader = reader;
            m_Writer = writer;
            m_WorkingContext = workingContext;
            m_Symbols = symbols;
            m_Caption = caption;
            m_CoreText = coreText;
        }

        /// <summary>Runs without a progress display.</summary>
        internal bool Hidden { get; set; }

        /// <summary>Raised once when the action has ended.</summary>
        internal event EventHandler<CommandEventArg> ActionFinished;

        /// <summary>The command parameter of the servo drive object.</summary>
        protected abstract ushort ParameterNumber { get; }

        /// <summary>The value written to start the function.</summary>
        protected abstract object CommandValue { get; }

        /// <summary>True where the drive sets the parameter back to 0 when the function is done.</summary>
        protected virtual bool WaitForReset { get { return false; } }

        /// <summary>Longest wait for the drive to finish, in ms.</summary>
        protected virtual int Timeout { get { return 60000; } }

        /// <summary>Writes the command value, then waits for the drive where it reports the end.</summary>
        internal void Execute()
        {
            SymbolDescription description = m_Symbols.GetSymbolDescriptions()[DOType.DOSERVO][ParameterNumber];
            Symbol symbol = new Symbol(null, true, description, (ushort)DOType.DOSERVO, 0, 1);
            symbol.CurrentValue = Symbol.ConvertTo(symbol.DataType, CommandValue);
            if (!Done(m_Writer.WriteSync(symbol)))
            {
                Finish(CmdStatus.ERROR, symbol);
                return;
            }
            if (!WaitForReset)
            {
                Finish(CmdStatus.SUCCESS, symbol);
                return;
            }

            IProgress progress = null;
            if (!Hidden)
            {
                IProgressService progressService = ProgressServiceAccess.GetFromWorkingContext(m_WorkingContext);
                if (progressService != null)
                    progress = progressService.BeginProgress(new BeginProgressParameters
                    {
                        Cancelable = false,
                        Caption = m_Caption,
                        Text = m_CoreText,
                        Steps = Timeout / PollTime,
                        ProgressType = ProgressType.HighAmountOfData
                    });
            }
            try
            {
                for (int step = 0; step * PollTime < Timeout; step++)
                {
                    if (!Done(m_Reader.ReadSync(symbol)))
                    {
                        Finish(CmdStatus.ERROR, symbol);
                        return;
                    }
                    if (symbol.CurrentValue != null && Convert.ToInt64(symbol.CurrentValue) == 0)
                    {
                        Finish(CmdStatus.SUCCESS, symbol);
                        return;
                    }
                    if (progress != null)
                        progress.Update(new UpdateParameters { Step = step, Text = m_CoreText });
                    Thread.Sleep(PollTime);
                }
                Finish(CmdStatus.FAILED, symbol);
            }
            finally
            {
                if (progress != null)
                    progress.Dispose();
            }
        }

        /// <summary>An access is done when it has a result that says so; without an online access there is none.</summary>
        private static bool Done(OnlineAccessResult result)
        {
            return result != null && result.ResultCode == OnlineErrorState.Done;
        }

        private void Finish(CmdStatus status, Symbol symbol)
        {
            ActionFinished?.Invoke(this, new CommandEventArg(status, symbol));
        }
    }
}
