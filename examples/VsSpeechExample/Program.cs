// Starts each speech back end through Speech with one command from the command line, toggles
// recording, says the command's phrase (and, on the desktop application, dictates text), then stops;
// last, one desktop start whose login the stand-in refuses.
// Usage: VsSpeechExample <command id> <command phrase> <dictated text>   e.g. undo "undo that" "the patient is well"
using System;
using System.Collections.Generic;
using System.Threading;
using FDLink;
using Nuance.SpeechAnywhere;
using Nuance.SpeechAnywhere.Custom;
using VsSpeech;

// Exactly three arguments are required: the command id, the phrase that says the command, and the
// text to dictate.
if (args.Length != 3)
{
    Console.Error.WriteLine("Usage: VsSpeechExample <command id> <command phrase> <dictated text>");
    return 1;
}
var events = new PrintingEvents();
// Phrase and Grammar both take the same phrase, so the phrase said later is the one the command is
// defined by.
var commandSets = new List<SpeechCommandSet> { new SpeechCommandSet { Name = "example", Commands = { new SpeechCommand { Id = args[0], Phrase = args[1], Grammar = args[1] } } } };

Console.WriteLine("-- cloud speech");
Speech.Start("https://speech.invalid/", "user", "org-token", "partner-guid", "en-US", events,
    new List<Tuple<string, ITextControl>> { Tuple.Create("report", (ITextControl)new TextField()) }, commandSets, new List<SpeechCommandPlaceholder>());
Console.WriteLine($"session open: {Speech.IsSessionOpen()}");
Speech.ToggleRecording();
// Session.Say drops the phrase unless the session records. It then hands the phrase only to
// focused controllers and stops at the first one that recognizes it.
Session.SharedSession.Say(args[1]);
// The stub session passes a control-device event to its listeners only while the session is open.
Session.SharedSession.ReceiveControlDeviceEvent(ControlDeviceEvent.ButtonPressed);
Speech.Stop();

Console.WriteLine("-- desktop speech application");
// This second Start overload is told apart by its arguments: user, password, account, server,
// language, events and command sets.
Speech.Start("user", "password", "account", "https://speech.invalid/", "en-US", events, commandSets);
// In the stub, both the application start and the login run on Task.Run, so the result arrives
// later. SpinUntil gives up after 5000 ms and returns false, and that result is ignored, so the
// run goes on either way.
SpinWait.SpinUntil(() => !Speech.IsStartingUp(), 5000);
Speech.ToggleRecording();
SpinWait.SpinUntil(Speech.IsRecording, 5000);
// Running is null when no instance was started, and in that case this line throws
// NullReferenceException.
DictationControl dictation = ApplicationServer.Running.GetDictationControl();
// The stub DictationControl ignores an utterance unless it is enabled and its recorder records. An
// utterance equal, ignoring case, to a registered grammar comes back as that command; any other
// text comes back as dictation with field id "TextField.Dictation".
dictation.Say(args[1]);
dictation.Say(args[2]);
// RunApplicationCommand raises CommandRecognized with the command and the JSON text unchanged, but
// only while the control is enabled.
dictation.RunApplicationCommand("application-command", "{\"source\":\"application\"}");
Speech.Stop();

Console.WriteLine("-- desktop speech application, login refused");
// AcceptsLogin is static and is read only when the login task runs. Setting it here therefore
// makes every later login in this process fail.
LoginManager.AcceptsLogin = false;
Speech.Start("user", "wrong password", "account", "https://speech.invalid/", "en-US", events, commandSets);
SpinWait.SpinUntil(() => !Speech.IsStartingUp(), 5000);
Console.WriteLine($"session open: {Speech.IsSessionOpen()}, starting up: {Speech.IsStartingUp()}");
return 0;

/// <summary>
/// ITextControl has no members, so an empty class is enough to hand a control to the cloud start.
/// </summary>
class TextField : ITextControl
{
}

class PrintingEvents : ISpeechEvents
{
    public void OnRecordingStarted() => Console.WriteLine("recording started");
    public void OnRecordingStopped() => Console.WriteLine("recording stopped");
    public void OnSessionAboutToBeOpened() => Console.WriteLine("session about to be opened");
    public void OnSessionOpened() => Console.WriteLine("session opened");
    public void OnControlDeviceEventReceived(int cdEvent) => Console.WriteLine($"control device event {cdEvent}");
    /// <summary>
    /// placeholderValues may be null, and the null-conditional then prints a count of 0.
    /// </summary>
    public void OnCommandRecognized(string id, string spokenPhrase, string content, Dictionary<string, string> placeholderValues) =>
        Console.WriteLine($"command {id}: spoken \"{spokenPhrase}\", content \"{content}\", placeholders {placeholderValues?.Count ?? 0}");
    public void OnError(int code, string message) => Console.WriteLine($"error {code}: {message}");
    public void OnTextRecognized(string text) => Console.WriteLine($"text: {text}");
}
