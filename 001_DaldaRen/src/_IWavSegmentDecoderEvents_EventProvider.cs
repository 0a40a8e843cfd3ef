/*
 * Turns the COM connection point for _IWavSegmentDecoderEvents into four .NET events. The first
 * add, or any add after all handlers were removed, gets the point from the container passed at
 * construction. Each add then subscribes a new _IWavSegmentDecoderEvents_SinkHelper that holds
 * just that handler, and records it along with its cookie in one list shared by all four events. A
 * remove unsubscribes the first helper with an equal delegate and, when that helper was the only
 * one left, releases the point and discards the list. The instance itself is the lock for all
 * accessors.
 */
namespace DaldaRen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    internal sealed partial class _IWavSegmentDecoderEvents_EventProvider : _IWavSegmentDecoderEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Assigned only by the constructor and read by Init on each reconnect.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null until the first add and again after the last removal. Otherwise it holds one helper
        /// per handler across every event, in the order they were added.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Held only while at least one handler of any event is subscribed; null signals that the
        /// next add must call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs inside an add accessor with the lock held. It locates the point by the GUID of
        /// _IWavSegmentDecoderEvents and starts a fresh, empty list alongside it.
        /// </summary>
        private void Init()
        {
            IConnectionPoint cp = null;
            System.Guid iid = typeof(_IWavSegmentDecoderEvents).GUID;
            // If the lookup throws, the calling add accessor fails before any helper exists, and
            // its finally block still releases the lock.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out cp);
            this.m_ConnectionPoint = cp;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// One subscriber means one helper and one Advise call; two handlers mean two independent
        /// subscriptions on the same point.
        /// </summary>
        public event _IWavSegmentDecoderEvents_requestAudioBytesEventHandler requestAudioBytes
        {
            add
            {
                // The instance is the lock object, so this accessor cannot overlap any other add
                // or remove on the same provider.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // True on the very first add and after a remove emptied the list; Init then
                    // restores both fields.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IWavSegmentDecoderEvents_SinkHelper sinkHelper = new _IWavSegmentDecoderEvents_SinkHelper();
                    int cookie = 0;
                    // If Advise throws, the helper never reaches the list and the lock is released
                    // by the finally. A callback arriving before the delegate is assigned is
                    // ignored, because the helper checks for null.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The stored cookie is the only handle remove has for Unadvise.
                    sinkHelper.m_dwCookie = cookie;
                    // Only the requestAudioBytes field is filled, so the helper answers just this
                    // event.
                    sinkHelper.m_requestAudioBytesDelegate = value;
                    // No check for duplicates: the same handler added twice is listed twice and
                    // needs two removes.
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // No effect when the list is null or no helper holds a matching delegate.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Null here means nothing has been added since construction or since the last
                    // full release.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        // Taken before removal, so it still includes the helper being removed; 1
                        // means the list will be empty afterwards.
                        int EventCount = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((i < EventCount))
                        {
                            do
                            {
                                _IWavSegmentDecoderEvents_SinkHelper sinkHelper = ((_IWavSegmentDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Helpers for other events fail the null test. Equals on delegates
                                // compares target and method, and whole invocation lists for
                                // multicast ones.
                                if (((sinkHelper.m_requestAudioBytesDelegate != null) 
                                            && sinkHelper.m_requestAudioBytesDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    // Unsubscribes with the cookie saved at add time, after the
                                    // helper is already out of the list.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: with three helpers listed, the count is 3, so the
                                    // point is kept. With one helper, the code goes on to release
                                    // it.
                                    if ((EventCount > 1))
                                    {
                                        break;
                                    }
                                    // Releasing the wrapper and clearing both fields puts the
                                    // provider back to its state before the first add.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                // Advanced only on a miss, since every match breaks out, so each
                                // call removes at most one helper.
                                i = (i + 1);
                            }
                            while ((i < EventCount));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Follows the requestAudioBytes pattern but stores the handler in the onAudioDecoded
        /// field; the shared count still covers every event.
        /// </summary>
        public event _IWavSegmentDecoderEvents_onAudioDecodedEventHandler onAudioDecoded
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Both the first add and an add after the point was released lead to Init.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IWavSegmentDecoderEvents_SinkHelper sinkHelper = new _IWavSegmentDecoderEvents_SinkHelper();
                    int cookie = 0;
                    // This helper is advised for all four callbacks but reacts only to
                    // onAudioDecoded.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_onAudioDecodedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int EventCount = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((i < EventCount))
                        {
                            do
                            {
                                _IWavSegmentDecoderEvents_SinkHelper sinkHelper = ((_IWavSegmentDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Only helpers whose onAudioDecoded field equals the handler
                                // qualify; the rest are passed over.
                                if (((sinkHelper.m_onAudioDecodedDelegate != null) 
                                            && sinkHelper.m_onAudioDecodedDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    // The break right after removal means the shortened list is
                                    // not indexed again.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((EventCount > 1))
                                    {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i = (i + 1);
                            }
                            while ((i < EventCount));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The long-argument variant, handled the same way through the requestAudioBytes2 field.
        /// </summary>
        public event _IWavSegmentDecoderEvents_requestAudioBytes2EventHandler requestAudioBytes2
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IWavSegmentDecoderEvents_SinkHelper sinkHelper = new _IWavSegmentDecoderEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // Set after Advise; a callback arriving in between is dropped by the helper's
                    // null check.
                    sinkHelper.m_requestAudioBytes2Delegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int EventCount = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((i < EventCount))
                        {
                            do
                            {
                                _IWavSegmentDecoderEvents_SinkHelper sinkHelper = ((_IWavSegmentDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Removes only the earliest equal registration, so a duplicate
                                // stays subscribed.
                                if (((sinkHelper.m_requestAudioBytes2Delegate != null) 
                                            && sinkHelper.m_requestAudioBytes2Delegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((EventCount > 1))
                                    {
                                        break;
                                    }
                                    // Reached only when EventCount was 1, meaning no helper for
                                    // any event remains.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i = (i + 1);
                            }
                            while ((i < EventCount));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The last event, with single-argument handlers stored in the headerProcessed field.
        /// </summary>
        public event _IWavSegmentDecoderEvents_headerProcessedEventHandler headerProcessed
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IWavSegmentDecoderEvents_SinkHelper sinkHelper = new _IWavSegmentDecoderEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // By now the cookie is stored, so the helper is complete before remove can see
                    // it in the list.
                    sinkHelper.m_headerProcessedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int EventCount = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((i < EventCount))
                        {
                            do
                            {
                                _IWavSegmentDecoderEvents_SinkHelper sinkHelper = ((_IWavSegmentDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // An equal delegate registered for another event does not match
                                // here, since only the headerProcessed field is compared.
                                if (((sinkHelper.m_headerProcessedDelegate != null) 
                                            && sinkHelper.m_headerProcessedDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((EventCount > 1))
                                    {
                                        break;
                                    }
                                    // Afterwards both fields are null, and any following add
                                    // reconnects through Init.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                i = (i + 1);
                            }
                            while ((i < EventCount));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// No connection happens here, only the cast and store. A non-container makes the cast
        /// throw. A null argument is kept and fails later in Init.
        /// </summary>
        public _IWavSegmentDecoderEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls Release and then suppresses finalization for this instance, without taking the
        /// lock that the accessors use.
        /// </summary>
        public void Dispose()
        {
            this.Release();
            System.GC.SuppressFinalize(this);
        }
    }
}
