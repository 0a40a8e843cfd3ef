namespace DaldaRen
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Source interface of the audio segment decoder. Its connection point is found by this IID, and each sink
    /// advised there receives these callbacks.
    /// </summary>
    [ComImport, Guid("59DD05CF-855F-44AD-B942-EA3C03944EBA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IAudioSegmentDecoderEvents
    {
        
        void requestAudioBytes(int a, int b);
        
        void onAudioDecoded(int a, int b);
        
        void requestAudioBytes2(long a, long b);
        
        void headerProcessed(long a);
    }
}
