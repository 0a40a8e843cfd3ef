// Stand-in for what the COM runtime does for a .NET caller that adds a handler to an event of a
// COM object: it reads the ComEventInterface attribute of the .NET event interface, creates the
// event provider named there with the object as its connection point container, and hands the
// provider back as that interface.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Stubs.ComHost
{
    public static class ComRuntime
    {
        public static TEvents BindEvents<TEvents>(object comObject) where TEvents : class
        {
            ComEventInterfaceAttribute attribute = typeof(TEvents).GetCustomAttribute<ComEventInterfaceAttribute>();
            if (attribute == null)
                throw new ArgumentException(typeof(TEvents).Name + " is not a COM event interface.");
            return (TEvents)Activator.CreateInstance(attribute.EventProvider, comObject);
        }
    }
}
