namespace DaldaRen
{
    public delegate void _ICdsEditorEvents_KeyDownEventHandler(ref short a, short b);
    
    public delegate void _ICdsEditorEvents_ClickEventHandler();
    
    public delegate void _ICdsEditorEvents_DblClickEventHandler();
    
    public delegate void _ICdsEditorEvents_ShortcutKeyPressedEventHandler(string a);
    
    public delegate void _ICdsEditorEvents_EmbeddedPropertySelectedEventHandler(string a, string b);
    
    public delegate void _ICdsEditorEvents_PlaybackMediaReferenceReached_DeprecatedEventHandler(string a, string b, int c);
    
    public delegate void _ICdsEditorEvents_CursorChangedEventHandler();
    
    public delegate void _ICdsEditorEvents_ConceptsDisplayedEventHandler(object a);
    
    public delegate void _ICdsEditorEvents_ContentChangedEventHandler();
    
    public delegate void _ICdsEditorEvents_OnAfterPasteEventHandler(ITextRange a);
    
    public delegate void _ICdsEditorEvents_OnAfterDropEventHandler(ITextRange a);
    
    public delegate void _ICdsEditorEvents_OnBeforeShowContextMenuEventHandler(ITextPointer a);
    
    public delegate void _ICdsEditorEvents_OnContextMenuItemClickedEventHandler(string a);
    
    public delegate void _ICdsEditorEvents_OnAfterCopyEventHandler();
    
    public delegate void _ICdsEditorEvents_OnBeforePasteEventHandler();
    
    public delegate void _ICdsEditorEvents_KeyPressEventHandler(ref short a);
    
    public delegate void _ICdsEditorEvents_KeyUpEventHandler(ref short a, short b);
    
    public delegate void _ICdsEditorEvents_OnInvokeEventHandler();
    
    public delegate void _ICdsEditorEvents_CustomBookmarkMouseoverEventHandler(string a, string b);
    
    public delegate void _ICdsEditorEvents_CustomTagClickEventHandler(string a, string b);
    
    public delegate void _ICdsEditorEvents_CursorChanged2EventHandler(long a);
    
    public delegate void _ICdsEditorEvents_CursorChanged3EventHandler(ITextRange a, string b);
}
