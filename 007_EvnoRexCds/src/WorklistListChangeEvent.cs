using System;

namespace EvnoRex.Cds
{
	/// <summary>
	/// Delegate to support notifications that the list of worklists has changed.
	/// </summary>
	public delegate void WorklistListChangeEvent();
}
