/*
 * The public capture enums that callers of this library use. ManagedToUnmanagedMapper and
 * UnmanagedToManagedMapper convert each member to and from the native enum of the same name by
 * member name, not by number.
 */
namespace FendaVik
{
    /// <summary>
    /// No member in these enums has an explicit value, so each is numbered from 0 by position:
    /// AudioFormatUnknown is 0 and AudioFormatSpeex16kHz16bitMono is 3. Inserting or moving a
    /// member changes the number of every member after it.
    /// </summary>
    public enum AudioFormat
    {
        AudioFormatUnknown,
        AudioFormatPCM16kHz16bitMono,
        AudioFormatPCM22KHz16bitMono,
        AudioFormatSpeex16kHz16bitMono,
    }

    /// <summary>
    /// default(State), and so an unassigned State field, is Closed, the member at 0.
    /// </summary>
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

    /// <summary>
    /// Inside namespace FendaVik this enum hides System.Environment, which there must be written
    /// with its namespace. Invalid is 0 and Local is 5, the reverse of the Environment enum in
    /// FenmeVioButtonControllerCLI, so the two cannot be converted by number.
    /// </summary>
    public enum Environment
    {
        Invalid,
        NonVirtual,
        Citrix,
        RDS,
        VMware,
        Local,
    }

    /// <summary>
    /// Good is 0 and OK is 4, so an unset Quality reads as Good.
    /// </summary>
    public enum Quality
    {
        Good,
        TooNoisy,
        TooSoft,
        TooLoud,
        OK,
    }

    /// <summary>
    /// Same five members in the same order as LogLevel in FenmeVioButtonControllerCLI, Error 0
    /// through None 4.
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
    /// Members 0 to 54 match RetError in FenmeVioButtonControllerCLI name for name and number;
    /// NotFound, at 55, exists only here. NoError is 0, so default(RetError) is NoError.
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
        NotFound,
    }

    /// <summary>
    /// Its only member, VadAlwaysOff, is also its default value.
    /// </summary>
    public enum DeviceParam
    {
        VadAlwaysOff,
    }

    /// <summary>
    /// Twenty members, Unknown 0 through Linux 19; a number outside that range still casts to
    /// OSName but matches no name.
    /// </summary>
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
        Windows11,
        Windows2000,
        WindowsServer2003,
        WindowsServer2008,
        WindowsServer2008R2,
        WindowsServer2012,
        WindowsServer2012R2,
        WindowsServer2016,
        WindowsServer2019,
        WindowsServer2022,
        Linux,
    }

    public enum OSPlatform
    {
        None,
        x86,
        x64,
        UnknownOSPlatform,
    }

    public enum VDIType
    {
        None,
        Desktop,
        UnknownVDI,
        Server,
    }

    /// <summary>
    /// Has no member standing for none, so default(ExtendedInfo) is
    /// CitrixVirtualDeliveryAgentVersion.
    /// </summary>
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

    /// <summary>
    /// RedirectNotSet is 0 and RedirectOutOfRange the highest, 5; InvalidConfiguration and
    /// ForceCompression below keep the same NotSet-first, OutOfRange-last layout, with 3 as their
    /// highest.
    /// </summary>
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
        Unknown,
        Disconnected,
        Default,
        Connected,
    }

    /// <summary>
    /// Unknown (0) and UnknownDeviceState (4) are different values, so a test against one never
    /// matches the other; SessionState and SecurityLevel below hold the same kind of pair, with the
    /// second one at 5 and 4.
    /// </summary>
    public enum AudioDeviceState
    {
        Unknown,
        Record,
        Play,
        Stop,
        UnknownDeviceState,
    }

    public enum SessionState
    {
        Unknown,
        Connect,
        Disconnect,
        Lock,
        Unlock,
        UnknownSessionState,
    }

    public enum SecurityLevel
    {
        Unknown,
        AssumedSecure,
        PotentiallyUnsecure,
        Unsecure,
        UnknownSecurity,
    }
}
