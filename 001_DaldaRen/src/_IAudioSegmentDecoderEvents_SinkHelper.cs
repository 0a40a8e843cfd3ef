/*
 * Receives callbacks for _IAudioSegmentDecoderEvents and forwards each one to its delegate field,
 * doing nothing when that field is null.
 */
namespace DaldaRen
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterface None exposes only the implemented event interface to COM, and FHidden marks
    /// the type as hidden in a type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IAudioSegmentDecoderEvents_SinkHelper : _IAudioSegmentDecoderEvents
    {
        
        public _IAudioSegmentDecoderEvents_requestAudioBytesEventHandler m_requestAudioBytesDelegate;
        
        public _IAudioSegmentDecoderEvents_onAudioDecodedEventHandler m_onAudioDecodedDelegate;
        
        public _IAudioSegmentDecoderEvents_requestAudioBytes2EventHandler m_requestAudioBytes2Delegate;
        
        public _IAudioSegmentDecoderEvents_headerProcessedEventHandler m_headerProcessedDelegate;
        
        /// <summary>
        /// The cookie that Advise returned; the provider stores it here and later passes it to
        /// Unadvise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Both arguments go to the handler unchanged.
        /// </summary>
        public void requestAudioBytes(int a, int b)
        {
            if (this.m_requestAudioBytesDelegate != null)
            {
                this.m_requestAudioBytesDelegate(a, b);
                return;
            }
        }
        
        public void onAudioDecoded(int a, int b)
        {
            if (this.m_onAudioDecodedDelegate != null)
            {
                this.m_onAudioDecodedDelegate(a, b);
                return;
            }
        }
        
        public void requestAudioBytes2(long a, long b)
        {
            if (this.m_requestAudioBytes2Delegate != null)
            {
                this.m_requestAudioBytes2Delegate(a, b);
                return;
            }
        }
        
        public void headerProcessed(long a)
        {
            if (this.m_headerProcessedDelegate != null)
            {
                this.m_headerProcessedDelegate(a);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly can create helpers. The cookie starts at 0 and every
        /// delegate at null until the creator fills in one of them.
        /// </summary>
        internal _IAudioSegmentDecoderEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_requestAudioBytesDelegate = null;
            this.m_onAudioDecodedDelegate = null;
            this.m_requestAudioBytes2Delegate = null;
            this.m_headerProcessedDelegate = null;
        }
    }
}
