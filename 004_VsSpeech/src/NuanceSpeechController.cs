/*
 * Connects the process-wide speech session to a voice UI controller for a set of text controls.
 * Initialize opens the shared session, attaches its recording and control-device events, builds
 * command sets and placeholders from the caller's lists, names each control's concept, and opens
 * the controller on those controls. The event handlers keep mIsRecording in step and pass each
 * event on to the caller's ISpeechEvents. Cleanup undoes this setup and returns the object to
 * idle, after which Initialize may run again.
 */
#nullable disable
using Nuance.SpeechAnywhere;
using Nuance.SpeechAnywhere.Custom;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace VsSpeech {
    
    class NuanceSpeechController : SpeechController {

        private VuiController mVuiController;
        private ISpeechEvents mSpeechEvents;
        private bool mIsStartingUp = false;
        private bool mIsRecording = false;
        /// <summary>
        /// Set when any command is created; it decides both whether commands, placeholders and the
        /// CommandRecognized handler are assigned, and whether Cleanup detaches that handler, so
        /// both uses must stay in step.
        /// </summary>
        private bool mHasAtLeastOneCommand = false;
        private bool mIsSessionOpen = false;
        /// <summary>
        /// Static so that every instance in the process shares one flag.
        /// </summary>
        private static bool sAssemblyResolveAdded = false;

        public NuanceSpeechController() {
            // One handler serves every controller, so it is added only once per process.
            if (sAssemblyResolveAdded) return;
            sAssemblyResolveAdded = true;
            // The handler answers only for System.Runtime.CompilerServices.Unsafe, returning
            // whatever assembly holds the Unsafe type for any requested version; returning null
            // for other names lets normal resolution carry on.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) => {
                var assemblyName = new AssemblyName(args.Name);
                if (assemblyName.Name == "System.Runtime.CompilerServices.Unsafe") {
                    return typeof(Unsafe).Assembly;
                }
                return null;
            };
        }

        /// <summary>
        /// Runs synchronously and returns at once if a session is already open. On success both
        /// flags end as open and not starting; on any exception Cleanup runs and the exception
        /// reaches the caller.
        /// </summary>
        public void Initialize(string serviceUrl, string userName, string organizationToken, string partnerGuid, string language, ISpeechEvents speechEvents, List<Tuple<string, ITextControl>> textControls, List<SpeechCommandSet> commandSets, List<SpeechCommandPlaceholder> placeholders) {
            if (mIsSessionOpen) return;
            mIsStartingUp = true;
            try {
                // Open the session
                Session.SharedSession.ServiceURL = serviceUrl;
                // Opened before event subscription and controller setup. If anything below throws,
                // Cleanup closes the session and detaches the handlers before the exception goes on.
                Session.SharedSession.Open(userName, organizationToken, partnerGuid, "VsSpeech");
                // Cleanup detaches the session handlers only when this field is non-null, so it is
                // set just before they are attached.
                mSpeechEvents = speechEvents;
                Session.SharedSession.RecordingStarted += OnRecordingStarted;
                Session.SharedSession.RecordingStopped += OnRecordingStopped;
                Session.SharedSession.ControlDeviceEventReceived += OnControlDeviceEventReceived;
                // Create VUI controller
                mVuiController = new VuiController {
                    Language = language
                };
                // Set up commands
                mHasAtLeastOneCommand = false;
                // One CommandSet per input set, in the same order; a set with no commands is still
                // created but does not raise the flag.
                var commandSetObjects = new CommandSet[commandSets.Count];
                for (int i = 0; i < commandSets.Count; i++) {
                    commandSetObjects[i] = new CommandSet(commandSets[i].Name, commandSets[i].Description);
                    for (int j = 0; j < commandSets[i].Commands.Count; j++) {
                        var command = commandSets[i].Commands[j];
                        commandSetObjects[i].CreateCommand(command.Id, command.Phrase, command.DisplayString, command.Description);
                        // For example, sets holding 0 and 3 commands give a true flag once the
                        // first command of the second set is created.
                        mHasAtLeastOneCommand = true;
                    }
                }
                // When no set holds a command, the placeholder list is ignored and no command
                // handler is attached.
                if (mHasAtLeastOneCommand) {
                    var placeholderObjects = new CommandPlaceholder[placeholders.Count];
                    for (int i = 0; i < placeholders.Count; i++) {
                        placeholderObjects[i] = new CommandPlaceholder(placeholders[i].Id, placeholders[i].Label);
                        // A Dictionary enumerates Keys and Values in matching order, so the i-th
                        // key is paired with the i-th value.
                        placeholderObjects[i].SetValues(placeholders[i].Values.Keys.ToArray(), placeholders[i].Values.Values.ToArray());
                    }
                    // Assign commands to controller
                    mVuiController.CommandRecognized += OnCommandRecognized;
                    mVuiController.AssignCommandSets(commandSetObjects);
                    mVuiController.AssignCommandPlaceholders(placeholderObjects);
                }
                // Item1 is the concept name and Item2 the control it is given to.
                foreach (var textControl in textControls) mVuiController.SetConceptName(textControl.Item2, textControl.Item1);
                // Attach session to controller
                var controls = new ITextControl[textControls.Count];
                // The controls are opened in the same order as the caller's list.
                for (int i = 0; i < textControls.Count; i++) controls[i] = textControls[i].Item2;
                mVuiController.Open(controls);
                mVuiController.Focused = true;
                // The flags change only after every step has succeeded, so IsSessionOpen never
                // reports a partly built session.
                mIsSessionOpen = true;
                mIsStartingUp = false;
            } catch {
                // Cleanup does its work here because mIsStartingUp is still true; the bare throw
                // rethrows the original exception with its stack trace.
                Cleanup();
                throw;
            }
        }

        /// <summary>
        /// Reports this object's open session rather than whether any external application is
        /// running.
        /// </summary>
        public override bool IsRunning {
            get { return mIsSessionOpen; }
        }

        public override bool IsStartingUp {
            get { return mIsStartingUp; }
        }

        public override bool IsRecording {
            get { return mIsRecording; }
        }

        public override bool IsSessionOpen {
            get { return mIsSessionOpen; }
        }

        /// <summary>
        /// mIsRecording is not changed here; it follows the session's RecordingStarted event.
        /// </summary>
        public override void StartRecording() {
            if (!mIsSessionOpen || mIsRecording) return;
            Session.SharedSession.StartRecording();
        }

        public override void StopRecording() {
            if (!mIsSessionOpen || !mIsRecording) return;
            Session.SharedSession.StopRecording();
        }

        public override void Cleanup() {
            // Also cleans up a start that failed part way.
            if (!mIsSessionOpen && !mIsStartingUp) return;
            mIsStartingUp = false;
            mIsSessionOpen = false;
            Session.SharedSession.Close();
            if (mSpeechEvents != null) {
                Session.SharedSession.RecordingStarted -= OnRecordingStarted;
                Session.SharedSession.RecordingStopped -= OnRecordingStopped;
                Session.SharedSession.ControlDeviceEventReceived -= OnControlDeviceEventReceived;
                // Detached only when Initialize attached it, which the command flag records.
                if (mHasAtLeastOneCommand) mVuiController.CommandRecognized -= OnCommandRecognized;
                mSpeechEvents = null;
            }
            // The controller is closed only if it was created before any failure.
            if (mVuiController != null) { mVuiController.Close(); mVuiController = null; }
        }

        private void OnRecordingStarted() {
            mIsRecording = true;
            mSpeechEvents?.OnRecordingStarted();
        }

        private void OnRecordingStopped() {
            mIsRecording = false;
            mSpeechEvents?.OnRecordingStopped();
        }

        private void OnControlDeviceEventReceived(ControlDeviceEvent cdEvent) {
            mSpeechEvents?.OnControlDeviceEventReceived((int)cdEvent);
        }

        private void OnCommandRecognized(string id, string spokenPhrase, string content, Dictionary<string, string> placeholderValues) {
            mSpeechEvents?.OnCommandRecognized(id, spokenPhrase, content, placeholderValues);
        }

    }

}
