// Stand-in for the cloud speech SDK's command sets and command placeholders: a named set of
// commands, each with its id and the phrase that says it ("<id>" in a phrase stands for a
// placeholder), and a placeholder's spoken keys with the value that each key stands for.
using System;
using System.Collections.Generic;

namespace Nuance.SpeechAnywhere
{
    public class CommandSet
    {
        public class Command
        {
            public string Id, Phrase, DisplayString, Description;
        }

        public string Name { get; }
        public string Description { get; }
        public List<Command> Commands { get; } = new List<Command>();

        public CommandSet(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public void CreateCommand(string id, string phrase, string displayString, string description)
        {
            Commands.Add(new Command { Id = id, Phrase = phrase, DisplayString = displayString, Description = description });
        }
    }

    public class CommandPlaceholder
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Id { get; }
        public string Label { get; }

        public CommandPlaceholder(string id, string label)
        {
            Id = id;
            Label = label;
        }

        public void SetValues(string[] keys, string[] valuesOfKeys)
        {
            values.Clear();
            for (int i = 0; i < keys.Length; i++) values[keys[i]] = valuesOfKeys[i];
        }

        public bool TryGetValue(string spokenKey, out string value) => values.TryGetValue(spokenKey, out value);
    }
}
