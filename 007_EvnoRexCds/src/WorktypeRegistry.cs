/*
 * Returns the available worktypes as an array of strings.
 */
namespace EvnoRex.Cds
{
	public interface WorktypeRegistry
	{
		string[] ListAvailableWorktypes();
	}
}
