/*
 * The public button controller enums that callers of this library use. ManagedToUnmanagedMapper and
 * UnmanagedToManagedMapper convert each member to and from the native enum of the same name by
 * member name, not by number.
 */
namespace FenmeVioButtonControllerCLI
{
    /// <summary>
    /// Identical in names and numbers to LogLevel in FendaVik; here too no member has an explicit
    /// value, so each enum below is numbered by position from 0.
    /// </summary>
    public enum LogLevel
    {
        Error,
        Warning,
        Info,
        Trace,
        None,
    }

    /// <summary>
    /// Same members and numbers as RetError in FendaVik up to SessionError at 54, but without
    /// NotFound.
    /// </summary>
    public enum RetError
    {
        NoError,
        UnspecifiedError,
        InvalidArgument,
        OutOfMemory,
        OutOfDiskspace,
        DeviceNotOpen,
        DeviceNotClosed,
        RealTimeViolation,
        InternalAudioError,
        InternalMixerError,
        FileNotFound,
        ConversionError,
        NotSupported,
        ProcedureNotFound,
        FailureActionStopped,
        RecordingDeviceInUse,
        PlaybackDeviceInUse,
        NotSupportedByAudioDevice,
        AudioDeviceNotAvailable,
        IncorrectEnvironment,
        NotImplemented,
        NotInstalled,
        OperationNotAllowedInRecordingState,
        OperationNotAllowedInPlayingState,
        DeviceNotConnected,
        NotInitialized,
        InvalidClientId,
        NotPermitted,
        LockedScreen,
        DeviceNotStopped,
        NotSupportedByClient,
        TriggerWordConfigError,
        AlreadyExisting,
        DeviceNotCreated,
        DeviceInUse,
        DeviceInvalidated,
        DeviceDisabled,
        DeviceNotPresent,
        ExclusiveModeNotAllowed,
        ExclusiveModeOnly,
        UnsupportedFormat,
        ServiceNotRunning,
        TimeoutOccurred,
        WaveFileCorrupt,
        AccessViolation,
        OperationNotAllowedInStoppedState,
        InvalidHandle,
        VirtualChannelNotOpen,
        IOIncomplete,
        InsufficientBuffer,
        VirtualChannelError,
        SessionDisconnected,
        VirtualChannelOpenFailed,
        VirtualChannelCloseFailed,
        SessionError,
    }

    /// <summary>
    /// Also hides System.Environment inside this namespace. Here Local is 0, so
    /// default(Environment) is Local, whereas in FendaVik it is Invalid.
    /// </summary>
    public enum Environment
    {
        Local,
        Citrix,
        RDS,
        VMware,
        Invalid,
    }

    /// <summary>
    /// Unspecified is 0 and therefore the default; Smart2, the last member, is 17.
    /// </summary>
    public enum Button
    {
        Unspecified,
        Stop,
        Record,
        Play,
        PlayStopToggle,
        Trigger,
        Instruction,
        Insert,
        EOL,
        FastRewind,
        FastForward,
        Command,
        Function1,
        Function2,
        Function3,
        Function4,
        Smart1,
        Smart2,
    }

    /// <summary>
    /// Unspecified is 0 and Default is 1, so default(LEDState) is Unspecified, not the member named
    /// Default.
    /// </summary>
    public enum LEDState
    {
        Unspecified,
        Default,
        Stop,
        Play,
        FastForward,
        FastRewind,
        RecordInsert,
        Record,
        RecordInsertBlink,
        RecordBlink,
        Cmd,
        CmdBlink,
    }

    public enum ControlDeviceParam
    {
        FootControlHandsFreeMode,
        BarcodeString,
        VECOverPowerMicSDK,
    }

    /// <summary>
    /// Microphone, at 0, is the default of this type, just as Recording is of AudioDeviceSource
    /// below.
    /// </summary>
    public enum ControlDeviceType
    {
        Microphone,
        FootControl,
        PowerMicMobile,
    }

    public enum AudioDeviceSource
    {
        Recording,
        Playback,
    }
}
