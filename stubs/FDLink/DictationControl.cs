// Stand-in for the desktop speech application's dictation control (no recognizer here): it holds
// the command grammars (a grammar is the phrase that says the command), and while it is enabled and
// the recorder records, Say reports an utterance as that command or as text dictated into the
// dictation field; RunApplicationCommand reports a command that the application runs itself.
using System;
using System.Collections.Generic;

namespace FDLink
{
    public interface ICommandDetails
    {
        string CommandId { get; }
    }

    public interface IRecognitionResultReceivedEventArgs
    {
        bool IsCommand { get; }
        ICommandDetails CommandDetails { get; }
        string DictationText { get; }
        string FieldId { get; }
    }

    public class DictationControl
    {
        private class Result : IRecognitionResultReceivedEventArgs, ICommandDetails
        {
            public bool IsCommand => CommandId != null;
            public ICommandDetails CommandDetails => this;
            public string CommandId { get; set; }
            public string DictationText { get; set; }
            public string FieldId { get; set; }
        }

        private readonly RecordingControl recorder;
        private readonly Dictionary<string, string> grammars = new Dictionary<string, string>();
        private bool enabled;

        public event Action<IRecognitionResultReceivedEventArgs> RecognitionResultReceived;
        public event Action<string, string> CommandRecognized;

        public DictationControl(RecordingControl recorder) => this.recorder = recorder;

        public void RemoveAllCommands() => grammars.Clear();

        public void AddCommandGrammarEmbedded2(string commandId, string grammar) => grammars[commandId] = grammar;

        public void SetEnabled(bool enable) => enabled = enable;

        public void Say(string utterance)
        {
            if (!enabled || recorder.Status != RecordingStatusType.Recording) return;
            string commandId = null;
            foreach (KeyValuePair<string, string> grammar in grammars)
                if (string.Equals(grammar.Value, utterance, StringComparison.OrdinalIgnoreCase)) commandId = grammar.Key;
            RecognitionResultReceived?.Invoke(new Result { CommandId = commandId, DictationText = utterance, FieldId = commandId == null ? "TextField.Dictation" : null });
        }

        public void RunApplicationCommand(string command, string json)
        {
            if (enabled) CommandRecognized?.Invoke(command, json);
        }
    }
}
