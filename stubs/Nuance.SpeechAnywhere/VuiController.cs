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
        private ITextControl[] controls = new ITextControl[0];

        public string Language { get; set; }
        public bool Focused { get; set; }

        public event CommandRecognizedHandler CommandRecognized;

        public void SetConceptName(ITextControl control, string conceptName) => conceptNames[control] = conceptName;

        public void AssignCommandSets(CommandSet[] sets) => commandSets = sets;

        public void AssignCommandPlaceholders(CommandPlaceholder[] placeholderObjects) => placeholders = placeholderObjects;

        public void Open(ITextControl[] textControls)
        {
            if (!Session.SharedSession.IsOpen) throw new InvalidOperationException("The session is not open.");
            controls = textControls;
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
                    var values = new Dictionary<string, string>();
                    var content = new List<string>();
                    if (!Matches(command.Phrase.Split(' ', StringSplitOptions.RemoveEmptyEntries), said, values, content)) continue;
                    CommandRecognized?.Invoke(command.Id, phrase, string.Join(" ", content), values);
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Word by word: a plain word matches itself, a placeholder one of its spoken keys, whose
        /// value goes into values and content.
        /// </summary>
        private bool Matches(string[] words, string[] said, Dictionary<string, string> values, List<string> content)
        {
            if (words.Length != said.Length) return false;
            for (int i = 0; i < words.Length; i++)
            {
                CommandPlaceholder placeholder = Array.Find(placeholders, p => words[i] == "<" + p.Id + ">");
                if (placeholder == null)
                {
                    if (!string.Equals(words[i], said[i], StringComparison.OrdinalIgnoreCase)) return false;
                    content.Add(words[i]);
                }
                else
                {
                    if (!placeholder.TryGetValue(said[i], out string value)) return false;
                    values[placeholder.Id] = value;
                    content.Add(value);
                }
            }
            return true;
        }
    }
}
