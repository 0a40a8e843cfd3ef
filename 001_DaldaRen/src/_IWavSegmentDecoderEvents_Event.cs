namespace DaldaRen
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The .NET view of the source interface: one event per callback. The runtime creates the
    /// provider named in the attribute, with the COM object as its connection point container.
    /// </summary>
    [ComEventInterface(typeof(_IWavSegmentDecoderEvents), typeof(_IWavSegmentDecoderEvents_EventProvider)), ComVisible(false)]
    public interface _IWavSegmentDecoderEvents_Event
    {
        
        event _IWavSegmentDecoderEvents_requestAudioBytesEventHandler requestAudioBytes;
        
        event _IWavSegmentDecoderEvents_onAudioDecodedEventHandler onAudioDecoded;
        
        event _IWavSegmentDecoderEvents_requestAudioBytes2EventHandler requestAudioBytes2;
        
        event _IWavSegmentDecoderEvents_headerProcessedEventHandler headerProcessed;
    }
    
    public delegate void _IWavSegmentDecoderEvents_requestAudioBytesEventHandler(int a, int b);
    
    public delegate void _IWavSegmentDecoderEvents_onAudioDecodedEventHandler(int a, int b);
    
    public delegate void _IWavSegmentDecoderEvents_requestAudioBytes2EventHandler(long a, long b);
    
    public delegate void _IWavSegmentDecoderEvents_headerProcessedEventHandler(long a);
}
