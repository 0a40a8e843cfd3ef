/*
 * COM-visible command placeholder; the Nuance controller hands its Id, Label and Values keys and
 * values, paired in order, to the engine.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VsSpeech {
    
    [ComVisible(true)]
    [Guid("DC6B896C-7C99-4981-B26B-01694ED85F2E")]
    public class SpeechCommandPlaceholder {
        public string Id { get; set; }
        public string Label { get; set; }
        public Dictionary<string, string> Values { get; set; } = new Dictionary<string, string>();
    }
    
}
