using System;
using System.Collections.Generic;
using System.Threading;
using FDLink;
using Nuance.SpeechAnywhere;
using Nuance.SpeechAnywhere.Custom;
using VsSpeech;
using Xunit;

// Speech keeps one controller per process and the stand-ins play one machine, so these run in order.
[Collection("Speech")]
public class VsSpeechTests : IDisposable
{
    private class TextField : ITextControl { }

    /// <summary>
    /// Records each callback as one line so a test can compare the whole sequence. The list is
    /// locked because desktop callbacks run on another thread while the test reads Heard.
    /// </summary>
    private class Events : ISpeechEvents
    {
        private readonly List<string> heard = new List<string>();
        public Dictionary<string, string> PlaceholderValues;
        /// <summary>
        /// Run inside OnRecordingStopped, which lets a test hold a start-up at that callback.
        /// </summary>
        public Action WhenRecordingStops;

        /// <summary>
        /// Returns a copy, so the caller's array does not change as later callbacks arrive.
        /// </summary>
        public string[] Heard { get { lock (heard) return heard.ToArray(); } }
        private void Add(string line) { lock (heard) heard.Add(line); }

        public void OnRecordingStarted() => Add("recording started");
        public void OnRecordingStopped() { Add("recording stopped"); WhenRecordingStops?.Invoke(); }
        public void OnSessionAboutToBeOpened() => Add("about to open");
        public void OnSessionOpened() => Add("opened");
        public void OnControlDeviceEventReceived(int cdEvent) => Add($"device {cdEvent}");
        public void OnCommandRecognized(string id, string spokenPhrase, string content, Dictionary<string, string> placeholderValues)
        {
            PlaceholderValues = placeholderValues;
            Add($"command {id} '{spokenPhrase}' '{content}'");
        }
        public void OnError(int code, string message) => Add($"error {code}");
        public void OnTextRecognized(string text) => Add($"text {text}");
    }

    private static List<SpeechCommandSet> Commands(params SpeechCommand[] commands) =>
        new List<SpeechCommandSet> { new SpeechCommandSet { Name = "test", Commands = new List<SpeechCommand>(commands) } };

    /// <summary>
    /// Uses the cloud overload with one text control under the concept name "report". Placeholders
    /// are passed as a list, which is empty when none are given.
    /// </summary>
    private static void StartCloud(Events events, List<SpeechCommandSet> commandSets, params SpeechCommandPlaceholder[] placeholders) =>
        Speech.Start("https://speech.invalid/", "user", "token", "partner", "en-US", events,
            new List<Tuple<string, ITextControl>> { Tuple.Create("report", (ITextControl)new TextField()) }, commandSets, new List<SpeechCommandPlaceholder>(placeholders));

    private static DictationControl StartDesktopAndRecord(Events events, List<SpeechCommandSet> commandSets)
    {
        // Uses the desktop overload. The session opens asynchronously, so the helper waits for it
        // and then for recording before handing back the running application's dictation control.
        Speech.Start("user", "password", "account", "https://speech.invalid/", "en-US", events, commandSets);
        Assert.True(SpinWait.SpinUntil(Speech.IsSessionOpen, 5000));
        Speech.ToggleRecording();
        Assert.True(SpinWait.SpinUntil(Speech.IsRecording, 5000));
        return ApplicationServer.Running.GetDictationControl();
    }

    public void Dispose()
    {
        Speech.Stop();
        SpinWait.SpinUntil(() => !Speech.IsStartingUp(), 5000);
        LoginManager.AcceptsLogin = true;
        ApplicationServer.Running?.Exit();
    }

    [Fact]
    public void CloudStartRecognizesACommandWithItsPlaceholderValue()
    {
        var events = new Events();
        var section = new SpeechCommandPlaceholder { Id = "section", Values = { ["findings"] = "FINDINGS" } };
        StartCloud(events, Commands(new SpeechCommand { Id = "goto", Phrase = "go to <section>" }), section);

        Speech.ToggleRecording();
        // VuiController matches "go to findings" word by word against "go to <section>".
        // "findings" is a key of the section placeholder, so values gets section = FINDINGS and
        // content becomes "go to FINDINGS".
        Session.SharedSession.Say("go to findings");
        // The device event reaches OnControlDeviceEventReceived as its integer code, seen as
        // "device 1".
        Session.SharedSession.ReceiveControlDeviceEvent(ControlDeviceEvent.ButtonReleased);

        Assert.True(Speech.IsSessionOpen());
        Assert.Equal(new[] { "recording started", "command goto 'go to findings' 'go to FINDINGS'", "device 1" }, events.Heard);
        Assert.Equal("FINDINGS", events.PlaceholderValues["section"]);
    }

    [Fact]
    public void DesktopStartReportsCommandsDictatedTextAndApplicationCommands()
    {
        var events = new Events();
        DictationControl dictation = StartDesktopAndRecord(events, Commands(new SpeechCommand { Id = "undo", Grammar = "undo that" }));

        dictation.Say("undo that");
        dictation.Say("no change");
        dictation.RunApplicationCommand("sign", "{\"report\":1}");
        Speech.Stop();

        // During start-up the desktop path reports a recording stop before "opened". Its commands
        // arrive with an empty spoken phrase and with the grammar or the command arguments as
        // content, and Stop adds the last "recording stopped".
        Assert.Equal(new[] { "about to open", "recording stopped", "opened", "recording started", "command undo '' 'undo that'",
            "text no change", "command sign '' '{\"report\":1}'", "recording stopped" }, events.Heard);
        Assert.False(Speech.IsRunning());
    }

