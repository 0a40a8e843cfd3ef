namespace DaldaRen
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Source interface of the wav segment decoder. Its connection point is found by this IID, and each sink
    /// advised there receives these callbacks.
    /// </summary>
    [ComImport, Guid("AAAA0DA1-6E4B-43CD-917D-1CA51ACD24C5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IWavSegmentDecoderEvents
    {
        
        void requestAudioBytes(int a, int b);
        
        void onAudioDecoded(int a, int b);
        
        void requestAudioBytes2(long a, long b);
        
        void headerProcessed(long a);
    }
}
