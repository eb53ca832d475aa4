using System;

namespace EvnoRex.Cds
{
	/// <summary>
	/// An interface to support creating and saving reports.  You should discover this object by polling the WorkflowInformation object.
	/// </summary>
	public interface Reporting
	{
		/// <summary>
		/// Tell the system to open the "global" search criteria window
		/// </summary>
		void SearchReport();

		/// <summary>
		/// Tell the system to open a new blank editor
		/// </summary>
		void CreateReport();

		/// <summary>
		/// Send a notification about an error shown to the user.
		/// </summary>
		void ErrorNotification(string accession, string message, Exception ex);

		/// <summary>
		/// Tell the system to open a report against a specific saved workitem.
		/// </summary>
		/// <param name="item">The saved workitem</param>
		void OpenReport(WorkItem item);

		/// <summary>
		/// Save the current report using the supplied workitem.
		/// </summary>
		/// <param name="item">The workitem data to use</param>
		void SaveReport(WorkItem item, SaveCause cause);

		/// <summary>
		/// Suspend the report (save the report and audio data and set the status appropriately)
		/// </summary>
		/// <param name="item">The workitem metadata to use</param>
		void SuspendReport(WorkItem item);

		/// <summary>
		/// Send the report supplied to the transcription services
		/// </summary>
		/// <param name="item">The workitem with the data audio data to use</param>
		void BatchTranscribeReport(WorkItem item);

		/// <summary>
		/// Save the report to the EMR but do not finalize.
		/// </summary>
		void SignReport(WorkItem item);

		/// <summary>
		/// Send the report to another user
		/// </summary>
		/// <param name="item">The report data to send</param>
		/// <param name="recipient">The target recipient</param>
		void SendReport(WorkItem item, string recipient);

		/// <summary>
		/// Cancel the report if the user is not available
		/// </summary>
		void CancelWaitingForDraft(WorkItem item);

		/// <summary>
		/// Cancel the report without saving any data
		/// </summary>
		void CancelReport(WorkItem item);

		/// <summary>
		/// Delete a saved report
		/// </summary>
		void DeleteReport(WorkItem item);

		/// <summary>
		/// Print the report without saving
		/// </summary>
		void PrintReport(WorkItem item);
	}

	/// <summary>
	/// The reason a save happened, passed to SaveReport so implementations can tell user, system
	/// and recording saves apart.
	/// </summary>
	public enum SaveCause
	{
		UserInitiated,
		SystemInitiated,
		RecordingInitiated,
		/// <summary>
		/// EOL is used as it stands; its meaning is not shown here.
		/// </summary>
		EOL,
		/// <summary>
		/// ReceivedDraft marks a save that follows receiving a draft.
		/// </summary>
		ReceivedDraft,
		/// <summary>
		/// Release marks the save made as the job is left (sent, suspended, signed, submitted or closed).
		/// </summary>
		Release,
		/// <summary>
		/// Finalize marks a save that finalizes the report.
		/// </summary>
		Finalize,
	}
}
