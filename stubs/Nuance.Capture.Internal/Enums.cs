// Stand-in for the enums of the native capture engine (Nuance.Capture.Internal), which is native
// code that is not here. Each enum holds every member that the mappers of 002_FendaVik and
// 003_FenmeVioButtonControllerCLI name. The 002 native-bound mapper names some members with a
// prefix (OSNameWindows10, OSPlatformX64, VDIDesktop...); those are the same values under a second
// name.
namespace Nuance.Capture.Internal
{
    public enum AudioFormat
    {
        AudioFormatPCM16kHz16bitMono,
        AudioFormatPCM22KHz16bitMono,
        AudioFormatSpeex16kHz16bitMono,
        AudioFormatUnknown,
    }

    public enum State
    {
        Closed,
        Stopped,
        Playing,
        Recording,
        Rewinding,
        Winding,
        VAStopped,
        Pause,
        Sleeping,
        Muted,
    }

    public enum Environment
    {
        Invalid,
        Local,
        Citrix,
        RDS,
        VMware,
        NonVirtual,
    }

    public enum Quality
    {
        OK,
        TooNoisy,
        TooSoft,
        TooLoud,
        Good,
    }

    public enum LogLevel
    {
        None,
        Error,
        Warning,
        Info,
        Trace,
    }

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
        NotFound,
    }

    public enum OSName
    {
        Unknown,
        WindowsXP,
        WindowsXPEmbedded,
        WindowsVista,
        Windows7,
        Windows7Embedded,
        Windows8,
        Windows8_1,
        Windows10,
        Windows2000,
        WindowsServer2003,
        WindowsServer2008,
        WindowsServer2008R2,
        WindowsServer2012,
        WindowsServer2012R2,
        WindowsServer2016,
        WindowsServer2019,
        Windows11,
        WindowsServer2022,
        Linux,
        OSNameUnknown = Unknown,
        OSNameWindowsXP = WindowsXP,
        OSNameWindowsXPEmbedded = WindowsXPEmbedded,
        OSNameWindowsVista = WindowsVista,
        OSNameWindows7 = Windows7,
        OSNameWindows7Embedded = Windows7Embedded,
        OSNameWindows8 = Windows8,
        OSNameWindows8_1 = Windows8_1,
        OSNameWindows10 = Windows10,
        OSNameWindows11 = Windows11,
        OSNameWindows2000 = Windows2000,
        OSNameWindowsServer2003 = WindowsServer2003,
        OSNameWindowsServer2008 = WindowsServer2008,
        OSNameWindowsServer2008R2 = WindowsServer2008R2,
        OSNameWindowsServer2012 = WindowsServer2012,
        OSNameWindowsServer2012R2 = WindowsServer2012R2,
        OSNameWindowsServer2016 = WindowsServer2016,
        OSNameWindowsServer2019 = WindowsServer2019,
        OSNameWindowsServer2022 = WindowsServer2022,
        OSNameLinux = Linux,
    }

    public enum OSPlatform
    {
        UnknownOSPlatform,
        x86,
        x64,
        OSPlatformNone,
        OSPlatformX86 = x86,
        OSPlatformX64 = x64,
    }

    public enum VDIType
    {
        Server,
        Desktop,
        UnknownVDI,
        VDINone,
        VDIDesktop = Desktop,
        VDIUnknown = UnknownVDI,
    }

    public enum ExtendedInfo
    {
        CitrixVirtualDeliveryAgentVersion,
        CitrixReceiverVersion,
        CitrixXenDesktopVersion,
        ClientRDPVersion,
        VMwareVersion,
        VMwareAgentVersion,
        VMwareHorizonClientVersion,
        IntelUSBDriver,
    }

    public enum Redirect
    {
        RedirectNotSet,
        RedirectCitrix,
        RedirectRDS,
        RedirectVMware,
        RedirectLocal,
        RedirectOutOfRange,
    }

    public enum InvalidConfiguration
    {
        InvalidConfigNotSet,
        ReturnError,
        FallbackToLocal,
        InvalidConfigOutOfRange,
    }

    public enum ForceCompression
    {
        ForceCompressionNotSet,
        Disabled,
        Enabled,
        ForceCompressionOutOfRange,
    }

    public enum DeviceState
    {
        Connected,
        Disconnected,
        Default,
        Unknown,
    }

    public enum AudioDeviceState
    {
        UnknownDeviceState,
        Record,
        Play,
        Stop,
        Unknown,
    }

    public enum SessionState
    {
        UnknownSessionState,
        Connect,
        Disconnect,
        Lock,
        Unlock,
        Unknown,
    }

    public enum SecurityLevel
    {
        UnknownSecurity,
        AssumedSecure,
        PotentiallyUnsecure,
        Unsecure,
        Unknown,
    }

    public enum DeviceParam
    {
        None,
    }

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
        FootControlMisc,
        Barcode,
        VECOverPowerMicSDK,
    }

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
