namespace EvnoRexEditCtrl2Lib { 
	using System; 
	using System.Runtime.InteropServices; 

	/// <summary>
	/// The editor's source (event) interface. The event provider looks up its connection point by
	/// this GUID, and each sink helper receives the editor's callbacks through it.
	/// </summary>
	[ComImport, Guid("AAAA0DA1-0CF1-491B-B34A-DFC1E4CF156E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	public interface _ICdsEditorEvents
	{
		[DispId(1)]
		void KeyDown(ref short a, short b);
		[DispId(2)]
		void Click();
		[DispId(3)]
		void DblClick();
		[DispId(4)]
		void ShortcutKeyPressed([MarshalAs(UnmanagedType.BStr), In] string a);
		[DispId(5)]
		void MediaReferenceSelected([MarshalAs(UnmanagedType.BStr), In] string a, [MarshalAs(UnmanagedType.BStr), In] string b);
		[DispId(6)]
		void PlaybackMediaReferenceReached([MarshalAs(UnmanagedType.BStr), In] string a, [MarshalAs(UnmanagedType.BStr), In] string b, [In] int c);
		[DispId(7)]
		void CursorChanged();
		[DispId(8)]
		void ConceptsDisplayed([MarshalAs(UnmanagedType.Struct), In] object a);
		[DispId(9)]
		void ContentChanged();
	}

	/// <summary>
	/// The .NET events of the editor, one per callback of _ICdsEditorEvents. The event provider
	/// implements them over the connection point.
	/// </summary>
	[ComVisible(false), ComEventInterface(typeof(EvnoRexEditCtrl2Lib._ICdsEditorEvents), typeof(EvnoRexEditCtrl2Lib._ICdsEditorEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _ICdsEditorEvents_Event
	{
		event EvnoRexEditCtrl2Lib._ICdsEditorEvents_KeyDownEventHandler KeyDown;
		event EvnoRexEditCtrl2Lib._ICdsEditorEvents_ClickEventHandler Click;
		event EvnoRexEditCtrl2Lib._ICdsEditorEvents_DblClickEventHandler DblClick;
		event EvnoRexEditCtrl2Lib._ICdsEditorEvents_ShortcutKeyPressedEventHandler ShortcutKeyPressed;
		event EvnoRexEditCtrl2Lib._ICdsEditorEvents_MediaReferenceSelectedEventHandler MediaReferenceSelected;
		event EvnoRexEditCtrl2Lib._ICdsEditorEvents_PlaybackMediaReferenceReachedEventHandler PlaybackMediaReferenceReached;
		event EvnoRexEditCtrl2Lib._ICdsEditorEvents_CursorChangedEventHandler CursorChanged;
		event EvnoRexEditCtrl2Lib._ICdsEditorEvents_ConceptsDisplayedEventHandler ConceptsDisplayed;
		event EvnoRexEditCtrl2Lib._ICdsEditorEvents_ContentChangedEventHandler ContentChanged;
	}

	[ComVisible(false)]
	public delegate void _ICdsEditorEvents_KeyDownEventHandler(ref short a, short b);
	[ComVisible(false)]
	public delegate void _ICdsEditorEvents_ClickEventHandler();
	[ComVisible(false)]
	public delegate void _ICdsEditorEvents_DblClickEventHandler();
	[ComVisible(false)]
	public delegate void _ICdsEditorEvents_ShortcutKeyPressedEventHandler(string a);
	[ComVisible(false)]
	public delegate void _ICdsEditorEvents_MediaReferenceSelectedEventHandler(string a, string b);
	[ComVisible(false)]
	public delegate void _ICdsEditorEvents_PlaybackMediaReferenceReachedEventHandler(string a, string b, int c);
	[ComVisible(false)]
	public delegate void _ICdsEditorEvents_CursorChangedEventHandler();
	[ComVisible(false)]
	public delegate void _ICdsEditorEvents_ConceptsDisplayedEventHandler(object a);
	[ComVisible(false)]
	public delegate void _ICdsEditorEvents_ContentChangedEventHandler();

	/// <summary>
	/// A set of alerts, read and changed by index. AlertSetClass implements it.
	/// </summary>
	public interface IAlertSet
	{
		alert GetAlert(int index);
		int GetAlertCount();
		void DeleteAlert(int index);
		alert AddAlert(int index);
	}

	/// <summary>
	/// The coclass interface of AlertSetClass.
	/// </summary>
	public interface AlertSet : IAlertSet
	{
	}

	/// <summary>
	/// One alert of an AlertSet. Nothing reads its members.
	/// </summary>
	public interface alert
	{
	}

	/// <summary>
	/// One document of the editor's document set (GetDocumentSet().GetDocument(n)).
	/// </summary>
	public interface CdsEditorDocument
	{
		/// <summary>
		/// Sets the document model (the CDA template) the document is edited against.
		/// </summary>
		void SetDocumentModelAsXmlString(string model, string a, string b);
		/// <summary>
		/// Inserts the sections of the given CDA template into the document.
		/// </summary>
		void InsertSectionTemplatesAsXmlString(string template);
	}
}
