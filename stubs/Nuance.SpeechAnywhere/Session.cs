// Stand-in for the cloud speech SDK's shared session (the speech service itself is not here): it
// opens and closes, starts and stops recording with the matching events, hands a control-device
// event to its listeners, and lets a caller say a phrase, which the open, focused VuiController
// recognizes while the session records.
using System;
using System.Collections.Generic;

namespace Nuance.SpeechAnywhere
{
    public enum ControlDeviceEvent
    {
        ButtonPressed,
        ButtonReleased
    }

    public class Session
    {
        public static Session SharedSession { get; } = new Session();

        public string ServiceURL { get; set; }
        public bool IsOpen { get; private set; }
        public bool IsRecording { get; private set; }

        public event Action RecordingStarted;
        public event Action RecordingStopped;
        public event Action<ControlDeviceEvent> ControlDeviceEventReceived;

        internal readonly List<VuiController> Controllers = new List<VuiController>();

        public void Open(string userName, string organizationToken, string partnerGuid, string applicationName)
        {
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
            IsRecording = false;
        }

        public void StartRecording()
        {
            if (!IsOpen || IsRecording) return;
            IsRecording = true;
            RecordingStarted?.Invoke();
        }

        public void StopRecording()
        {
            if (!IsRecording) return;
            IsRecording = false;
            RecordingStopped?.Invoke();
        }

        /// <summary>A control device (e.g. a microphone button) reports an event.</summary>
        public void ReceiveControlDeviceEvent(ControlDeviceEvent cdEvent)
        {
            if (IsOpen) ControlDeviceEventReceived?.Invoke(cdEvent);
        }

        /// <summary>The user says a phrase; it is ignored unless the session records.</summary>
        public void Say(string phrase)
        {
            if (!IsRecording) return;
            foreach (VuiController controller in Controllers.ToArray())
                if (controller.Focused && controller.Recognize(phrase)) return;
        }
    }
}
