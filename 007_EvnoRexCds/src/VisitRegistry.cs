/*
 * Finds visits by visit id, account number, patient with a date range, or demographic details. The
 * lookups match ExamRegistry's, but this interface is public and sits in the root namespace.
 */
using System;

namespace EvnoRex.Cds
{
	public interface VisitRegistry
	{
		Visit GetVisit(string visitId);
		Visit[] GetVisitByAccountNumber(string accountNumber);
		Visit[] GetVisit(string patientId, DateTime? fromDate, DateTime? toDate);
		Visit[] LookupVisit(string location, string firstName, string lastName, Sex? sex, string dateOfBirth, DateTime? fromDate, DateTime? toDate, string systemId);

	}
}
