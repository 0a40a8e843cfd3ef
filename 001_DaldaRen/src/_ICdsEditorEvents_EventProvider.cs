/*
 * Turns .NET handlers on the editor's events into COM connection point sinks. The constructor only
 * keeps the editor as a container. The first add looks up the connection point and starts a sink
 * list that all 22 events share, each entry holding just one handler in the field for its event.
 * AddSinkHelper, RemoveSinkHelper and the Release in the finalizer part all lock on the provider
 * object itself, so adds, removes and cleanup never interleave.
 */
namespace DaldaRen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// Connects the editor's events in the same way as the decoder providers: each add advises its
    /// own sink helper on the editor's connection point, each remove unadvises the first sink that
    /// holds the handler, and removing the last sink releases the connection point.
    /// </summary>
    internal sealed partial class _ICdsEditorEvents_EventProvider : _ICdsEditorEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can look the connection point up
        /// again after the last sink is removed or after Dispose.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One entry per handler added and not yet removed, across every event; null before the
        /// first add and again after the last remove or Release.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add, and AddSinkHelper treats null as the cue to call Init; nulled
        /// again when the last sink goes or Release runs.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only from AddSinkHelper, inside its lock, when both fields are null. If
        /// FindConnectionPoint throws, the exception leaves through AddSinkHelper and both fields
        /// stay null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint cp = null;
            System.Guid iid = typeof(_ICdsEditorEvents).GUID;
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out cp);
            this.m_ConnectionPoint = cp;
            // The list is created here and dropped in the same places as the connection point, so
            // the two are null or non-null together.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// setDelegate writes the handler into one field of the new helper; each event accessor
        /// below passes its own lambda. Advise runs first, so if it throws, the helper is never
        /// listed and the list stays as it was. The cookie it returns is kept on the helper because
        /// Unadvise needs it later, both here and in Release.
        /// </summary>
        private void AddSinkHelper(Action<_ICdsEditorEvents_SinkHelper> setDelegate)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _ICdsEditorEvents_SinkHelper sinkHelper = new _ICdsEditorEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                setDelegate(sinkHelper);
                // Listed only once it has its cookie and its delegate, and under the lock, so
                // RemoveSinkHelper and Release never find a helper without them.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one sink per call. Example: with one handler on Click and one on
        /// KeyDown, removing the Click handler finds it at index 0, sees EventCount 2 and stops,
        /// keeping the connection point; removing the KeyDown one then sees EventCount 1, so the
        /// connection point is released and both fields nulled. A handler never added, or null,
        /// matches nothing and nothing changes.
        /// </summary>
        private void RemoveSinkHelper(Func<_ICdsEditorEvents_SinkHelper, System.Delegate> getDelegate, System.Delegate value)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Read once; the stale count cannot overrun the list because every path that
                    // removes an entry breaks right after it.
                    int EventCount = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < EventCount); i = (i + 1))
                    {
                        _ICdsEditorEvents_SinkHelper sinkHelper = ((_ICdsEditorEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        System.Delegate held = getDelegate(sinkHelper);
                        // Delegate.Equals compares target and method, so a new delegate made from
                        // the same method and object matches the one added; helpers added for
                        // other events have this field null and are skipped.
                        if (((held != null) && held.Equals(value)))
                        {
                            // The entry is unlisted before Unadvise, so if Unadvise throws, the
                            // sink is already gone from the list and the exception passes out
                            // through the finally.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // EventCount was read before RemoveAt, so a value above 1 means other
                            // sinks remain and still need the connection point.
                            if ((EventCount > 1))
                            {
                                break;
                            }
                            // Reached only when the removed sink was the last one; the next add
                            // then runs Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The event accessors differ only in which helper field their lambdas write and read, so a
        /// helper made by this add leaves every other event's field untouched.
        /// </summary>
        public event _ICdsEditorEvents_KeyDownEventHandler KeyDown
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_KeyDownDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_KeyDownDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_ClickEventHandler Click
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_ClickDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_ClickDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_DblClickEventHandler DblClick
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_DblClickDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_DblClickDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_ShortcutKeyPressedEventHandler ShortcutKeyPressed
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_ShortcutKeyPressedDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_ShortcutKeyPressedDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_EmbeddedPropertySelectedEventHandler EmbeddedPropertySelected
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_EmbeddedPropertySelectedDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_EmbeddedPropertySelectedDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_PlaybackMediaReferenceReached_DeprecatedEventHandler PlaybackMediaReferenceReached_Deprecated
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_PlaybackMediaReferenceReached_DeprecatedDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_PlaybackMediaReferenceReached_DeprecatedDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_CursorChangedEventHandler CursorChanged
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_CursorChangedDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_CursorChangedDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_ConceptsDisplayedEventHandler ConceptsDisplayed
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_ConceptsDisplayedDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_ConceptsDisplayedDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_ContentChangedEventHandler ContentChanged
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_ContentChangedDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_ContentChangedDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_OnAfterPasteEventHandler OnAfterPaste
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_OnAfterPasteDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_OnAfterPasteDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_OnAfterDropEventHandler OnAfterDrop
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_OnAfterDropDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_OnAfterDropDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_OnBeforeShowContextMenuEventHandler OnBeforeShowContextMenu
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_OnBeforeShowContextMenuDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_OnBeforeShowContextMenuDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_OnContextMenuItemClickedEventHandler OnContextMenuItemClicked
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_OnContextMenuItemClickedDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_OnContextMenuItemClickedDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_OnAfterCopyEventHandler OnAfterCopy
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_OnAfterCopyDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_OnAfterCopyDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_OnBeforePasteEventHandler OnBeforePaste
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_OnBeforePasteDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_OnBeforePasteDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_KeyPressEventHandler KeyPress
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_KeyPressDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_KeyPressDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_KeyUpEventHandler KeyUp
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_KeyUpDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_KeyUpDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_OnInvokeEventHandler OnInvoke
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_OnInvokeDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_OnInvokeDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_CustomBookmarkMouseoverEventHandler CustomBookmarkMouseover
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_CustomBookmarkMouseoverDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_CustomBookmarkMouseoverDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_CustomTagClickEventHandler CustomTagClick
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_CustomTagClickDelegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_CustomTagClickDelegate, value);
            }
        }
        
        public event _ICdsEditorEvents_CursorChanged2EventHandler CursorChanged2
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_CursorChanged2Delegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_CursorChanged2Delegate, value);
            }
        }
        
        public event _ICdsEditorEvents_CursorChanged3EventHandler CursorChanged3
        {
            add
            {
                this.AddSinkHelper(sinkHelper => sinkHelper.m_CursorChanged3Delegate = value);
            }
            remove
            {
                this.RemoveSinkHelper(sinkHelper => sinkHelper.m_CursorChanged3Delegate, value);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException at once if container does not implement
        /// IConnectionPointContainer; no connection point is looked up until the first add.
        /// </summary>
        public _ICdsEditorEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Release unadvises every listed sink, ignoring failures, and nulls the connection point
        /// and list; SuppressFinalize then stops the finalizer from repeating it. An add after
        /// Dispose runs Init again, because the container is kept.
        /// </summary>
        public void Dispose()
        {
            this.Release();
            System.GC.SuppressFinalize(this);
        }
    }
}
