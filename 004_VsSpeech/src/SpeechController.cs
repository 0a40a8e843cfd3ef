/*
 * Common contract for both engine controllers, which Speech holds one of and calls through these
 * members.
 */
namespace VsSpeech {
    
    abstract class SpeechController {

        public abstract bool IsRunning { get; }

        public abstract bool IsStartingUp { get; }

        public abstract bool IsSessionOpen { get; }

        public abstract bool IsRecording { get; }

        public abstract void StartRecording();

        public abstract void StopRecording();

        /// <summary>
        /// Chooses stop or start from IsRecording and does nothing while no session is open.
        /// </summary>
        public void ToggleRecording() {
            if (!IsSessionOpen) return;
            if (IsRecording) StopRecording();
            else StartRecording();
        }

        public abstract void Cleanup();

    }

}
