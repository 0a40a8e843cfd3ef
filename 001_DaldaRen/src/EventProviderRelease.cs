namespace DaldaRen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// The finalizer's work shared by the event providers: Unadvise every sink still listed and
    /// let go of the connection point. It never throws, because it runs on the finalizer thread.
    /// </summary>
    internal static class EventProviderRelease
    {
        
        internal static void Release(object provider, ref IConnectionPoint connectionPoint, ref ArrayList sinkHelpers, Func<object, int> cookieOf)
        {
            System.Threading.Monitor.Enter(provider);
            try
            {
                if ((connectionPoint != null) && (sinkHelpers != null))
                {
                    foreach (object sinkHelper in sinkHelpers)
                    {
                        try
                        {
                            connectionPoint.Unadvise(cookieOf(sinkHelper));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            finally
            {
                connectionPoint = null;
                sinkHelpers = null;
                System.Threading.Monitor.Exit(provider);
            }
        }
    }
}
