// Stand-in for the cloud speech SDK's voice UI controller: it holds its text controls with their
// concept names, its command sets and placeholders, and recognizes a phrase said to the session
// when it matches one of its commands, placeholders filled with one of their spoken keys.
using System;
using System.Collections.Generic;
using Nuance.SpeechAnywhere.Custom;

namespace Nuance.SpeechAnywhere
{
    public delegate void CommandRecognizedHandler(string id, string spokenPhrase, string content, Dictionary<string, string> placeholderValues);

    public class VuiController
    {
        private readonly Dictionary<ITextControl, string> conceptNames = new Dictionary<ITextControl, string>();
        private CommandSet[] commandSets = new CommandSet[0];
        private CommandPlaceholder[] placeholders = new CommandPlaceholder[0];

        public string Language { get; set; }
        public bool Focused { get; set; }
        public ITextControl[] Controls { get; private set; } = new ITextControl[0];

        public event CommandRecognizedHandler CommandRecognized;

        public void SetConceptName(ITextControl control, string conceptName) => conceptNames[control] = conceptName;

        public void AssignCommandSets(CommandSet[] sets) => commandSets = sets;

        public void AssignCommandPlaceholders(CommandPlaceholder[] placeholderObjects) => placeholders = placeholderObjects;

        public void Open(ITextControl[] controls)
        {
            if (!Session.SharedSession.IsOpen) throw new InvalidOperationException("The session is not open.");
            Controls = controls;
            Session.SharedSession.Controllers.Add(this);
        }

        public void Close()
        {
            Focused = false;
            Session.SharedSession.Controllers.Remove(this);
        }

        internal bool Recognize(string phrase)
        {
            string[] said = phrase.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            foreach (CommandSet set in commandSets)
                foreach (CommandSet.Command command in set.Commands)
                {
                    string[] words = command.Phrase.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length != said.Length) continue;
                    var values = new Dictionary<string, string>();
                    var content = new List<string>();
                    int i = 0;
                    for (; i < words.Length; i++)
                    {
                        CommandPlaceholder placeholder = Array.Find(placeholders, p => words[i] == "<" + p.Id + ">");
                        string value = null;
                        if (placeholder == null ? !string.Equals(words[i], said[i], StringComparison.OrdinalIgnoreCase)
                            : !placeholder.TryGetValue(said[i], out value)) break;
                        if (placeholder != null) values[placeholder.Id] = value;
                        content.Add(value ?? words[i]);
                    }
                    if (i < words.Length) continue;
                    CommandRecognized?.Invoke(command.Id, phrase, string.Join(" ", content), values);
                    return true;
                }
            return false;
        }
    }
}
