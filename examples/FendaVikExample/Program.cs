// Converts a capture enum value to the native engine's value and back through FendaVik's mappers,
// then hands an engine state to a handler through StateEventArgs.
// Usage: FendaVikExample <enum> <member> [<engine state>]   e.g. State Recording, RetError DeviceInUse
using System;
using FendaVik;

if (args.Length < 2)
{
    Console.Error.WriteLine("Usage: FendaVikExample <enum> <member> [<engine state>]");
    return 1;
}
Type managedType = typeof(State).Assembly.GetType("FendaVik." + args[0]);
if (managedType == null || !managedType.IsEnum || !Enum.TryParse(managedType, args[1], out object managed))
{
    Console.Error.WriteLine($"unknown enum or member: {args[0]} {args[1]}");
    return 1;
}
object native = typeof(ManagedToUnmanagedMapper).GetMethod("Get" + args[0]).Invoke(null, new[] { managed });
object back = typeof(UnmanagedToManagedMapper).GetMethod("Get" + args[0]).Invoke(null, new[] { native });
Console.WriteLine($"managed {args[0]}.{managed} -> native {native} ({Convert.ToInt64(native)}) -> managed {back}");

var engineState = (Nuance.Capture.Internal.State)Enum.Parse(typeof(Nuance.Capture.Internal.State), args.Length > 2 ? args[2] : "Recording");
EventHandler<StateEventArgs> stateChanged = (sender, e) => Console.WriteLine($"handler read CurrentState = {e.CurrentState}");
Console.WriteLine($"engine reports state {engineState}");
stateChanged(null, new StateEventArgs(UnmanagedToManagedMapper.GetState(engineState)));
return 0;
