/*
 * Static, COM-visible entry point that holds at most one speech controller for the process. Each
 * Start overload cleans up a controller that is still starting, then builds and initializes a
 * Nuance or Fluency controller. The remaining methods forward to the current controller only while
 * a session is open, and Stop cleans it up and clears the field.
 */
#nullable disable
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VsSpeech {

    [ComVisible(true)]
    [Guid("E5F6D4B2-4C3A-5B8A-9A5B-3C4A5B8A9A5B")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Speech {

        /// <summary>
        /// Null until Start and set back to null by Stop; every caller in the process shares it.
        /// </summary>
        private static SpeechController mSpeechController;

        public static void Start(string serviceUrl, string userName, string organizationToken, string partnerGuid, string language, ISpeechEvents speechEvents, List<System.Tuple<string, Nuance.SpeechAnywhere.Custom.ITextControl>> textControls, List<SpeechCommandSet> commandSets, List<SpeechCommandPlaceholder> placeholders) {
            // An open session makes Start a no-op, so new settings take effect only after Stop.
            if (IsSessionOpen()) return;
            // A controller that is still starting up is cleaned up before it is replaced.
            Stop();
            // The Nuance Initialize is synchronous: it either opens the session before returning
            // or throws.
            mSpeechController = new NuanceSpeechController();
            (mSpeechController as NuanceSpeechController).Initialize(serviceUrl, userName, organizationToken, partnerGuid, language, speechEvents, textControls, commandSets, placeholders);
        }

        public static void Start(string userName, string password, string account, string server, string language, ISpeechEvents speechEvents, List<SpeechCommandSet> commandSets) {
            if (IsSessionOpen()) return;
            Stop();
            // The Fluency Initialize returns while startup goes on in a background task, so
            // IsStartingUp may report true after this returns.
            mSpeechController = new FluencySpeechController();
            (mSpeechController as FluencySpeechController).Initialize(userName, password, account, server, language, speechEvents, commandSets);
        }

        /// <summary>
        /// With no current controller, a temporary Fluency controller is made just to check whether
        /// that application is running.
        /// </summary>
        public static bool IsRunning() {
            if (mSpeechController != null) { // If an active speech controller already exists, it means the app is running
                return mSpeechController.IsRunning;
            } else {
                // Without a controller only Fluency is checked.
                return new FluencySpeechController().IsRunning; // Instantiate a temp object just for this method
            }
        }

        public static bool IsStartingUp() {
            return (mSpeechController != null) && mSpeechController.IsStartingUp;
        }

        public static bool IsSessionOpen() {
            return (mSpeechController != null) && mSpeechController.IsSessionOpen;
        }

        public static bool IsRecording() {
            if (!IsSessionOpen()) return false;
            return mSpeechController.IsRecording;
        }

        public static void StartRecording() {
            if (!IsSessionOpen()) return;
            mSpeechController.StartRecording();

        }

        public static void StopRecording() {
            if (!IsSessionOpen()) return;
            mSpeechController.StopRecording();
        }

        public static void ToggleRecording() {
            if (!IsSessionOpen()) return;
            mSpeechController.ToggleRecording();
        }

        public static void Stop() {
            // A controller that is neither open nor starting is left in the field; the next Start
            // replaces it.
            if (!IsSessionOpen() && !IsStartingUp()) return;
            mSpeechController.Cleanup();
            mSpeechController = null;
        }

    }

}
