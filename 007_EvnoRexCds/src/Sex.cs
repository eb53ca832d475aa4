/*
 * The type of the nullable sex filter in the exam and visit lookups.
 */
namespace EvnoRex.Cds
{
	public enum Sex
	{
		UNKNOWN,
		MALE,
		FEMALE
	}
}
