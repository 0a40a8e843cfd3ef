/*
 * COM-visible description of one voice command: the Nuance controller reads Id, Phrase,
 * DisplayString and Description, while Fluency reads Id and Grammar when PassToEngine is true.
 */
using System.Runtime.InteropServices;

namespace VsSpeech {
    
    [ComVisible(true)]
    [Guid("1333833D-7166-412F-BC89-F45A968FDEFF")]
    public class SpeechCommand {
        public string Id { get; set; }
        public string Phrase { get; set; }
        public string DisplayString { get; set; }
        public string Description { get; set; }
        public string Grammar { get; set; }
        public bool PassToEngine { get; set; } = true;
    }

}
