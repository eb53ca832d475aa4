namespace EvnoRex.Cds
{
	/// <summary>
	/// The OperatingMode attribute describes whether the system is started in the HIM or Order configuration.
	/// </summary>
	public enum OperatingMode
	{
		/// <summary>
		/// HIM is the first member, so an uninitialised OperatingMode value reads as HIM.
		/// </summary>
		HIM,
		Order
	}
}
