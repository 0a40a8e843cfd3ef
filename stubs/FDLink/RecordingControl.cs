// Stand-in for the desktop speech application's recording control (no microphone here): it starts
// and stops recording and reports each change of status with the one before it.
namespace FDLink
{
    public enum RecordingStatusType
    {
        Stopped,
        Recording
    }

    public delegate void RecordingStatusChangedHandler(RecordingStatusType current, RecordingStatusType previous);

    public class RecordingControl
    {
        public RecordingStatusType Status { get; private set; } = RecordingStatusType.Stopped;

        public event RecordingStatusChangedHandler RecordingStatusChanged;

        public void StartRecording(string options) => SetStatus(RecordingStatusType.Recording);

        public void StopRecording() => SetStatus(RecordingStatusType.Stopped);

        private void SetStatus(RecordingStatusType status)
        {
            if (status == Status) return;
            RecordingStatusType previous = Status;
            Status = status;
            RecordingStatusChanged?.Invoke(status, previous);
        }
    }
}
