using System;

namespace EvnoRex.Cds
{
	/// <summary>
	/// Delegate to support notifications of events for Worklists.
	/// </summary>
	public delegate void WorklistUpdateEvent();
}
