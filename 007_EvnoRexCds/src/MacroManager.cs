/*
 * Lists macros for a work item and user, loads a macro in place through a ref parameter, and saves
 * or deletes macros.
 */
namespace EvnoRex.Cds
{
	public interface MacroManager
	{
		MacroIterator ListMacros(WorkItem workItem, User user);
		void LoadMacro(ref Macro macro);
		void SaveMacro(Macro macro);
		void DeleteMacro(Macro macro);
		MacroUserAbilities[] GetAbilities(User user);
	}
}
