// Converts a button and a device type to the native control-device values and back, then hands a
// press and a release to a caller's IControlNotifySink.
// Usage: FenmeVioButtonControllerExample <button> <device type>   e.g. Record FootControl
using System;
using FenmeVioButtonControllerCLI;

// This overload of Enum.TryParse is case-sensitive, and it also accepts numeric text. For example,
// "99" parses to an undefined value instead of failing, and the mappers then receive that value.
if (args.Length != 2 || !Enum.TryParse(args[0], out Button button) || !Enum.TryParse(args[1], out ControlDeviceType deviceType))
{
    Console.Error.WriteLine("Usage: FenmeVioButtonControllerExample <button> <device type>");
    return 1;
}
var nativeButton = ManagedToUnmanagedMapper.GetButton(button);
var nativeDevice = ManagedToUnmanagedMapper.GetControlDeviceType(deviceType);
// The two values are mapped back from native to managed, so the lines below show whether each
// round trip returns the value that was parsed.
Button buttonBack = UnmanagedToManagedMapper.GetButton(nativeButton);
ControlDeviceType deviceBack = UnmanagedToManagedMapper.GetControlDeviceType(nativeDevice);
// The (int) cast prints the native value's underlying number next to its name.
Console.WriteLine($"button {button} -> native {nativeButton} ({(int)nativeButton}) -> {buttonBack}");
Console.WriteLine($"device {deviceType} -> native {nativeDevice} ({(int)nativeDevice}) -> {deviceBack}");

// Nothing here comes from a device. The program calls the sink directly with the round-tripped
// values, first a press and then a release.
IControlNotifySink sink = new PrintingSink();
sink.OnButtonPressed(buttonBack, deviceBack);
sink.OnButtonReleased(buttonBack, deviceBack);
return 0;

/// <summary>
/// The members are overridden, so IControlNotifySink is a class with virtual or abstract methods
/// despite its name. Each override wraps its arguments in the matching event-args type and prints
/// what that type reports back.
/// </summary>
class PrintingSink : IControlNotifySink
{
    public override void OnButtonPressed(Button button, ControlDeviceType source)
    {
        var e = new ButtonPressedEventArgs(button, source);
        Console.WriteLine($"pressed: Button = {e.Button}, Source = {e.Source}");
    }

    public override void OnButtonReleased(Button button, ControlDeviceType source)
    {
        var e = new ButtonReleasedEventArgs(button, source);
        Console.WriteLine($"released: Button = {e.Button}, Source = {e.Source}");
    }

    public override void OnBarCodeScanned(string barCode) => Console.WriteLine($"bar code: {new BarCodeScannedEventArgs(barCode).CarCode}");

    public override void OnError(int error) => Console.WriteLine($"error: {new ErrorEventArgs(error).Error}");
}
