/*
 * Gives .NET code the editor's callbacks as 22 events, each with its own delegate type taking the
 * same parameters as the _ICdsEditorEvents method of the same name.
 * _ICdsEditorEvents_EventProvider implements this interface, giving each handler added its own
 * sink helper on the editor's connection point and taking that helper away when the handler is
 * removed.
 */
namespace DaldaRen
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The .NET view of the source interface: one event per callback. The runtime creates the
    /// provider named in the attribute, with the COM object as its connection point container.
    /// </summary>
    [ComEventInterface(typeof(_ICdsEditorEvents), typeof(_ICdsEditorEvents_EventProvider)), ComVisible(false)]
    public interface _ICdsEditorEvents_Event
    {
        
        /// <summary>
        /// All events share one add and remove path in the provider, so adding the same handler
        /// twice advises two sinks and it runs twice per callback until it has been removed twice.
        /// </summary>
        event _ICdsEditorEvents_KeyDownEventHandler KeyDown;
        
        event _ICdsEditorEvents_ClickEventHandler Click;
        
        event _ICdsEditorEvents_DblClickEventHandler DblClick;
        
        event _ICdsEditorEvents_ShortcutKeyPressedEventHandler ShortcutKeyPressed;
        
        event _ICdsEditorEvents_EmbeddedPropertySelectedEventHandler EmbeddedPropertySelected;
        
        event _ICdsEditorEvents_PlaybackMediaReferenceReached_DeprecatedEventHandler PlaybackMediaReferenceReached_Deprecated;
        
        event _ICdsEditorEvents_CursorChangedEventHandler CursorChanged;
        
        event _ICdsEditorEvents_ConceptsDisplayedEventHandler ConceptsDisplayed;
        
        event _ICdsEditorEvents_ContentChangedEventHandler ContentChanged;
        
        event _ICdsEditorEvents_OnAfterPasteEventHandler OnAfterPaste;
        
        event _ICdsEditorEvents_OnAfterDropEventHandler OnAfterDrop;
        
        event _ICdsEditorEvents_OnBeforeShowContextMenuEventHandler OnBeforeShowContextMenu;
        
        event _ICdsEditorEvents_OnContextMenuItemClickedEventHandler OnContextMenuItemClicked;
        
        event _ICdsEditorEvents_OnAfterCopyEventHandler OnAfterCopy;
        
        event _ICdsEditorEvents_OnBeforePasteEventHandler OnBeforePaste;
        
        event _ICdsEditorEvents_KeyPressEventHandler KeyPress;
        
        event _ICdsEditorEvents_KeyUpEventHandler KeyUp;
        
        event _ICdsEditorEvents_OnInvokeEventHandler OnInvoke;
        
        event _ICdsEditorEvents_CustomBookmarkMouseoverEventHandler CustomBookmarkMouseover;
        
        event _ICdsEditorEvents_CustomTagClickEventHandler CustomTagClick;
        
        event _ICdsEditorEvents_CursorChanged2EventHandler CursorChanged2;
        
        event _ICdsEditorEvents_CursorChanged3EventHandler CursorChanged3;
    }
    
    /// <summary>
    /// a is a ref parameter, so a handler's assignment to it is visible to whatever invoked the
    /// delegate; b is a copy.
    /// </summary>
    public delegate void _ICdsEditorEvents_KeyDownEventHandler(ref short a, short b);
    
    public delegate void _ICdsEditorEvents_ClickEventHandler();
    
    public delegate void _ICdsEditorEvents_DblClickEventHandler();
    
    public delegate void _ICdsEditorEvents_ShortcutKeyPressedEventHandler(string a);
    
    public delegate void _ICdsEditorEvents_EmbeddedPropertySelectedEventHandler(string a, string b);
    
    public delegate void _ICdsEditorEvents_PlaybackMediaReferenceReached_DeprecatedEventHandler(string a, string b, int c);
    
    public delegate void _ICdsEditorEvents_CursorChangedEventHandler();
    
    /// <summary>
    /// a is typed object because the callback declares nothing narrower; a handler has to test or
    /// cast it itself.
    /// </summary>
    public delegate void _ICdsEditorEvents_ConceptsDisplayedEventHandler(object a);
    
    public delegate void _ICdsEditorEvents_ContentChangedEventHandler();
    
    /// <summary>
    /// ITextRange declares no members, so a handler can only keep the range or pass it on;
    /// OnAfterDrop and CursorChanged3 receive it the same way.
    /// </summary>
    public delegate void _ICdsEditorEvents_OnAfterPasteEventHandler(ITextRange a);
    
    public delegate void _ICdsEditorEvents_OnAfterDropEventHandler(ITextRange a);
    
    /// <summary>
    /// ITextPointer also declares no members, so the position can only be kept or passed on.
    /// </summary>
    public delegate void _ICdsEditorEvents_OnBeforeShowContextMenuEventHandler(ITextPointer a);
    
    public delegate void _ICdsEditorEvents_OnContextMenuItemClickedEventHandler(string a);
    
    public delegate void _ICdsEditorEvents_OnAfterCopyEventHandler();
    
    public delegate void _ICdsEditorEvents_OnBeforePasteEventHandler();
    
    public delegate void _ICdsEditorEvents_KeyPressEventHandler(ref short a);
    
    public delegate void _ICdsEditorEvents_KeyUpEventHandler(ref short a, short b);
    
    public delegate void _ICdsEditorEvents_OnInvokeEventHandler();
    
    public delegate void _ICdsEditorEvents_CustomBookmarkMouseoverEventHandler(string a, string b);
    
    public delegate void _ICdsEditorEvents_CustomTagClickEventHandler(string a, string b);
    
    /// <summary>
    /// long is 64 bits in C#, unlike the int parameters of the other callbacks.
    /// </summary>
    public delegate void _ICdsEditorEvents_CursorChanged2EventHandler(long a);
    
    /// <summary>
    /// Carries both a range and a string, while CursorChanged carries nothing and CursorChanged2 a
    /// single long.
    /// </summary>
    public delegate void _ICdsEditorEvents_CursorChanged3EventHandler(ITextRange a, string b);
}
