// Stand-in for the cloud speech SDK's text control type: a control that the VuiController dictates
// into. The facade only hands controls on, so the type has no members here.
namespace Nuance.SpeechAnywhere.Custom
{
    public interface ITextControl
    {
    }
}
