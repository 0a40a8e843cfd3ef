namespace DaldaRen
{
    
    
    internal sealed partial class _ICdsEditorEvents_EventProvider
    {
        
        /// <summary>
        /// Disconnects whatever handlers are still added when the provider is collected undisposed.
        /// </summary>
        ~_ICdsEditorEvents_EventProvider()
        {
            this.Release();
        }
        
        private void Release()
        {
            EventProviderRelease.Release(this, ref this.m_ConnectionPoint, ref this.m_aEventSinkHelpers, sinkHelper => ((_ICdsEditorEvents_SinkHelper)(sinkHelper)).m_dwCookie);
        }
    }
}
