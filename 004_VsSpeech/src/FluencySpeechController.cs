#nullable disable
using FDLink;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;

namespace VsSpeech {

    /// <summary>
    /// Drives a Fluency session through FDLink. Startup runs on a worker thread in three stages:
    /// connect or start the app, log in, then open the session. Each stage bails out if Cleanup
    /// cleared mIsStartingUp.
    /// </summary>
    class FluencySpeechController : SpeechController {

        private string mUserName;
        private string mPassword;
        private string mAccount;
        private string mServerURL;
        private string mLanguage;
        private ISpeechEvents mSpeechEvents;
        private List<SpeechCommandSet> mCommandSets;
        private Application mFluency;
        private ApplicationServer mServer;
        private LoginManager mLogin;
        private RecordingControl mRecorder;
        private DictationControl mDictationControl;
        private bool mIsStartingUp = false;
        private bool mIsRecording = false;
        private bool mIsSessionOpen = false;
        private bool mAlreadyLoggedIn = false;
        private static bool sAssemblyResolveAdded = false;

        /// <summary>
        /// Adds the AssemblyResolve handler once per process; later controllers, including the
        /// temporary one made by Speech.IsRunning, use the same handler.
        /// </summary>
        public FluencySpeechController() {
            if (sAssemblyResolveAdded) return;
            sAssemblyResolveAdded = true;
            // The Fluency assemblies need to be loaded from the sub-assemblies folder
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => {
                // Only the simple name is used, so version and public key token are ignored when
                // probing the fdlink folder.
                var absoluteAssemblyName = new AssemblyName(args.Name);
                var assemblyName = $"{absoluteAssemblyName.Name}.dll";
                var assemblyPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fdlink", assemblyName);
                if (File.Exists(assemblyPath)) {
                    return Assembly.LoadFrom(assemblyPath);
                }
                // Returning null lets other resolve handlers or the normal failure take over.
                return null;
            };
        }

        public void Initialize(string userName, string password, string account, string server, string language, ISpeechEvents speechEvents, List<SpeechCommandSet> commandSets) {
            // A second call while a session is open is ignored. A call during startup is not
            // blocked and overwrites the stored settings.
            if (mIsSessionOpen) return;
            mIsStartingUp = true;
            mUserName = userName;
            mPassword = password;
            mAccount = account;
            mServerURL = server;
            mLanguage = language;
            mSpeechEvents = speechEvents;
            mCommandSets = commandSets;

            // Raised on the caller's thread before any work starts. All later callbacks arrive on
            // worker or FDLink event threads.
            mSpeechEvents.OnSessionAboutToBeOpened();

            Task.Run(() => { // Create a new thread to prevent a deadlock situation when Start() launches a non-running Fluency instance
                try {
                    mFluency = new Application();
                    mServer = mFluency.Connect() as ApplicationServer;
                    // Cleanup may have run while Connect was blocking. In that case mFluency is
                    // left unused and nothing is reset here.
                    if (!mIsStartingUp) return; // This check needs to be performed in between every step in case the user has cancelled the startup process
                    if (mServer == null) { // If the result is null, this indicates that Fluency was not open. We need to open it all ourselves.
                        mFluency.NoSplash = true;
                        mFluency.DisableAutoLogin = true;
                        // AttemptLogin then runs when the started instance reports completion. The
                        // handler is detached again in HardReset.
                        mFluency.StartCompleted += AttemptLogin;
                        try {
                            mFluency.StartAsync();
                        } catch (Exception ex) {
                            mSpeechEvents.OnError(Errors.APPLICATION_START_FAILED, ex.Message);
                            HardReset(); // If something went wring, the connection process could only be partially done, we better hard reset
                        }
                    } else { // Server was not null, this indicates to us that Fluency was open and the app got connected to it.
                        AttemptLogin(mServer);
                    }
                } catch (Exception ex) { // If anything went wrong, we better perform a hard reset to be sure
                    mSpeechEvents?.OnError(Errors.APPLICATION_START_FAILED, ex.Message);
                    HardReset();
                }
            });
        }

