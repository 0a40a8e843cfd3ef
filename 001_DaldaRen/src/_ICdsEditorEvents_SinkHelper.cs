/*
 * Implements _ICdsEditorEvents so that a COM source can call into .NET handlers. For each callback
 * there is a public delegate field, and the method runs that delegate only when the field is set;
 * otherwise the call returns without effect. A helper also carries the cookie of its subscription.
 * The fields are public so that the code that builds and advises a helper can fill in the delegate
 * and the cookie; nothing in this class sets them beyond the constructor's reset.
 */
namespace DaldaRen
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterface None keeps COM from seeing any class interface other than _ICdsEditorEvents,
    /// and FHidden hides the type in type libraries.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICdsEditorEvents_SinkHelper : _ICdsEditorEvents
    {
        
        /// <summary>
        /// Called by KeyDown with its first argument by reference, so a handler can change that
        /// value.
        /// </summary>
        public _ICdsEditorEvents_KeyDownEventHandler m_KeyDownDelegate;
        
        public _ICdsEditorEvents_ClickEventHandler m_ClickDelegate;
        
        public _ICdsEditorEvents_DblClickEventHandler m_DblClickDelegate;
        
        public _ICdsEditorEvents_ShortcutKeyPressedEventHandler m_ShortcutKeyPressedDelegate;
        
        public _ICdsEditorEvents_EmbeddedPropertySelectedEventHandler m_EmbeddedPropertySelectedDelegate;
        
        /// <summary>
        /// Used only by the callback of the same name, which passes two strings and an int straight
        /// through.
        /// </summary>
        public _ICdsEditorEvents_PlaybackMediaReferenceReached_DeprecatedEventHandler m_PlaybackMediaReferenceReached_DeprecatedDelegate;
        
        public _ICdsEditorEvents_CursorChangedEventHandler m_CursorChangedDelegate;
        
        public _ICdsEditorEvents_ConceptsDisplayedEventHandler m_ConceptsDisplayedDelegate;
        
        public _ICdsEditorEvents_ContentChangedEventHandler m_ContentChangedDelegate;
        
        public _ICdsEditorEvents_OnAfterPasteEventHandler m_OnAfterPasteDelegate;
        
        public _ICdsEditorEvents_OnAfterDropEventHandler m_OnAfterDropDelegate;
        
        public _ICdsEditorEvents_OnBeforeShowContextMenuEventHandler m_OnBeforeShowContextMenuDelegate;
        
        public _ICdsEditorEvents_OnContextMenuItemClickedEventHandler m_OnContextMenuItemClickedDelegate;
        
        public _ICdsEditorEvents_OnAfterCopyEventHandler m_OnAfterCopyDelegate;
        
        public _ICdsEditorEvents_OnBeforePasteEventHandler m_OnBeforePasteDelegate;
        
        public _ICdsEditorEvents_KeyPressEventHandler m_KeyPressDelegate;
        
        public _ICdsEditorEvents_KeyUpEventHandler m_KeyUpDelegate;
        
        public _ICdsEditorEvents_OnInvokeEventHandler m_OnInvokeDelegate;
        
        public _ICdsEditorEvents_CustomBookmarkMouseoverEventHandler m_CustomBookmarkMouseoverDelegate;
        
        public _ICdsEditorEvents_CustomTagClickEventHandler m_CustomTagClickDelegate;
        
        public _ICdsEditorEvents_CursorChanged2EventHandler m_CursorChanged2Delegate;
        
        public _ICdsEditorEvents_CursorChanged3EventHandler m_CursorChanged3Delegate;
        
        /// <summary>
        /// Holds whatever cookie the subscriber stores after advising this helper. It is needed to
        /// unsubscribe that same helper and is 0 until assigned.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The first argument is passed by reference to the handler, so any value the handler
        /// writes to it flows back to the caller of KeyDown. With no handler, it returns unchanged.
        /// </summary>
        public void KeyDown(ref short a, short b)
        {
            if (this.m_KeyDownDelegate != null)
            {
                this.m_KeyDownDelegate(ref a, b);
                return;
            }
        }
        
        /// <summary>
        /// Parameterless callbacks like this one just run the handler if one is set.
        /// </summary>
        public void Click()
        {
            if (this.m_ClickDelegate != null)
            {
                this.m_ClickDelegate();
                return;
            }
        }
        
        public void DblClick()
        {
            if (this.m_DblClickDelegate != null)
            {
                this.m_DblClickDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The string is passed on as received; a null string reaches the handler as null.
        /// </summary>
        public void ShortcutKeyPressed(string a)
        {
            if (this.m_ShortcutKeyPressedDelegate != null)
            {
                this.m_ShortcutKeyPressedDelegate(a);
                return;
            }
        }
        
        public void EmbeddedPropertySelected(string a, string b)
        {
            if (this.m_EmbeddedPropertySelectedDelegate != null)
            {
                this.m_EmbeddedPropertySelectedDelegate(a, b);
                return;
            }
        }
        
        public void PlaybackMediaReferenceReached_Deprecated(string a, string b, int c)
        {
            if (this.m_PlaybackMediaReferenceReached_DeprecatedDelegate != null)
            {
                this.m_PlaybackMediaReferenceReached_DeprecatedDelegate(a, b, c);
                return;
            }
        }
        
        public void CursorChanged()
        {
            if (this.m_CursorChangedDelegate != null)
            {
                this.m_CursorChangedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The argument is typed object and forwarded as is; this helper does not inspect or
        /// convert it.
        /// </summary>
        public void ConceptsDisplayed(object a)
        {
            if (this.m_ConceptsDisplayedDelegate != null)
            {
                this.m_ConceptsDisplayedDelegate(a);
                return;
            }
        }
        
        public void ContentChanged()
        {
            if (this.m_ContentChangedDelegate != null)
            {
                this.m_ContentChangedDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The ITextRange from the caller goes straight to the handler; no copy or check is made
        /// here.
        /// </summary>
        public void OnAfterPaste(ITextRange a)
        {
            if (this.m_OnAfterPasteDelegate != null)
            {
                this.m_OnAfterPasteDelegate(a);
                return;
            }
        }
        
        public void OnAfterDrop(ITextRange a)
        {
            if (this.m_OnAfterDropDelegate != null)
            {
                this.m_OnAfterDropDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Forwards the ITextPointer without looking at it; with no handler set, the call has no
        /// effect.
        /// </summary>
        public void OnBeforeShowContextMenu(ITextPointer a)
        {
            if (this.m_OnBeforeShowContextMenuDelegate != null)
            {
                this.m_OnBeforeShowContextMenuDelegate(a);
                return;
            }
        }
        
        public void OnContextMenuItemClicked(string a)
        {
            if (this.m_OnContextMenuItemClickedDelegate != null)
            {
                this.m_OnContextMenuItemClickedDelegate(a);
                return;
            }
        }
        
        public void OnAfterCopy()
        {
            if (this.m_OnAfterCopyDelegate != null)
            {
                this.m_OnAfterCopyDelegate();
                return;
            }
        }
        
        public void OnBeforePaste()
        {
            if (this.m_OnBeforePasteDelegate != null)
            {
                this.m_OnBeforePasteDelegate();
                return;
            }
        }
        
        /// <summary>
        /// Like KeyDown, passes its argument by reference, so a handler's change to it becomes
        /// visible to the caller.
        /// </summary>
        public void KeyPress(ref short a)
        {
            if (this.m_KeyPressDelegate != null)
            {
                this.m_KeyPressDelegate(ref a);
                return;
            }
        }
        
        /// <summary>
        /// The first argument is by reference and the second by value, matching KeyDown, so only
        /// the first can be changed by the handler.
        /// </summary>
        public void KeyUp(ref short a, short b)
        {
            if (this.m_KeyUpDelegate != null)
            {
                this.m_KeyUpDelegate(ref a, b);
                return;
            }
        }
        
        public void OnInvoke()
        {
            if (this.m_OnInvokeDelegate != null)
            {
                this.m_OnInvokeDelegate();
                return;
            }
        }
        
        public void CustomBookmarkMouseover(string a, string b)
        {
            if (this.m_CustomBookmarkMouseoverDelegate != null)
            {
                this.m_CustomBookmarkMouseoverDelegate(a, b);
                return;
            }
        }
        
        public void CustomTagClick(string a, string b)
        {
            if (this.m_CustomTagClickDelegate != null)
            {
                this.m_CustomTagClickDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// Unlike CursorChanged, this variant carries one long, passed to its own separate
        /// delegate.
        /// </summary>
        public void CursorChanged2(long a)
        {
            if (this.m_CursorChanged2Delegate != null)
            {
                this.m_CursorChanged2Delegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Forwards both the range and the string; the three CursorChanged variants each have their
        /// own delegate field.
        /// </summary>
        public void CursorChanged3(ITextRange a, string b)
        {
            if (this.m_CursorChanged3Delegate != null)
            {
                this.m_CursorChanged3Delegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly can create helpers. It sets the cookie to 0 and all 22
        /// delegates to null, which leaves every callback a no-op until a field is assigned.
        /// </summary>
        internal _ICdsEditorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_KeyDownDelegate = null;
            this.m_ClickDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_ShortcutKeyPressedDelegate = null;
            this.m_EmbeddedPropertySelectedDelegate = null;
            this.m_PlaybackMediaReferenceReached_DeprecatedDelegate = null;
            this.m_CursorChangedDelegate = null;
            this.m_ConceptsDisplayedDelegate = null;
            this.m_ContentChangedDelegate = null;
            this.m_OnAfterPasteDelegate = null;
            this.m_OnAfterDropDelegate = null;
            this.m_OnBeforeShowContextMenuDelegate = null;
            this.m_OnContextMenuItemClickedDelegate = null;
            this.m_OnAfterCopyDelegate = null;
            this.m_OnBeforePasteDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_OnInvokeDelegate = null;
            this.m_CustomBookmarkMouseoverDelegate = null;
            this.m_CustomTagClickDelegate = null;
            this.m_CursorChanged2Delegate = null;
            this.m_CursorChanged3Delegate = null;
        }
    }
}
