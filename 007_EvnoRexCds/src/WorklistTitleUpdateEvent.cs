namespace EvnoRex.Cds
{
	/// <summary>
	/// The event structure that allows integrators to update the worklist window caption.
	/// </summary>
	public delegate void WorklistTitleUpdateEvent(string title);

}
