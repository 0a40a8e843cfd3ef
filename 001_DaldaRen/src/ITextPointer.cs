namespace DaldaRen
{
    /// <summary>
    /// A position in the editor's text, handed to OnBeforeShowContextMenu. The callback only passes
    /// it on, so no member is declared here.
    /// </summary>
    public interface ITextPointer
    {
    }
}
