/*
 * Serializable holder for a view's session state: active flag, view state and current object, all
 * set through the snapshot interface.
 */
using System;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.EditorViews.Session
{
    [Serializable]
    internal class LayoutSessionSnapshot : IViewSessionSnapshot
    {
        bool IViewSessionSnapshot.IsActive { get; set; }

        object IViewSessionSnapshot.ViewState { get; set; }

        object IViewSessionSnapshot.CurrentObject { get; set; }
    }
}
