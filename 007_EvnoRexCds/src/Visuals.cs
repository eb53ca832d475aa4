using System.Collections.Generic;
using System.Drawing;

namespace EvnoRex.Cds
{
	/// <summary>
	/// Interface for requesting visual queues from the system
	/// </summary>
	public interface Visuals
	{
		/// <summary>
		/// The image to show for the splash screen
		/// </summary>
		Image SplashScreenImage {
			get;
		}

		/// <summary>
		/// The title of the worklist window
		/// </summary>
		string WorklistWindowTitle {
			get;
			// Writable so integrators can set the worklist title directly as well as through
			// WorklistTitleUpdateEvent.
			set;
		}

		/// <summary>
		/// The title to use for the editor window
		/// </summary>
		string EditorWindowTitle {
			get;
			set;
		}

		/// <summary>
		/// The title to use for the mini window
		/// </summary>
		string MiniWindowTitle {
			get;
			set;
		}

		/// <summary>
		/// The initial title to set for the splash window
		/// </summary>
		string SplashWindowTitle {
			get;
		}

		/// <summary>
		/// List of features that are disabled
		/// </summary>
		List<Features> DisabledFeatures {
			// Features in this list are switched off in the user interface; an empty list leaves
			// every feature enabled.
			get;
		}

		/// <summary>
		/// The custom ribbon to be used for the editor
		/// </summary>
		List<RibbonPanel> EditorRibbonPanels {
			// Ribbon panels for the editor window; WorklistRibbonPanels holds the panels for the
			// worklist window.
			get;
		}

		/// <summary>
		/// The custom ribbon to be used for the editor
		/// </summary>
		List<RibbonPanel> WorklistRibbonPanels {
			get;
		}

		/// <summary>
		/// Global update worklist title event
		/// </summary>
		event WorklistTitleUpdateEvent WorklistTitleUpdateEvent;

		/// <summary>
		/// Global update the editor title event
		/// </summary>
		event EditorTitleUpdateEvent EditorTitleUpdateEvent;

		/// <summary>
		/// Update the Mini dictate application
		/// </summary>
		event MiniTitleUpdateEvent MiniTitleUpdateEvent;
	}

	/// <summary>
	/// Actions on a work item; the two Prohibit members block a behaviour instead of naming an
	/// action to perform.
	/// </summary>
	public enum WorkItemAction
	{
		DictateAudio,
		ReadReport,
		UpdateReport,
		NoteEntry,
		DeleteReport,
		SendTo,
		SignReport,
		SuspendReport,
		/// <summary>
		/// Blocks the mini dictate window from being used for the item.
		/// </summary>
		ProhibitMiniDictateWindow,
		ProhibitLiveAudioUpload,
		/// <summary>
		/// Shows the playback controls for the item's audio.
		/// </summary>
		Controls
	}
}