        /// <summary>
        /// Used both as the StartCompleted handler and as a direct call when Fluency was already
        /// running.
        /// </summary>
        private void AttemptLogin(IApplicationServer applicationServer) {
            if (!mIsStartingUp) return;
            try {
                mServer = applicationServer as ApplicationServer;
                mLogin = mServer.GetLoginManager() as LoginManager;
                // Subscribe before deciding whether to log in, so OpenSession runs whether login
                // is asynchronous or skipped.
                mLogin.LoginCompleted += OpenSession;
                // Remembered so that HardReset neither logs out nor exits an instance whose user
                // was already logged in.
                mAlreadyLoggedIn = mLogin.IsUserLoggedIn();
                if (!mAlreadyLoggedIn) { // IF we already logged in, we don't have to perform it again
                    try {
                        // The last argument is passed as null.
                        mLogin.LoginAdvancedAsync(mUserName, mPassword, mAccount, mServerURL, null);
                    } catch (Exception ex) { // Could not perform login
                        mSpeechEvents.OnError(Errors.LOGIN_FAILED, ex.Message);
                        HardReset();
                    }
                } else OpenSession(true);
                // We are not opening a session now, we have to wait for the OpenSession function. LoginAsync will handle that
            } catch (Exception ex) {
                mSpeechEvents?.OnError(Errors.LOGIN_FAILED, ex.Message);
                HardReset();
            }
        }

        /// <summary>
        /// Runs from LoginCompleted or directly. It only marks the session open if every setup step
        /// succeeds; any exception resets everything.
        /// </summary>
        private void OpenSession(bool loginSucceeded) {
            if (!mIsStartingUp) return; // Perform check after gigantic wait operation
            if (!loginSucceeded) {
                mSpeechEvents.OnError(Errors.LOGIN_FAILED, "Login failed.");
                HardReset();
                return;
            } else {
                try {
                    mRecorder = mServer.GetRecordingControl() as RecordingControl;
                    mRecorder.RecordingStatusChanged += OnRecordingStatusChanged;
                    mSpeechEvents.OnRecordingStopped(); // In Fluency, the recording is initially stopped
                    mDictationControl = mServer.GetDictationControl() as DictationControl;
                    mDictationControl.RecognitionResultReceived += OnRecognitionResultReceived;
                    mDictationControl.CommandRecognized += OnCommandRecognized;
                    // Clears commands left from a previous session before registering this one's.
                    mDictationControl.RemoveAllCommands();
                    foreach (var commandSet in mCommandSets) {
                        foreach (var cmd in commandSet.Commands) {
                            // Commands with PassToEngine false are not registered with the engine.
                            // Grammar is sent as-is.
                            if (cmd.PassToEngine) mDictationControl.AddCommandGrammarEmbedded2(cmd.Id, cmd.Grammar);
                        }
                    }
                } catch (Exception ex) {
                    mSpeechEvents.OnError(Errors.SESSION_OPEN_FAILED, ex.Message);
                    HardReset();
                    return;
                }
                if (!mIsStartingUp) return; // Cleanup may have reset everything during setup
                // Enabled only after all handlers and commands are in place, so no result arrives
                // before setup completes.
                mDictationControl.SetEnabled(true);
                // The open flag is set before startup is cleared, so the controller never reports
                // itself as neither starting nor open in between.
                mIsSessionOpen = true;
                mIsStartingUp = false;
                mSpeechEvents.OnSessionOpened();
            }
        }

        public override bool IsRunning {
            get {
                // With no instance yet, a throwaway Application is created just to ask whether
                // Fluency runs.
                if (mFluency != null) return mFluency.IsRunning();
                else return new FDLink.Application().IsRunning();
            }
        }

        public override bool IsStartingUp {
            get { return mIsStartingUp; }
        }

