/*
 * Combines several ComparisonCtl states into one summary: the state with the smallest underlying
 * enum value. The search starts from identical, so an empty list yields identical. Each control's
 * EventHandler triggers a recomputation, and the handler passed in is raised only when the summary
 * changes, never for the initial value.
 */
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.GALDAVIA.UserControls.Comparison
{
	internal class ComparisonSummaryState
	{
		private CompareState m_state;

		internal CompareState CompareState { get { return this.m_state; } }

		private List<ComparisonCtl> m_ComparisonControls;

		private EventHandler<EventArgs> m_EventHandler;

		internal ComparisonSummaryState(List<ComparisonCtl> CompareStateList, EventHandler<EventArgs> h)
		{
			m_EventHandler = h;

			m_ComparisonControls = CompareStateList;

			CompareState r = CompareState.identical;
			
			//register events 
			foreach (ComparisonCtl cmp in m_ComparisonControls)
			{
				cmp.EventHandler += this.OnOffValueChanged;
				r = (((int)r) > ((int)cmp.CompareState))? cmp.CompareState : r;
			}
			this.m_state = r;
		}

		private void OnOffValueChanged (object sender, EventArgs e)
		{
			CompareState r = CompareState.identical;
			
			foreach (ComparisonCtl cmp in m_ComparisonControls)
			{
				r = (((int)r) > ((int)cmp.CompareState))? cmp.CompareState : r;
			}
			// ComparisonCtl notifies on every assignment, so this comparison filters out repeats.
			if(this.m_state != r)
			{
				this.m_state = r;
				if(m_EventHandler != null)
				{
					m_EventHandler.Invoke(this, new EventArgs());
				}
			}
			
		}

		internal EventHandler<EventArgs> EventHandler { get { return this.m_EventHandler; } set { this.m_EventHandler = value; } }
	}
}
