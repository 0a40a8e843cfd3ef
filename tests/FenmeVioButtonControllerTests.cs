/*
 * Checks the button controller's two mappers between its public enums and the
 * Nuance.Capture.Internal enums. Same-named members map across in both directions, including the
 * values handed to callers in ButtonPressedEventArgs. Device parameters whose names differ are
 * paired explicitly and must survive a round trip. Values with no counterpart on the other side,
 * whether cast from 99 or named on one side only, fall to one fixed member per enum.
 */
using FenmeVioButtonControllerCLI;
using Xunit;
using Environment = FenmeVioButtonControllerCLI.Environment;
using N = Nuance.Capture.Internal;

public class FenmeVioButtonControllerTests
{
    [Fact]
    public void PublicValuesReachTheSameNamedNativeMembers()
    {
        Assert.Equal(N.Button.Smart1, ManagedToUnmanagedMapper.GetButton(Button.Smart1));
        Assert.Equal(N.ControlDeviceType.PowerMicMobile, ManagedToUnmanagedMapper.GetControlDeviceType(ControlDeviceType.PowerMicMobile));
        Assert.Equal(N.Environment.Local, ManagedToUnmanagedMapper.GetEnvironment(Environment.Local));
    }

    [Fact]
    public void NativePressReachesCallersAsTheSameNamedPublicMembers()
    {
        // Button and Source on the event args carry the mapped native press and the device it came
        // from.
        var e = new ButtonPressedEventArgs(UnmanagedToManagedMapper.GetButton(N.Button.FastRewind),
            UnmanagedToManagedMapper.GetControlDeviceType(N.ControlDeviceType.FootControl));

        Assert.Equal(Button.FastRewind, e.Button);
        Assert.Equal(ControlDeviceType.FootControl, e.Source);
        Assert.Equal(LEDState.RecordBlink, UnmanagedToManagedMapper.GetLEDState(N.LEDState.RecordBlink));
    }

    [Fact]
    public void RenamedDeviceParamsSurviveARoundTrip()
    {
        // FootControlHandsFreeMode and FootControlMisc differ in name but map to each other in
        // both directions.
        Assert.Equal(N.ControlDeviceParam.FootControlMisc, ManagedToUnmanagedMapper.GetDeviceParam(ControlDeviceParam.FootControlHandsFreeMode));
        Assert.Equal(ControlDeviceParam.FootControlHandsFreeMode, UnmanagedToManagedMapper.GetDeviceParam(N.ControlDeviceParam.FootControlMisc));
        // Going from public to native and back must give BarcodeString again.
        Assert.Equal(ControlDeviceParam.BarcodeString, UnmanagedToManagedMapper.GetDeviceParam(ManagedToUnmanagedMapper.GetDeviceParam(ControlDeviceParam.BarcodeString)));
    }

    [Fact]
    public void UnnamedPublicValuesBecomeTheFallbackMember()
    {
        Assert.Equal(N.Environment.Invalid, ManagedToUnmanagedMapper.GetEnvironment(Environment.Invalid));
        Assert.Equal(N.RetError.UnspecifiedError, ManagedToUnmanagedMapper.GetRetError((RetError)99));
        Assert.Equal(N.LogLevel.None, ManagedToUnmanagedMapper.GetLogLevel((LogLevel)99));
        Assert.Equal(N.Button.Unspecified, ManagedToUnmanagedMapper.GetButton((Button)99));
        Assert.Equal(N.LEDState.Unspecified, ManagedToUnmanagedMapper.GetLEDState((LEDState)99));
        // An undefined public parameter becomes the native Barcode, while the reverse fallback for
        // an undefined native parameter is BarcodeString.
        Assert.Equal(N.ControlDeviceParam.Barcode, ManagedToUnmanagedMapper.GetDeviceParam((ControlDeviceParam)99));
        Assert.Equal(N.ControlDeviceType.Microphone, ManagedToUnmanagedMapper.GetControlDeviceType((ControlDeviceType)99));
        Assert.Equal(N.AudioDeviceSource.Recording, ManagedToUnmanagedMapper.GetAudioDeviceSource((AudioDeviceSource)99));
    }

    [Fact]
    public void UnnamedNativeValuesBecomeTheFallbackMember()
    {
        // NonVirtual and NotFound, which the test treats as native members with no public
        // counterpart, become Invalid and UnspecifiedError like any undefined value.
        Assert.Equal(Environment.Invalid, UnmanagedToManagedMapper.GetEnvironment(N.Environment.NonVirtual));
        Assert.Equal(RetError.UnspecifiedError, UnmanagedToManagedMapper.GetRetError(N.RetError.NotFound));
        Assert.Equal(Button.Unspecified, UnmanagedToManagedMapper.GetButton((N.Button)99));
        Assert.Equal(ControlDeviceParam.BarcodeString, UnmanagedToManagedMapper.GetDeviceParam((N.ControlDeviceParam)99));
        Assert.Equal(ControlDeviceType.Microphone, UnmanagedToManagedMapper.GetControlDeviceType((N.ControlDeviceType)99));
        Assert.Equal(AudioDeviceSource.Recording, UnmanagedToManagedMapper.GetAudioDeviceSource((N.AudioDeviceSource)99));
    }
}
