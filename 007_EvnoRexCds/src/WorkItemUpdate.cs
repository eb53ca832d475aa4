namespace EvnoRex.Cds
{
	/// <summary>
	/// A delegate type for notifications of workitem changes
	/// </summary>
	public delegate void WorkItemUpdate(WorkItem item);

}
