namespace EvnoRex.Cds
{
	/// <summary>
	/// The event structure for cds host events to shut down the system
	/// </summary>
	public delegate void ShutdownApplicationEvent();
}
