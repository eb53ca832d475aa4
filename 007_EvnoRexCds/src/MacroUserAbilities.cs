/*
 * Macro permissions numbered 0 to 3 in sequence rather than as bit flags, so GetAbilities returns
 * a user's abilities as an array.
 */
namespace EvnoRex.Cds
{
	public enum MacroUserAbilities
	{
		CreatePrivateMacros=0,
		CreateGlobalMacros=1,
		UsePrivateMacros=2,
		UseGlobalMacros=3
	}
}
