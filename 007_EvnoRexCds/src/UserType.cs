/*
 * Classifies a user as one of three roles; the default value is Resident because it comes first.
 */
namespace EvnoRex.Cds
{
	public enum UserType
	{
		Resident,
		Attending,
		Fellow
	}
}
