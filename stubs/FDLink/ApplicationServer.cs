// Stand-in for a running instance of the desktop speech application, as its link library shows it:
// one login manager, recording control and dictation control each, until it exits.
namespace FDLink
{
    public interface IApplicationServer
    {
        LoginManager GetLoginManager();
        RecordingControl GetRecordingControl();
        DictationControl GetDictationControl();
        void Exit();
    }

    public class ApplicationServer : IApplicationServer
    {
        /// <summary>The instance that runs on this machine, or null.</summary>
        public static ApplicationServer Running { get; set; }

        private readonly LoginManager login = new LoginManager();
        private readonly RecordingControl recorder = new RecordingControl();
        private readonly DictationControl dictation;

        public ApplicationServer() => dictation = new DictationControl(recorder);

        public LoginManager GetLoginManager() => login;
        public RecordingControl GetRecordingControl() => recorder;
        public DictationControl GetDictationControl() => dictation;

        public void Exit()
        {
            recorder.StopRecording();
            login.Logout();
            if (Running == this) Running = null;
        }
    }
}
