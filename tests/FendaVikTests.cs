/*
 * Checks the two FendaVik mappers between its public enums and the Nuance.Capture.Internal engine
 * enums. Same-named members map to each other in both directions. Values without a counterpart,
 * such as those cast from 99 that the tests treat as unnamed, map to a fixed fallback member or to
 * a raw -1.
 */
using System;
using FendaVik;
using Xunit;
using Environment = FendaVik.Environment;
using N = Nuance.Capture.Internal;

public class FendaVikTests
{
    [Fact]
    public void ManagedValuesReachTheSameNamedNativeMembers()
    {
        Assert.Equal(N.State.Recording, ManagedToUnmanagedMapper.GetState(State.Recording));
        Assert.Equal(N.RetError.DeviceInUse, ManagedToUnmanagedMapper.GetRetError(RetError.DeviceInUse));
        Assert.Equal(N.OSName.Windows8_1, ManagedToUnmanagedMapper.GetOSName(OSName.Windows8_1));
    }

    [Fact]
    public void EngineValuesReachHandlersAsTheSameNamedManagedMembers()
    {
        State read = State.Closed;
        // The handler stands in for a subscriber, and the mapped engine state reaches it through
        // StateEventArgs.CurrentState.
        EventHandler<StateEventArgs> stateChanged = (sender, e) => read = e.CurrentState;
        stateChanged(null, new StateEventArgs(UnmanagedToManagedMapper.GetState(N.State.Rewinding)));

        Assert.Equal(State.Rewinding, read);
        Assert.Equal(RetError.DeviceInUse, UnmanagedToManagedMapper.GetRetError(N.RetError.DeviceInUse));
    }

    [Fact]
    public void ManagedDefaultsGiveTheFallbackOrRawMinusOne()
    {
        // Environment.Invalid, LogLevel.None and an undefined ForceCompression map to -1 rather
        // than to a named native member, while the other types fall back to a member such as
        // NonVirtual, the 22 kHz PCM format or DeviceParam.None.
        Assert.Equal(-1, (int)ManagedToUnmanagedMapper.GetEnvironment(Environment.Invalid));
        Assert.Equal(N.Environment.NonVirtual, ManagedToUnmanagedMapper.GetEnvironment((Environment)99));
        Assert.Equal(-1, (int)ManagedToUnmanagedMapper.GetLogLevel(LogLevel.None));
        Assert.Equal(-1, (int)ManagedToUnmanagedMapper.GetForceCompression((ForceCompression)99));
        Assert.Equal(N.AudioFormat.AudioFormatPCM22KHz16bitMono, ManagedToUnmanagedMapper.GetAudioFormat((AudioFormat)7));
        Assert.Equal(N.DeviceParam.None, ManagedToUnmanagedMapper.GetDeviceParam(DeviceParam.VadAlwaysOff));
    }

    [Fact]
    public void UnnamedEngineValuesBecomeTheFallbackMember()
    {
        Assert.Equal(State.Stopped, UnmanagedToManagedMapper.GetState((N.State)99));
        // An engine Environment of -1 becomes Local, and DeviceState.Unknown becomes Connected.
        Assert.Equal(Environment.Local, UnmanagedToManagedMapper.GetEnvironment((N.Environment)(-1)));
        Assert.Equal(DeviceState.Connected, UnmanagedToManagedMapper.GetDeviceState(N.DeviceState.Unknown));
        Assert.Equal(SecurityLevel.UnknownSecurity, UnmanagedToManagedMapper.GetSecurityLevel((N.SecurityLevel)99));
    }
}
