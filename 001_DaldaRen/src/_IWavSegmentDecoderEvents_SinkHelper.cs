/*
 * Receives callbacks for _IWavSegmentDecoderEvents and passes each one on to the delegate in its
 * field, or ignores it when that field is null.
 */
namespace DaldaRen
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FHidden hides the type in type libraries, and ClassInterface None limits what COM sees to
    /// the event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IWavSegmentDecoderEvents_SinkHelper : _IWavSegmentDecoderEvents
    {
        
        public _IWavSegmentDecoderEvents_requestAudioBytesEventHandler m_requestAudioBytesDelegate;
        
        public _IWavSegmentDecoderEvents_onAudioDecodedEventHandler m_onAudioDecodedDelegate;
        
        public _IWavSegmentDecoderEvents_requestAudioBytes2EventHandler m_requestAudioBytes2Delegate;
        
        public _IWavSegmentDecoderEvents_headerProcessedEventHandler m_headerProcessedDelegate;
        
        /// <summary>
        /// The subscription cookie; it is 0 until assigned after Advise and is what Unadvise later
        /// needs.
        /// </summary>
        public int m_dwCookie;
        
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
        
        /// <summary>
        /// Both long values go through untouched.
        /// </summary>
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
        /// Only this assembly can construct helpers. Each one starts with a cookie of 0 and all
        /// four delegates null, so every callback does nothing until a field is set.
        /// </summary>
        internal _IWavSegmentDecoderEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_requestAudioBytesDelegate = null;
            this.m_onAudioDecodedDelegate = null;
            this.m_requestAudioBytes2Delegate = null;
            this.m_headerProcessedDelegate = null;
        }
    }
}
