namespace EvnoRex.Cds
{
	/// <summary>
	/// The event structure for worklist selection events see Worklists
	/// </summary>
	public delegate void WorklistSelectEvent(WorklistDescriptor descriptor);
}
