/*
 * Lists every callback the editor raises as one IDispatch interface.
 * _ICdsEditorEvents_EventProvider takes this type's GUID to find the matching connection point,
 * and each sink it advises is called through these members.
 */
namespace DaldaRen
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Source interface of the editor. Its connection point is found by this IID, and each sink
    /// advised there receives these callbacks.
    /// </summary>
    [ComImport, Guid("6700D707-5CF3-40D9-BF49-B27022BF3750"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICdsEditorEvents
    {
        
        /// <summary>
        /// a is passed by reference, so a value the sink writes to it reaches the caller, while b
        /// arrives as a copy; KeyPress and KeyUp pass their a the same way.
        /// </summary>
        void KeyDown(ref short a, short b);
        
        void Click();
        
        void DblClick();
        
        void ShortcutKeyPressed(string a);
        
        void EmbeddedPropertySelected(string a, string b);
        
        void PlaybackMediaReferenceReached_Deprecated(string a, string b, int c);
        
        void CursorChanged();
        
        void ConceptsDisplayed(object a);
        
        void ContentChanged();
        
        void OnAfterPaste(ITextRange a);
        
        void OnAfterDrop(ITextRange a);
        
        void OnBeforeShowContextMenu(ITextPointer a);
        
        void OnContextMenuItemClicked(string a);
        
        void OnAfterCopy();
        
        void OnBeforePaste();
        
        void KeyPress(ref short a);
        
        void KeyUp(ref short a, short b);
        
        void OnInvoke();
        
        void CustomBookmarkMouseover(string a, string b);
        
        void CustomTagClick(string a, string b);
        
        void CursorChanged2(long a);
        
        void CursorChanged3(ITextRange a, string b);
    }
}
