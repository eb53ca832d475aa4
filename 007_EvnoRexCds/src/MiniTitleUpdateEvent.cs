namespace EvnoRex.Cds
{
	/// <summary>
	/// The event structure for minidictate windows to update their title.
	/// </summary>
	public delegate void MiniTitleUpdateEvent(string title);
}
