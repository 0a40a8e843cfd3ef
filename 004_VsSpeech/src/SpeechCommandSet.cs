/*
 * Named group of commands; the Nuance controller turns each group into one CommandSet, while
 * Fluency reads only its Commands.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VsSpeech {
    
    [ComVisible(true)]
    [Guid("8B9D4492-B58E-498E-9756-A88606D37996")]
    public class SpeechCommandSet {
        public string Name { get; set; }
        public string Description { get; set; }
        public List<SpeechCommand> Commands { get; set; } = new List<SpeechCommand>();
    }

}
