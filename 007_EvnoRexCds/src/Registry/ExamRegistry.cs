/*
 * Finds exams by exam id, accession number, visit, patient with a date range, or demographic
 * details; only the id lookup returns a single Exam, the rest return arrays. The interface has no
 * access modifier, so it is internal to its assembly.
 */
using System;

namespace EvnoRex.Cds.Registry
{
	interface ExamRegistry
	{
		Exam GetExam(string examId);
		Exam[] GetExamByAccession(string accessionNumber);
		Exam[] GetExamByVisit(string visitId);
		Exam[] GetExam(string patientId, DateTime? fromDate, DateTime? toDate);
		Exam[] LookupExam(string location, string firstName, string lastName, Sex? sex, string dateOfBirth, DateTime? fromDate, DateTime? toDate, string systemId);
	}
}
