namespace DaldaRen
{
    /// <summary>
    /// A range of the editor's text, handed to the paste, drop and cursor callbacks. The callbacks
    /// only pass it on, so no member is declared here.
    /// </summary>
    public interface ITextRange
    {
    }
}
