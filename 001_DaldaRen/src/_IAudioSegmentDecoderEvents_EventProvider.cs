/*
 * Exposes the COM connection point for _IAudioSegmentDecoderEvents as four .NET events. Adding a
 * handler finds the connection point through the container passed to the constructor, but only
 * when none is held yet. It then wraps that one handler in a new
 * _IAudioSegmentDecoderEvents_SinkHelper, advises it, and keeps it in a shared list with its
 * cookie. Removing a handler unadvises the first helper holding an equal delegate. When the list
 * held only that helper, the connection point is released and the list cleared, so the next add
 * starts over. Every accessor locks on the instance, so adds and removes for all four events run
 * one at a time.
 */
namespace DaldaRen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;

    
    internal sealed partial class _IAudioSegmentDecoderEvents_EventProvider : _IAudioSegmentDecoderEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// Set only by the constructor. Init asks it for the connection point every time a handler
        /// is added while no point is held.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per added handler, for all four events together, each with its own
        /// cookie. It is null before the first add and again after the last helper is removed. Its
        /// total count, not a per-event count, decides when the connection point is let go.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means no point is held: every add accessor tests it to decide whether to call Init,
        /// and the remove path sets it back to null after the final helper goes.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only inside an add accessor with the instance lock held. It looks the point up by
        /// the GUID of the _IAudioSegmentDecoderEvents type and starts a fresh, empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint cp = null;
            System.Guid iid = typeof(_IAudioSegmentDecoderEvents).GUID;
            // If this call throws, the add accessor fails before any helper is created, and its
            // finally block still exits the lock.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out cp);
            this.m_ConnectionPoint = cp;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Each handler gets its own sink helper and its own Advise call, so three handlers added
        /// here mean three subscriptions on one connection point.
        /// </summary>
        public event _IAudioSegmentDecoderEvents_requestAudioBytesEventHandler requestAudioBytes
        {
            add
            {
                // Locking on the provider itself serializes this accessor with the other seven add
                // and remove accessors of this instance.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // True on the first add and again after the last helper was removed; in both
                    // cases Init rebuilds the point and the list together.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IAudioSegmentDecoderEvents_SinkHelper sinkHelper = new _IAudioSegmentDecoderEvents_SinkHelper();
                    int cookie = 0;
                    // Advise runs before the helper is listed, so if it throws nothing is
                    // recorded. A callback that arrives before the delegate is stored below finds
                    // a null field, and the helper ignores it.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // Remove hands this cookie to Unadvise, so it has to be stored before the
                    // helper becomes reachable through the list.
                    sinkHelper.m_dwCookie = cookie;
                    // Only this event's field is filled; the helper's other three callbacks stay
                    // no-ops for this subscription.
                    sinkHelper.m_requestAudioBytesDelegate = value;
                    // Adding the same handler twice gives two helpers and two subscriptions; each
                    // later remove takes away just one of them.
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Removing a handler that was never added, or removing after the list was reset to
            // null, leaves everything unchanged.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        // Read before RemoveAt, so it counts the helper about to be removed: a
                        // value of 1 means the list is about to become empty.
                        int EventCount = this.m_aEventSinkHelpers.Count;
                        int i = 0;
                        if ((i < EventCount))
                        {
                            do
                            {
                                _IAudioSegmentDecoderEvents_SinkHelper sinkHelper = ((_IAudioSegmentDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Delegate Equals matches on target and method, and on the whole
                                // invocation list for multicast delegates. Helpers created for the
                                // other three events have null here and are skipped.
                                if (((sinkHelper.m_requestAudioBytesDelegate != null) 
                                            && sinkHelper.m_requestAudioBytesDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    // The helper leaves the list first and is then unsubscribed
                                    // with the cookie recorded when it was added.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    // Example: one requestAudioBytes handler and one
                                    // headerProcessed handler give a count of 2, so removing
                                    // either keeps the point; with a count of 1 the code falls
                                    // through and releases it.
                                    if ((EventCount > 1))
                                    {
                                        break;
                                    }
                                    // Releasing the wrapper and nulling both fields returns the
                                    // provider to its starting state, so the next add calls Init
                                    // again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                                // The index only moves on a miss; any match ends the loop, so one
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
        /// Same add and remove pattern as requestAudioBytes, with the handler stored in the
        /// helper's onAudioDecoded field; the list and the lock are shared with the other events.
        /// </summary>
        public event _IAudioSegmentDecoderEvents_onAudioDecodedEventHandler onAudioDecoded
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Reached with a null point both before the first add and after a removal
                    // emptied the list.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    _IAudioSegmentDecoderEvents_SinkHelper sinkHelper = new _IAudioSegmentDecoderEvents_SinkHelper();
                    int cookie = 0;
                    // Another separate subscription: this helper will report only onAudioDecoded,
                    // even though the connection point calls all four of its methods.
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
                                _IAudioSegmentDecoderEvents_SinkHelper sinkHelper = ((_IAudioSegmentDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // The null test skips helpers made for requestAudioBytes,
                                // requestAudioBytes2 or headerProcessed, whose onAudioDecoded
                                // field was never set.
                                if (((sinkHelper.m_onAudioDecodedDelegate != null) 
                                            && sinkHelper.m_onAudioDecodedDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    // Unadvise comes after RemoveAt, and the break that follows
                                    // stops the scan, so the shortened list is never indexed
                                    // again.
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((EventCount > 1))
                                    {
                                        break;
                                    }
                                    // Only when this helper was the last one of any event is the
                                    // shared point released and the list dropped.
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
        /// Handles the variant with long arguments in the same way; its helpers fill only the
        /// requestAudioBytes2 field.
        /// </summary>
        public event _IAudioSegmentDecoderEvents_requestAudioBytes2EventHandler requestAudioBytes2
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
                    _IAudioSegmentDecoderEvents_SinkHelper sinkHelper = new _IAudioSegmentDecoderEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The handler is set after Advise, so a callback that arrives in between sees
                    // null and does nothing.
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
                                _IAudioSegmentDecoderEvents_SinkHelper sinkHelper = ((_IAudioSegmentDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Finds only the first equal handler; a duplicate registration
                                // stays subscribed until a second remove.
                                if (((sinkHelper.m_requestAudioBytes2Delegate != null) 
                                            && sinkHelper.m_requestAudioBytes2Delegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((EventCount > 1))
                                    {
                                        break;
                                    }
                                    // Reached when EventCount was 1, meaning no helper for any of
                                    // the four events remains after this removal.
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
        /// The fourth event follows the same pattern; its helpers carry only the headerProcessed
        /// delegate, which takes a single long.
        /// </summary>
        public event _IAudioSegmentDecoderEvents_headerProcessedEventHandler headerProcessed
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
                    _IAudioSegmentDecoderEvents_SinkHelper sinkHelper = new _IAudioSegmentDecoderEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The cookie is already stored by this point, so the helper is complete when
                    // the next line makes it visible to remove.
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
                                _IAudioSegmentDecoderEvents_SinkHelper sinkHelper = ((_IAudioSegmentDecoderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                                // Compares only headerProcessed fields, so an equal delegate
                                // registered for another event is not removed here.
                                if (((sinkHelper.m_headerProcessedDelegate != null) 
                                            && sinkHelper.m_headerProcessedDelegate.Equals(value)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(i);
                                    this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                    if ((EventCount > 1))
                                    {
                                        break;
                                    }
                                    // After this, the point and the list are both null, and the
                                    // next add of any event starts again with Init.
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
        /// Only stores the container; no connection is made until the first handler is added. The
        /// cast fails if the object does not implement IConnectionPointContainer. A null container
        /// is accepted here, but the first add then fails in Init.
        /// </summary>
        public _IAudioSegmentDecoderEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Hands teardown to Release, then tells the garbage collector not to finalize this
        /// instance. Unlike the event accessors, it does not take the instance lock.
        /// </summary>
        public void Dispose()
        {
            this.Release();
            System.GC.SuppressFinalize(this);
        }
    }
}
