namespace DaldaRen
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The .NET view of the source interface: one event per callback. The runtime creates the
    /// provider named in the attribute, with the COM object as its connection point container.
    /// </summary>
    [ComEventInterface(typeof(_IAudioSegmentDecoderEvents), typeof(_IAudioSegmentDecoderEvents_EventProvider)), ComVisible(false)]
    public interface _IAudioSegmentDecoderEvents_Event
    {
        
        event _IAudioSegmentDecoderEvents_requestAudioBytesEventHandler requestAudioBytes;
        
        event _IAudioSegmentDecoderEvents_onAudioDecodedEventHandler onAudioDecoded;
        
        event _IAudioSegmentDecoderEvents_requestAudioBytes2EventHandler requestAudioBytes2;
        
        event _IAudioSegmentDecoderEvents_headerProcessedEventHandler headerProcessed;
    }
    
    public delegate void _IAudioSegmentDecoderEvents_requestAudioBytesEventHandler(int a, int b);
    
    public delegate void _IAudioSegmentDecoderEvents_onAudioDecodedEventHandler(int a, int b);
    
    public delegate void _IAudioSegmentDecoderEvents_requestAudioBytes2EventHandler(long a, long b);
    
    public delegate void _IAudioSegmentDecoderEvents_headerProcessedEventHandler(long a);
}
