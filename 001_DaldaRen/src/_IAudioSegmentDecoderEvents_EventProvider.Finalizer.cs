namespace DaldaRen
{
    
    
    internal sealed partial class _IAudioSegmentDecoderEvents_EventProvider
    {
        
        /// <summary>
        /// Disconnects whatever handlers are still added when the provider is collected undisposed.
        /// </summary>
        ~_IAudioSegmentDecoderEvents_EventProvider()
        {
            this.Release();
        }
        
        private void Release()
        {
            EventProviderRelease.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, sinkHelper => ((_IAudioSegmentDecoderEvents_SinkHelper)(sinkHelper)).m_dwCookie);
        }
    }
}