    [Fact]
    public void SecondStartWhileASessionIsOpenIsIgnored()
    {
        var first = new Events();
        var second = new Events();
        StartCloud(first, Commands(new SpeechCommand { Id = "undo", Phrase = "undo that" }));

        // Ignored because a cloud session is already open: the second events hear nothing and no
        // application server is started.
        Speech.Start("user", "password", "account", "https://speech.invalid/", "en-US", second, Commands());
        Speech.ToggleRecording();
        Session.SharedSession.Say("undo that");

        Assert.Empty(second.Heard);
        Assert.Null(ApplicationServer.Running);
        Assert.Equal(new[] { "recording started", "command undo 'undo that' 'undo that'" }, first.Heard);
    }

    [Fact]
    public void CloudStartThatFailsAfterOpeningClosesTheSessionAndDetachesItsHandlers()
    {
        var failed = new Events();
        var events = new Events();
        // A null placeholder list makes the cloud start throw after the session has opened. The
        // session must then be closed and start-up over, and the later session below must not call
        // the failed start's events.
        Assert.Throws<NullReferenceException>(() => Speech.Start("https://speech.invalid/", "user", "token", "partner", "en-US", failed,
            new List<Tuple<string, ITextControl>>(), Commands(new SpeechCommand { Id = "undo", Phrase = "undo that" }), null));
        Assert.False(Session.SharedSession.IsOpen);
        Assert.False(Speech.IsStartingUp());

        StartCloud(events, Commands(new SpeechCommand { Id = "undo", Phrase = "undo that" }));
        Speech.ToggleRecording();
        Session.SharedSession.Say("undo that");

        Assert.Empty(failed.Heard);
        Assert.Equal(new[] { "recording started", "command undo 'undo that' 'undo that'" }, events.Heard);
    }

    [Fact]
    public void StartWhileAnotherStartIsUnderWayCancelsThatOne()
    {
        var first = new Events();
        var held = new ManualResetEventSlim();
        var release = new ManualResetEventSlim();
        // Blocks the first, desktop start inside its recording-stopped callback until release is
        // set, so the cloud start below runs while that start is still under way.
        first.WhenRecordingStops = () => { held.Set(); release.Wait(5000); };
        Speech.Start("user", "password", "account", "https://speech.invalid/", "en-US", first, Commands());
        Assert.True(held.Wait(5000));

        StartCloud(new Events(), Commands());
        release.Set();

        Assert.Null(ApplicationServer.Running);
        Assert.True(Speech.IsSessionOpen());
        // Once released, the cancelled start must not go on to open its session, which is checked
        // by waiting half a second for "opened".
        Assert.False(SpinWait.SpinUntil(() => Array.IndexOf(first.Heard, "opened") >= 0, 500));
    }

    [Fact]
    public void RecordingCallsWithoutASessionAreIgnored()
    {
        var events = new Events();
        StartCloud(events, Commands());
        Speech.Stop();

        // After Stop there is no session, so neither call may start recording or raise a callback.
        Speech.StartRecording();
        Speech.ToggleRecording();

        Assert.False(Session.SharedSession.IsRecording);
        Assert.False(Speech.IsRecording());
        Assert.Empty(events.Heard);
    }

    [Fact]
    public void FieldNavigationCommandsAreRenamedAndCommandsNotPassedToTheEngineAreNotRegistered()
    {
        var events = new Events();
        DictationControl dictation = StartDesktopAndRecord(events, Commands(
            new SpeechCommand { Id = "SELECT_NEXT_FIELD", Grammar = "next field" },
            new SpeechCommand { Id = "SELECT_PREVIOUS_FIELD", Grammar = "previous field" },
            new SpeechCommand { Id = "local", Grammar = "local only", PassToEngine = false }));

        dictation.Say("next field");
        dictation.Say("previous field");
        dictation.Say("local only");

        // SELECT_NEXT_FIELD and SELECT_PREVIOUS_FIELD arrive without the SELECT_ prefix and with
        // empty content. A command with PassToEngine false is not registered, so its phrase comes
        // through as dictated text. Only the last three lines are compared, which skips the
        // start-up lines.
        Assert.Equal(new[] { "command NEXT_FIELD '' ''", "command PREVIOUS_FIELD '' ''", "text local only" }, events.Heard[^3..]);
    }

    [Fact]
    public void RefusedLoginReportsLoginFailedAndResets()
    {
        var events = new Events();
        LoginManager.AcceptsLogin = false;

        Speech.Start("user", "wrong", "account", "https://speech.invalid/", "en-US", events, Commands());
        // A refused login still ends start-up, so the test waits for that rather than for an open
        // session.
        Assert.True(SpinWait.SpinUntil(() => !Speech.IsStartingUp(), 5000));

        // The failure arrives through OnError with code 2, after the about-to-open callback and
        // with no "opened".
        Assert.Equal(new[] { "about to open", "error 2" }, events.Heard);
        Assert.False(Speech.IsSessionOpen());
        Assert.Null(ApplicationServer.Running);
    }

    [Fact]
    public void ApplicationWithAUserAlreadyLoggedInKeepsRunningAfterStop()
    {
        var running = new ApplicationServer();
        ApplicationServer.Running = running;
        // A user is logged in before Speech starts, and Stop must leave that application and its
        // login as they were.
        running.GetLoginManager().LoginAdvancedAsync("someone", "secret", "account", "server", null);
        Assert.True(SpinWait.SpinUntil(running.GetLoginManager().IsUserLoggedIn, 5000));

        StartDesktopAndRecord(new Events(), Commands());
        Speech.Stop();

        Assert.Same(running, ApplicationServer.Running);
        Assert.True(running.GetLoginManager().IsUserLoggedIn());
    }
}