        public override bool IsSessionOpen {
            get { return mIsSessionOpen; }
        }

        public override bool IsRecording {
            get { return mIsRecording; }
        }

        public override void StartRecording() {
            if (!mIsSessionOpen || mIsRecording) return;
            // Only requests recording. mIsRecording changes when RecordingStatusChanged fires.
            mRecorder.StartRecording("");
        }

        public override void StopRecording() {
            if (!mIsSessionOpen || !mIsRecording) return;
            mRecorder.StopRecording();
        }

        public override void Cleanup() {
            // Also cancels a startup in progress. The worker stages see mIsStartingUp false and
            // stop.
            if (mIsSessionOpen || mIsStartingUp) HardReset();
        }

        /// <summary>
        /// Tears down whatever partial state exists and clears all settings, including the stored
        /// password. The flags are cleared first so in-flight startup stages abort.
        /// </summary>
        private void HardReset() {
            mIsSessionOpen = false;
            mIsStartingUp = false;
            try {
                if (mRecorder != null) {
                    mRecorder.StopRecording();
                    mRecorder.RecordingStatusChanged -= OnRecordingStatusChanged;
                }
                if (mDictationControl != null) {
                    mDictationControl.SetEnabled(false);
                    mDictationControl.RemoveAllCommands();
                    mDictationControl.RecognitionResultReceived -= OnRecognitionResultReceived;
                    mDictationControl.CommandRecognized -= OnCommandRecognized;
                }
                // Logout and exit happen only when this controller did the login itself, leaving
                // an existing user's Fluency running.
                if (!mAlreadyLoggedIn) {
                    mLogin?.Logout();
                    mServer?.Exit();
                }
                if (mFluency != null) mFluency.StartCompleted -= AttemptLogin;
                if (mLogin != null) mLogin.LoginCompleted -= OpenSession;
            } catch {
                // the error could be that's closed already, we do not need to handle this
            }
            mFluency = null;
            mDictationControl = null;
            mLogin = null;
            mServer = null;
            mRecorder = null;
            mIsRecording = false;
            mUserName = null;
            mPassword = null;
            mAccount = null;
            mServerURL = null;
            mLanguage = null;
            // After this, late events find mSpeechEvents null and are dropped by the ?. calls.
            mSpeechEvents = null;
            mCommandSets = null;
        }

        private void OnRecordingStatusChanged(RecordingStatusType current, RecordingStatusType previous) {
            // Any status other than Recording counts as stopped.
            if (current == RecordingStatusType.Recording) {
                mIsRecording = true;
                mSpeechEvents?.OnRecordingStarted();
            } else {
                mIsRecording = false;
                mSpeechEvents?.OnRecordingStopped();
            }
        }

        private void OnRecognitionResultReceived(IRecognitionResultReceivedEventArgs args) {
            if (args.IsCommand) {
                // The two field-navigation IDs are mapped to NEXT_FIELD and PREVIOUS_FIELD without
                // dictation text. Other commands pass their dictation text as content.
                if (args.CommandDetails.CommandId == "SELECT_NEXT_FIELD") mSpeechEvents?.OnCommandRecognized("NEXT_FIELD", "", "", null);
                else if (args.CommandDetails.CommandId == "SELECT_PREVIOUS_FIELD") mSpeechEvents?.OnCommandRecognized("PREVIOUS_FIELD", "", "", null);
                else mSpeechEvents?.OnCommandRecognized(args.CommandDetails.CommandId, "", args.DictationText, null);
            }
            else if (args.FieldId == "TextField.Dictation") mSpeechEvents?.OnTextRecognized(args.DictationText);
        }

        /// <summary>
        /// The JSON payload is passed as content. The spoken phrase is empty and there are no
        /// placeholder values.
        /// </summary>
        private void OnCommandRecognized(string command, string json) {
            mSpeechEvents?.OnCommandRecognized(command, "", json, null);
        }

    }
}
