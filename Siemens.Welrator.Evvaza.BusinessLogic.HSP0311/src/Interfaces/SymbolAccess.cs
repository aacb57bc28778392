using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.HwConfiguration.Diagnostic.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Online;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces
{
    /// <summary>
    /// Reads drive parameters from the device: once (sync/async) or cyclically until ended.
    /// </summary>
    interface ISymbolReader
    {
        OnlineAccessResult ReadAsync(Symbol symbol);
        OnlineAccessResult ReadAsync(IList<Symbol> symbols);
        OnlineAccessResult ReadSync(Symbol symbol);
        OnlineAccessResult ReadSync(IList<Symbol> symbols);
        OnlineAccessResult ReadCyclic(Symbol symbol, uint pollTime);
        OnlineAccessResult ReadCyclic(IList<Symbol> symbols, uint pollTime);
        OnlineAccessResult ReadCyclic(IPropertyAdapter symbol, uint pollTime);
        OnlineAccessResult ReadCyclic(IList<IPropertyAdapter> symbols, uint pollTime);
        OnlineAccessResult EndReadCyclic(Symbol symbol);
        OnlineAccessResult EndReadCyclic(IList<Symbol> symbols);
        OnlineAccessResult EndReadCyclic(IPropertyAdapter symbol);
        OnlineAccessResult EndReadCyclic(IList<IPropertyAdapter> symbols);
        OnlineAccessResult EndAllReadCyclic();

        /// <summary>Raised when the online connection of a read breaks off.</summary>
        event EventHandler ConnectionAbortedHander;
    }

    /// <summary>
    /// Writes drive parameters to the device: once (sync/async) or cyclically until ended.
    /// </summary>
    interface ISymbolWriter
    {
        OnlineAccessResult WriteSync(IPropertyAdapter symbol);
        OnlineAccessResult WriteSync(IList<IPropertyAdapter> symbols);
        OnlineAccessResult WriteSync(Symbol symbol);
        OnlineAccessResult WriteSync(IList<Symbol> symbols);
        OnlineAccessResult WriteAsync(Symbol symbol);
        OnlineAccessResult WriteAsync(IList<Symbol> symbols);
        OnlineAccessResult WriteCyclic(Symbol symbol, uint pollTime);
        OnlineAccessResult WriteCyclic(IList<Symbol> symbols, uint pollTime);
        OnlineAccessResult EndWriteCyclic(Symbol symbol);
        OnlineAccessResult EndWriteCyclic(IList<Symbol> symbols);
        OnlineAccessResult EndAllWriteCyclic();

        /// <summary>Raised when the online connection of a write breaks off.</summary>
        event EventHandler ConnectionAbortedHander;
    }

    /// <summary>
    /// Runs named drive commands (Online.Commands) and tells the online state of the device.
    /// </summary>
    interface IDriveCommand
    {
        void Execute(IList<string> commandList, EventHandler<CommandEventArg> callbackHandler);
        void Execute(IList<string> commandList, EventHandler<CommandEventArg> callbackHandler, List<int> accessResultFilter);
        void Execute(string command, EventHandler<CommandEventArg> callbackHandler);
        void Execute(string command, EventHandler<CommandEventArg> callbackHandler, List<int> accessResultFilter);
        void OnPostEditorSupportDiagnosticEditorState(UInt32 editorStateId, String editorId);
        bool OnlineNotificationState { get; }
    }
}
