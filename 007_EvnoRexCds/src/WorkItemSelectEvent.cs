namespace EvnoRex.Cds
{
	/// <summary>
	/// A delegate type for workitem selection events
	/// </summary>
	public delegate void WorkItemSelectEvent(WorkItem[] items);
}
