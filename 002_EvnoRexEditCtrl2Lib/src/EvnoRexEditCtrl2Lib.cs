/*
 * Connects a COM editor component's connection-point events to .NET delegates, and declares a COM
 * class for a set of alerts. The first handler added to any event on
 * _ICdsEditorEvents_EventProvider looks up the connection point in the container. Each added
 * handler gets its own _ICdsEditorEvents_SinkHelper, advised as a separate sink, holding that one
 * delegate and the cookie Advise returned. The component calls every advised sink for every event,
 * and each sink forwards only the event whose delegate it holds. Removing a handler unadvises its
 * sink; removing the last one, or calling Dispose, releases the connection point, and all of this
 * shared state is guarded by lock(this).
 */
namespace EvnoRexEditCtrl2Lib { 
	using System; 
	using System.Runtime.CompilerServices; 
	using System.Runtime.InteropServices; 

	/// <summary>
	/// COM sees this sink only through _ICdsEditorEvents, because ClassInterfaceType.None generates
	/// no class interface. The provider sets one delegate field per instance, so the other event
	/// methods of that instance do nothing.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class _ICdsEditorEvents_SinkHelper : EvnoRexEditCtrl2Lib._ICdsEditorEvents
	{
		/// <summary>
		/// Public so the provider can fill them in after Advise; a null field means this sink
		/// ignores that event.
		/// </summary>
		public EvnoRexEditCtrl2Lib._ICdsEditorEvents_KeyDownEventHandler m_KeyDownDelegate;
		public EvnoRexEditCtrl2Lib._ICdsEditorEvents_ClickEventHandler m_ClickDelegate;
		public EvnoRexEditCtrl2Lib._ICdsEditorEvents_DblClickEventHandler m_DblClickDelegate;
		public EvnoRexEditCtrl2Lib._ICdsEditorEvents_ShortcutKeyPressedEventHandler m_ShortcutKeyPressedDelegate;
		public EvnoRexEditCtrl2Lib._ICdsEditorEvents_MediaReferenceSelectedEventHandler m_MediaReferenceSelectedDelegate;
		public EvnoRexEditCtrl2Lib._ICdsEditorEvents_PlaybackMediaReferenceReachedEventHandler m_PlaybackMediaReferenceReachedDelegate;
		public EvnoRexEditCtrl2Lib._ICdsEditorEvents_CursorChangedEventHandler m_CursorChangedDelegate;
		public EvnoRexEditCtrl2Lib._ICdsEditorEvents_ConceptsDisplayedEventHandler m_ConceptsDisplayedDelegate;
		public EvnoRexEditCtrl2Lib._ICdsEditorEvents_ContentChangedEventHandler m_ContentChangedDelegate;
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this sink, passed back to Unadvise when
		/// the handler is removed or the provider is disposed.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Because a is passed by ref to the delegate, a value the handler assigns to it is written
		/// back into this method's parameter when the delegate returns.
		/// </summary>
		public void KeyDown(ref short a, short b)
		{
			// Every advised sink receives every event, so this null test is what makes sinks
			// created for other events skip KeyDown.
			if(this.m_KeyDownDelegate != null)
			{
				this.m_KeyDownDelegate(ref a, b);
			}
		}
		public void Click()
		{
			if(this.m_ClickDelegate != null)
			{
				this.m_ClickDelegate();
			}
		}
		public void DblClick()
		{
			if(this.m_DblClickDelegate != null)
			{
				this.m_DblClickDelegate();
			}
		}
		/// <summary>
		/// The string is handed on unchanged; a null string reaches the handler as null.
		/// </summary>
		public void ShortcutKeyPressed(string a)
		{
			if(this.m_ShortcutKeyPressedDelegate != null)
			{
				this.m_ShortcutKeyPressedDelegate(a);
			}
		}
		public void MediaReferenceSelected(string a, string b)
		{
			if(this.m_MediaReferenceSelectedDelegate != null)
			{
				this.m_MediaReferenceSelectedDelegate(a, b);
			}
		}
		/// <summary>
		/// All three arguments go to the handler as received, with no checks on c.
		/// </summary>
		public void PlaybackMediaReferenceReached(string a, string b, int c)
		{
			if(this.m_PlaybackMediaReferenceReachedDelegate != null)
			{
				this.m_PlaybackMediaReferenceReachedDelegate(a, b, c);
			}
		}
		public void CursorChanged()
		{
			if(this.m_CursorChangedDelegate != null)
			{
				this.m_CursorChangedDelegate();
			}
		}
		/// <summary>
		/// The object argument is forwarded as is, without any cast or inspection.
		/// </summary>
		public void ConceptsDisplayed(object a)
		{
			if(this.m_ConceptsDisplayedDelegate != null)
			{
				this.m_ConceptsDisplayedDelegate(a);
			}
		}
		public void ContentChanged()
		{
			if(this.m_ContentChangedDelegate != null)
			{
				this.m_ContentChangedDelegate();
			}
		}
		/// <summary>
		/// Internal, so only code in this assembly, here the provider's add accessors, creates
		/// sinks. The explicit assignments give the same values the fields would have by default.
		/// </summary>
		internal _ICdsEditorEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_KeyDownDelegate = null;
			this.m_ClickDelegate = null;
			this.m_DblClickDelegate = null;
			this.m_ShortcutKeyPressedDelegate = null;
			this.m_MediaReferenceSelectedDelegate = null;
			this.m_PlaybackMediaReferenceReachedDelegate = null;
			this.m_CursorChangedDelegate = null;
			this.m_ConceptsDisplayedDelegate = null;
			this.m_ContentChangedDelegate = null;
		}
	}

	/// <summary>
	/// Implements the add/remove side of _ICdsEditorEvents_Event against one connection-point
	/// container. It stays disconnected until the first handler is added.
	/// </summary>
	internal sealed class _ICdsEditorEvents_EventProvider : EvnoRexEditCtrl2Lib._ICdsEditorEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and never released here; it is only used to look up the
		/// connection point.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink per added handler, in add order. It is null before the first Init and again
		/// after the last handler is removed or Dispose runs.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected; every add tests this to decide whether Init must run first.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point for a fixed interface id and starts a fresh, empty sink
		/// list. It is called only from add accessors while the lock is held.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
			// Interface id of the outgoing event interface, built from its raw bytes and passed by
			// ref to FindConnectionPoint.
			System.Guid tmp = new System.Guid(new byte[] { 0xa1, 0x0d, 0xaa, 0xaa, 0xf1, 0x0c, 0x1b, 0x49, 0xb3, 0x4a, 0xdf, 0xc1, 0xe4, 0xcf, 0x15, 0x6e });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out cp);
			this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) cp;
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		public event EvnoRexEditCtrl2Lib._ICdsEditorEvents_KeyDownEventHandler KeyDown
		{
			// The sink is advised before its delegate and cookie are stored, so an event arriving
			// during Advise finds a null delegate and is dropped.
			add
			{
				lock(this)
				{
					// Reconnects lazily; this also happens after the last handler was removed and
					// the connection point was released.
					if(this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					// A new sink is made even if the same handler was added before. Adding it
					// twice means it runs twice per event, and each remove undoes one
					// registration.
					EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = new EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmp, out cookie);
					tmp.m_dwCookie = cookie;
					tmp.m_KeyDownDelegate = value;
					// The list keeps the sink and its cookie reachable so remove and Dispose can
					// find them.
					this.m_aEventSinkHelpers.Add(tmp);
				}
			}
			// Matches handlers with Delegate.Equals and removes only the first match. Removing a
			// handler that was never added, or removing before any add, does nothing.
			remove
			{
				lock(this)
				{
					if(this.m_aEventSinkHelpers != null)
					{
						// The count is read before RemoveAt. The loop breaks right after the
						// removal, so the stale count is never used to index the shorter list.
						int cnt = this.m_aEventSinkHelpers.Count;
						for(int i = 0; i < cnt; i++)
						{
							EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = (EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper) this.m_aEventSinkHelpers[i];
							if(tmp.m_KeyDownDelegate != null && tmp.m_KeyDownDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
								// A count of 1 before the removal means the list is now empty. The
								// connection point is released and both fields are nulled, so the
								// next add calls Init again.
								if(cnt == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same scheme as KeyDown: one sink per added handler, with only m_ClickDelegate set.
		/// </summary>
		public event EvnoRexEditCtrl2Lib._ICdsEditorEvents_ClickEventHandler Click
		{
			add
			{
				lock(this)
				{
					if(this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = new EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmp, out cookie);
					tmp.m_dwCookie = cookie;
					tmp.m_ClickDelegate = value;
					this.m_aEventSinkHelpers.Add(tmp);
				}
			}
			remove
			{
				lock(this)
				{
					if(this.m_aEventSinkHelpers != null)
					{
						int cnt = this.m_aEventSinkHelpers.Count;
						for(int i = 0; i < cnt; i++)
						{
							EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = (EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper) this.m_aEventSinkHelpers[i];
							// Only sinks created by a Click add have this field set, so sinks
							// holding other events are skipped here.
							if(tmp.m_ClickDelegate != null && tmp.m_ClickDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
								if(cnt == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same as Click, using m_DblClickDelegate.
		/// </summary>
		public event EvnoRexEditCtrl2Lib._ICdsEditorEvents_DblClickEventHandler DblClick
		{
			add
			{
				lock(this)
				{
					if(this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = new EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmp, out cookie);
					tmp.m_dwCookie = cookie;
					tmp.m_DblClickDelegate = value;
					this.m_aEventSinkHelpers.Add(tmp);
				}
			}
			remove
			{
				lock(this)
				{
					if(this.m_aEventSinkHelpers != null)
					{
						int cnt = this.m_aEventSinkHelpers.Count;
						for(int i = 0; i < cnt; i++)
						{
							EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = (EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper) this.m_aEventSinkHelpers[i];
							if(tmp.m_DblClickDelegate != null && tmp.m_DblClickDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
								if(cnt == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same scheme; the sink forwards the string argument of ShortcutKeyPressed.
		/// </summary>
		public event EvnoRexEditCtrl2Lib._ICdsEditorEvents_ShortcutKeyPressedEventHandler ShortcutKeyPressed
		{
			add
			{
				lock(this)
				{
					if(this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = new EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmp, out cookie);
					tmp.m_dwCookie = cookie;
					tmp.m_ShortcutKeyPressedDelegate = value;
					this.m_aEventSinkHelpers.Add(tmp);
				}
			}
			remove
			{
				lock(this)
				{
					if(this.m_aEventSinkHelpers != null)
					{
						int cnt = this.m_aEventSinkHelpers.Count;
						for(int i = 0; i < cnt; i++)
						{
							EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = (EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper) this.m_aEventSinkHelpers[i];
							if(tmp.m_ShortcutKeyPressedDelegate != null && tmp.m_ShortcutKeyPressedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
								if(cnt == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same scheme; only sinks holding m_MediaReferenceSelectedDelegate match in remove.
		/// </summary>
		public event EvnoRexEditCtrl2Lib._ICdsEditorEvents_MediaReferenceSelectedEventHandler MediaReferenceSelected
		{
			add
			{
				lock(this)
				{
					if(this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = new EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmp, out cookie);
					tmp.m_dwCookie = cookie;
					tmp.m_MediaReferenceSelectedDelegate = value;
					this.m_aEventSinkHelpers.Add(tmp);
				}
			}
			remove
			{
				lock(this)
				{
					if(this.m_aEventSinkHelpers != null)
					{
						int cnt = this.m_aEventSinkHelpers.Count;
						for(int i = 0; i < cnt; i++)
						{
							EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = (EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper) this.m_aEventSinkHelpers[i];
							if(tmp.m_MediaReferenceSelectedDelegate != null && tmp.m_MediaReferenceSelectedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
								if(cnt == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same scheme; the sink forwards both strings and the int.
		/// </summary>
		public event EvnoRexEditCtrl2Lib._ICdsEditorEvents_PlaybackMediaReferenceReachedEventHandler PlaybackMediaReferenceReached
		{
			add
			{
				lock(this)
				{
					if(this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = new EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmp, out cookie);
					tmp.m_dwCookie = cookie;
					tmp.m_PlaybackMediaReferenceReachedDelegate = value;
					this.m_aEventSinkHelpers.Add(tmp);
				}
			}
			remove
			{
				lock(this)
				{
					if(this.m_aEventSinkHelpers != null)
					{
						int cnt = this.m_aEventSinkHelpers.Count;
						for(int i = 0; i < cnt; i++)
						{
							EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = (EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper) this.m_aEventSinkHelpers[i];
							if(tmp.m_PlaybackMediaReferenceReachedDelegate != null && tmp.m_PlaybackMediaReferenceReachedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
								if(cnt == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same scheme, using m_CursorChangedDelegate.
		/// </summary>
		public event EvnoRexEditCtrl2Lib._ICdsEditorEvents_CursorChangedEventHandler CursorChanged
		{
			add
			{
				lock(this)
				{
					if(this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = new EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmp, out cookie);
					tmp.m_dwCookie = cookie;
					tmp.m_CursorChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(tmp);
				}
			}
			remove
			{
				lock(this)
				{
					if(this.m_aEventSinkHelpers != null)
					{
						int cnt = this.m_aEventSinkHelpers.Count;
						for(int i = 0; i < cnt; i++)
						{
							EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = (EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper) this.m_aEventSinkHelpers[i];
							if(tmp.m_CursorChangedDelegate != null && tmp.m_CursorChangedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
								if(cnt == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same scheme; the sink forwards the object argument.
		/// </summary>
		public event EvnoRexEditCtrl2Lib._ICdsEditorEvents_ConceptsDisplayedEventHandler ConceptsDisplayed
		{
			add
			{
				lock(this)
				{
					if(this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = new EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmp, out cookie);
					tmp.m_dwCookie = cookie;
					tmp.m_ConceptsDisplayedDelegate = value;
					this.m_aEventSinkHelpers.Add(tmp);
				}
			}
			remove
			{
				lock(this)
				{
					if(this.m_aEventSinkHelpers != null)
					{
						int cnt = this.m_aEventSinkHelpers.Count;
						for(int i = 0; i < cnt; i++)
						{
							EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = (EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper) this.m_aEventSinkHelpers[i];
							if(tmp.m_ConceptsDisplayedDelegate != null && tmp.m_ConceptsDisplayedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
								if(cnt == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same scheme, using m_ContentChangedDelegate. Removing the last sink of any event kind
		/// releases the shared connection point for all kinds.
		/// </summary>
		public event EvnoRexEditCtrl2Lib._ICdsEditorEvents_ContentChangedEventHandler ContentChanged
		{
			add
			{
				lock(this)
				{
					if(this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = new EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmp, out cookie);
					tmp.m_dwCookie = cookie;
					tmp.m_ContentChangedDelegate = value;
					this.m_aEventSinkHelpers.Add(tmp);
				}
			}
			remove
			{
				lock(this)
				{
					if(this.m_aEventSinkHelpers != null)
					{
						int cnt = this.m_aEventSinkHelpers.Count;
						for(int i = 0; i < cnt; i++)
						{
							EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp = (EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper) this.m_aEventSinkHelpers[i];
							if(tmp.m_ContentChangedDelegate != null && tmp.m_ContentChangedDelegate.Equals(value))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
								if(cnt == 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The cast throws InvalidCastException if container does not implement
		/// IConnectionPointContainer. No connection is made here; that waits for the first add.
		/// </summary>
		public _ICdsEditorEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}
		public void Dispose()
		{
			// Unadvises every sink still subscribed and releases the connection point, as removing
			// the last handler does.
			lock(this)
			{
				// A second Dispose, or a Dispose before any add, finds this null and does nothing.
				if(this.m_ConnectionPoint != null)
				{
					// The list is non-null whenever the connection point is set, because Init
					// creates both and they are nulled together.
					foreach(EvnoRexEditCtrl2Lib._ICdsEditorEvents_SinkHelper tmp in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
		}
	}

	/// <summary>
	/// COM-imported class: creating it creates the COM object with this CLSID, and each extern
	/// method is carried out by the runtime as a call on that object.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("3EA3A052-3F13-442E-9460-6F8E9FE8F18F"), ClassInterface(ClassInterfaceType.None)]
	public class AlertSetClass : EvnoRexEditCtrl2Lib.IAlertSet, EvnoRexEditCtrl2Lib.AlertSet
	{
		/// <summary>
		/// Returns the alert at the given index as an interface pointer; the index is sent as a
		/// 32-bit integer.
		/// </summary>
		[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern EvnoRexEditCtrl2Lib.alert GetAlert([MarshalAs(UnmanagedType.I4), In] int index);
		/// <summary>
		/// Returns the number of alerts as reported by the COM object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
		public virtual extern int GetAlertCount();
		/// <summary>
		/// Takes the same 32-bit index form as GetAlert; no range check is made on the managed
		/// side.
		/// </summary>
		[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void DeleteAlert([MarshalAs(UnmanagedType.I4), In] int index);
		/// <summary>
		/// Takes an index and returns the resulting alert as an interface pointer.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern EvnoRexEditCtrl2Lib.alert AddAlert([MarshalAs(UnmanagedType.I4), In] int index);
	}
}
