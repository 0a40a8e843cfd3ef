using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace VsSpeech {
    
    /// <summary>
    /// This shares its Guid with SpeechCommand.
    /// </summary>
    [ComVisible(true)]
    [Guid("1333833D-7166-412F-BC89-F45A968FDEFF")]
    public interface ISpeechEvents {

        /// <summary>Called when the microphone has started recording.</summary>
        void OnRecordingStarted();

        /// <summary>Called when the microphone has stopped recording.</summary>
        void OnRecordingStopped();

        /// <summary>Called when a speech session is about to start opening.</summary>
        void OnSessionAboutToBeOpened();

        /// <summary>Called when a speech session has been opened and microphone is accepting input.</summary>
        void OnSessionOpened();

        /// <summary>
        ///     Called when a control device event has occurred (e.g. a button on the microphone has been pressed or released).
        /// </summary>
        void OnControlDeviceEventReceived(int cdEvent);

        /// <summary>
        ///     Called when a command has successfully been recognized.
        /// </summary>
        void OnCommandRecognized(string id, string spokenPhrase, string content, Dictionary<string, string> placeholderValues);

        /// <summary>
        /// Called when a speech error is occurring.<br/><br/>
        /// Possible values of the error code parameter:<br/>
        /// 1 = ApplicationStartFailed <br/>
        /// 2 = LoginFailed <br/>
        /// 3 = SessionOpenFailed
        /// </summary>
        void OnError(int code, string message);

        /// <summary>
        ///     Called when text has been recognized. Used in the Fluency version of VsSpeech only.
        /// </summary>
        void OnTextRecognized(string text);

    }
    
}
