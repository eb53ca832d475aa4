/*
 * Resolves a type name given as a string to a runtime Type.
 */
using System;

namespace EvnoRex.Cds
{
	public interface WorkflowInformation
	{
		Type GetType(string typename);
	}
}
