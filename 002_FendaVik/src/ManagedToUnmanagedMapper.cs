/*
 * Converts values of the managed audio-capture enums into the same-named values of the native
 * `Nuance.Capture.Internal` enums, with one static switch method per enum type. Callers pick the
 * method that matches the value they pass across the boundary. No method keeps state between
 * calls, so the methods can be called in any order. A value that matches no named case falls into
 * that method's default branch. Depending on the enum, the default returns a fixed fallback member
 * or a raw -1 cast. The instance side only carries the standard dispose pattern with two empty
 * hooks.
 */
using System;
using Nuance.Capture.Internal;
using System.Runtime.ExceptionServices;

namespace FendaVik
{
    /// <summary>
    /// Implements `IDisposable` but declares no fields. All conversion methods are static and need
    /// no instance, so creating and disposing an object has no effect on them.
    /// </summary>
    public class ManagedToUnmanagedMapper : IDisposable
    {
        /// <summary>
        /// Sets nothing, because the class has no fields to initialise.
        /// </summary>
        public ManagedToUnmanagedMapper()
        {

        }
        /// <summary>
        /// Empty hook run on the explicit dispose path. It is private, so a derived class cannot
        /// override it and must override `Dispose(bool)` instead.
        /// </summary>
        private void OnDisposing()
        {
        }
        /// <summary>
        /// Empty hook run when `Dispose(bool)` is called with false, the finalizer path of the
        /// pattern.
        /// </summary>
        private void OnFinalizing()
        {
        }
        /// <summary>
        /// Maps each named audio format to its native counterpart of the same name, so the sample
        /// rate and bit depth in the name carry over unchanged.
        /// </summary>
        public static Nuance.Capture.Internal.AudioFormat GetAudioFormat(AudioFormat managedAudioFormat)
        {
            switch (managedAudioFormat)
            {
                case AudioFormat.AudioFormatUnknown:
                    return Nuance.Capture.Internal.AudioFormat.AudioFormatUnknown;
                case AudioFormat.AudioFormatPCM16kHz16bitMono:
                    return Nuance.Capture.Internal.AudioFormat.AudioFormatPCM16kHz16bitMono;
                case AudioFormat.AudioFormatPCM22KHz16bitMono:
                    return Nuance.Capture.Internal.AudioFormat.AudioFormatPCM22KHz16bitMono;
                // Any unmatched input, such as an integer cast to the managed enum, yields the 22
                // kHz mono format rather than `AudioFormatUnknown`. For example, `(AudioFormat)7`
                // becomes the 22 kHz value.
                default:
                    return Nuance.Capture.Internal.AudioFormat.AudioFormatPCM22KHz16bitMono;
            }
        }
        /// <summary>
        /// Maps each of the ten named device states one-to-one, so a state read on the managed side
        /// reaches the native layer under the same name.
        /// </summary>
        public static Nuance.Capture.Internal.State GetState(State managedState)
        {
            switch (managedState)
            {
                case State.Closed:
                    return Nuance.Capture.Internal.State.Closed;
                case State.Stopped:
                    return Nuance.Capture.Internal.State.Stopped;
                case State.Playing:
                    return Nuance.Capture.Internal.State.Playing;
                case State.Recording:
                    return Nuance.Capture.Internal.State.Recording;
                case State.Rewinding:
                    return Nuance.Capture.Internal.State.Rewinding;
                case State.Winding:
                    return Nuance.Capture.Internal.State.Winding;
                case State.VAStopped:
                    return Nuance.Capture.Internal.State.VAStopped;
                case State.Pause:
                    return Nuance.Capture.Internal.State.Pause;
                case State.Sleeping:
                    return Nuance.Capture.Internal.State.Sleeping;
                case State.Muted:
                    return Nuance.Capture.Internal.State.Muted;
                // Unmatched values collapse to `Stopped`, not `Closed`. For example, `(State)42`
                // is reported to the native layer as `Stopped`.
                default:
                    return Nuance.Capture.Internal.State.Stopped;
            }
        }
        /// <summary>
        /// Translates the virtual-environment kind. Four members map by name, and `Invalid` is
        /// turned into a raw value instead of a native member.
        /// </summary>
        public static Nuance.Capture.Internal.Environment GetEnvironment(Environment managedEnvironment)
        {
            switch (managedEnvironment)
            {
                // Invalid is a special value which is not forwarded to the native code
                case Environment.Invalid:
                    // C# lets an enum variable hold any value of its underlying type, so this cast
                    // succeeds without an exception and yields -1 as the native environment value.
                    return (Nuance.Capture.Internal.Environment)(-1);
                case Environment.NonVirtual:
                    return Nuance.Capture.Internal.Environment.NonVirtual;
                case Environment.Citrix:
                    return Nuance.Capture.Internal.Environment.Citrix;
                case Environment.RDS:
                    return Nuance.Capture.Internal.Environment.RDS;
                case Environment.VMware:
                    return Nuance.Capture.Internal.Environment.VMware;
                // An unmatched input is treated as `NonVirtual`, not as the -1 used for `Invalid`.
                // Only the named `Invalid` member produces -1.
                default:
                    return Nuance.Capture.Internal.Environment.NonVirtual;
            }
        }
        /// <summary>
        /// Maps the four audio-quality verdicts by name.
        /// </summary>
        public static Nuance.Capture.Internal.Quality GetQuality(Quality managedQuality)
        {
            switch (managedQuality)
            {
                case Quality.Good:
                    return Nuance.Capture.Internal.Quality.Good;
                case Quality.TooNoisy:
                    return Nuance.Capture.Internal.Quality.TooNoisy;
                case Quality.TooSoft:
                    return Nuance.Capture.Internal.Quality.TooSoft;
                case Quality.TooLoud:
                    return Nuance.Capture.Internal.Quality.TooLoud;
                // Any unmatched value is reported as `Good`. An out-of-range input therefore reads
                // as an acceptable signal on the native side.
                default:
                    return Nuance.Capture.Internal.Quality.Good;
            }
        }
        /// <summary>
        /// Maps the four active log levels by name. `None` has no native member here and becomes a
        /// raw -1.
        /// </summary>
        public static Nuance.Capture.Internal.LogLevel GetLogLevel(LogLevel managedLogLevel)
        {
            switch (managedLogLevel)
            {
                case LogLevel.Error:
                    return Nuance.Capture.Internal.LogLevel.Error;
                case LogLevel.Warning:
                    return Nuance.Capture.Internal.LogLevel.Warning;
                case LogLevel.Info:
                    return Nuance.Capture.Internal.LogLevel.Info;
                case LogLevel.Trace:
                    return Nuance.Capture.Internal.LogLevel.Trace;
                case LogLevel.None:
                    // `None` and the default branch both return -1, so the native side receives
                    // the same value for "no logging" and for any unmatched level.
                    return (Nuance.Capture.Internal.LogLevel)(-1);
                default:
                    return (Nuance.Capture.Internal.LogLevel)(-1);
            }
        }
        /// <summary>
        /// Maps every listed result code to the native code of the same name. Adding a code to the
        /// managed enum needs a matching case here, or that code falls into the default branch.
        /// </summary>
        public static Nuance.Capture.Internal.RetError GetRetError(RetError managedError)
        {
            switch (managedError)
            {
                case RetError.NoError:
                    return Nuance.Capture.Internal.RetError.NoError;
                case RetError.UnspecifiedError:
                    return Nuance.Capture.Internal.RetError.UnspecifiedError;
                case RetError.InvalidArgument:
                    return Nuance.Capture.Internal.RetError.InvalidArgument;
                case RetError.OutOfMemory:
                    return Nuance.Capture.Internal.RetError.OutOfMemory;
                case RetError.OutOfDiskspace:
                    return Nuance.Capture.Internal.RetError.OutOfDiskspace;
                case RetError.DeviceNotOpen:
                    return Nuance.Capture.Internal.RetError.DeviceNotOpen;
                case RetError.DeviceNotClosed:
                    return Nuance.Capture.Internal.RetError.DeviceNotClosed;
                case RetError.RealTimeViolation:
                    return Nuance.Capture.Internal.RetError.RealTimeViolation;
                case RetError.InternalAudioError:
                    return Nuance.Capture.Internal.RetError.InternalAudioError;
                case RetError.InternalMixerError:
                    return Nuance.Capture.Internal.RetError.InternalMixerError;
                case RetError.FileNotFound:
                    return Nuance.Capture.Internal.RetError.FileNotFound;
                case RetError.ConversionError:
                    return Nuance.Capture.Internal.RetError.ConversionError;
                case RetError.NotSupported:
                    return Nuance.Capture.Internal.RetError.NotSupported;
                case RetError.ProcedureNotFound:
                    return Nuance.Capture.Internal.RetError.ProcedureNotFound;
                case RetError.FailureActionStopped:
                    return Nuance.Capture.Internal.RetError.FailureActionStopped;
                case RetError.RecordingDeviceInUse:
                    return Nuance.Capture.Internal.RetError.RecordingDeviceInUse;
                case RetError.PlaybackDeviceInUse:
                    return Nuance.Capture.Internal.RetError.PlaybackDeviceInUse;
                case RetError.NotSupportedByAudioDevice:
                    return Nuance.Capture.Internal.RetError.NotSupportedByAudioDevice;
                case RetError.AudioDeviceNotAvailable:
                    return Nuance.Capture.Internal.RetError.AudioDeviceNotAvailable;
                case RetError.IncorrectEnvironment:
                    return Nuance.Capture.Internal.RetError.IncorrectEnvironment;
                case RetError.NotImplemented:
                    return Nuance.Capture.Internal.RetError.NotImplemented;
                case RetError.NotInstalled:
                    return Nuance.Capture.Internal.RetError.NotInstalled;
                case RetError.OperationNotAllowedInRecordingState:
                    return Nuance.Capture.Internal.RetError.OperationNotAllowedInRecordingState;
                case RetError.OperationNotAllowedInPlayingState:
                    return Nuance.Capture.Internal.RetError.OperationNotAllowedInPlayingState;
                case RetError.DeviceNotConnected:
                    return Nuance.Capture.Internal.RetError.DeviceNotConnected;
                case RetError.NotInitialized:
                    return Nuance.Capture.Internal.RetError.NotInitialized;
                case RetError.InvalidClientId:
                    return Nuance.Capture.Internal.RetError.InvalidClientId;
                case RetError.NotPermitted:
                    return Nuance.Capture.Internal.RetError.NotPermitted;
                case RetError.LockedScreen:
                    return Nuance.Capture.Internal.RetError.LockedScreen;
                case RetError.DeviceNotStopped:
                    return Nuance.Capture.Internal.RetError.DeviceNotStopped;
                case RetError.NotSupportedByClient:
                    return Nuance.Capture.Internal.RetError.NotSupportedByClient;
                case RetError.TriggerWordConfigError:
                    return Nuance.Capture.Internal.RetError.TriggerWordConfigError;
                case RetError.AlreadyExisting:
                    return Nuance.Capture.Internal.RetError.AlreadyExisting;
                case RetError.DeviceNotCreated:
                    return Nuance.Capture.Internal.RetError.DeviceNotCreated;
                case RetError.DeviceInUse:
                    return Nuance.Capture.Internal.RetError.DeviceInUse;
                case RetError.DeviceInvalidated:
                    return Nuance.Capture.Internal.RetError.DeviceInvalidated;
                case RetError.DeviceDisabled:
                    return Nuance.Capture.Internal.RetError.DeviceDisabled;
                case RetError.DeviceNotPresent:
                    return Nuance.Capture.Internal.RetError.DeviceNotPresent;
                case RetError.ExclusiveModeNotAllowed:
                    return Nuance.Capture.Internal.RetError.ExclusiveModeNotAllowed;
                case RetError.ExclusiveModeOnly:
                    return Nuance.Capture.Internal.RetError.ExclusiveModeOnly;
                case RetError.UnsupportedFormat:
                    return Nuance.Capture.Internal.RetError.UnsupportedFormat;
                case RetError.ServiceNotRunning:
                    return Nuance.Capture.Internal.RetError.ServiceNotRunning;
                case RetError.TimeoutOccurred:
                    return Nuance.Capture.Internal.RetError.TimeoutOccurred;
                case RetError.WaveFileCorrupt:
                    return Nuance.Capture.Internal.RetError.WaveFileCorrupt;
                case RetError.AccessViolation:
                    return Nuance.Capture.Internal.RetError.AccessViolation;
                case RetError.OperationNotAllowedInStoppedState:
                    return Nuance.Capture.Internal.RetError.OperationNotAllowedInStoppedState;
                case RetError.InvalidHandle:
                    return Nuance.Capture.Internal.RetError.InvalidHandle;
                case RetError.VirtualChannelNotOpen:
                    return Nuance.Capture.Internal.RetError.VirtualChannelNotOpen;
                case RetError.IOIncomplete:
                    return Nuance.Capture.Internal.RetError.IOIncomplete;
                case RetError.InsufficientBuffer:
                    return Nuance.Capture.Internal.RetError.InsufficientBuffer;
                case RetError.VirtualChannelError:
                    return Nuance.Capture.Internal.RetError.VirtualChannelError;
                case RetError.SessionDisconnected:
                    return Nuance.Capture.Internal.RetError.SessionDisconnected;
                case RetError.VirtualChannelOpenFailed:
                    return Nuance.Capture.Internal.RetError.VirtualChannelOpenFailed;
                case RetError.VirtualChannelCloseFailed:
                    return Nuance.Capture.Internal.RetError.VirtualChannelCloseFailed;
                case RetError.SessionError:
                    return Nuance.Capture.Internal.RetError.SessionError;
                case RetError.NotFound:
                    return Nuance.Capture.Internal.RetError.NotFound;
                // Unmatched codes become `UnspecifiedError`, so no input is ever mapped to
                // `NoError` by accident. For example, `(RetError)500` yields `UnspecifiedError`.
                default:
                    return Nuance.Capture.Internal.RetError.UnspecifiedError;
            }
        }
        /// <summary>
        /// The switch has only a default branch, so every input, named or not, is converted to the
        /// native `None` member.
        /// </summary>
        public static Nuance.Capture.Internal.DeviceParam GetDeviceParam(DeviceParam managedDeviceParam)
        {
            switch (managedDeviceParam)
            {
                default:
                    return Nuance.Capture.Internal.DeviceParam.None;
            }
        }
        /// <summary>
        /// Native OS names carry an `OSName` prefix that the managed names lack. For example,
        /// `Windows8_1` maps to `OSNameWindows8_1`.
        /// </summary>
        public static Nuance.Capture.Internal.OSName GetOSName(OSName managedOSName)
        {
            switch (managedOSName)
            {
                case OSName.Unknown:
                    return Nuance.Capture.Internal.OSName.OSNameUnknown;
                case OSName.WindowsXP:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsXP;
                case OSName.WindowsXPEmbedded:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsXPEmbedded;
                case OSName.WindowsVista:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsVista;
                case OSName.Windows7:
                    return Nuance.Capture.Internal.OSName.OSNameWindows7;
                case OSName.Windows7Embedded:
                    return Nuance.Capture.Internal.OSName.OSNameWindows7Embedded;
                case OSName.Windows8:
                    return Nuance.Capture.Internal.OSName.OSNameWindows8;
                case OSName.Windows8_1:
                    return Nuance.Capture.Internal.OSName.OSNameWindows8_1;
                case OSName.Windows10:
                    return Nuance.Capture.Internal.OSName.OSNameWindows10;
                case OSName.Windows11:
                    return Nuance.Capture.Internal.OSName.OSNameWindows11;
                case OSName.Windows2000:
                    return Nuance.Capture.Internal.OSName.OSNameWindows2000;
                case OSName.WindowsServer2003:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsServer2003;
                case OSName.WindowsServer2008:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsServer2008;
                case OSName.WindowsServer2008R2:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsServer2008R2;
                case OSName.WindowsServer2012:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsServer2012;
                case OSName.WindowsServer2012R2:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsServer2012R2;
                case OSName.WindowsServer2016:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsServer2016;
                case OSName.WindowsServer2019:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsServer2019;
                case OSName.WindowsServer2022:
                    return Nuance.Capture.Internal.OSName.OSNameWindowsServer2022;
                case OSName.Linux:
                    return Nuance.Capture.Internal.OSName.OSNameLinux;
                // Unmatched values map to `OSNameUnknown`, the same result as the explicit
                // `Unknown` case.
                default:
                    return Nuance.Capture.Internal.OSName.OSNameUnknown;
            }
        }
        /// <summary>
        /// Maps the processor architecture. The native members use an `OSPlatform` prefix and an
        /// uppercase X, so `x64` becomes `OSPlatformX64`.
        /// </summary>
        public static Nuance.Capture.Internal.OSPlatform GetOSPlatform(OSPlatform managedOSPlatform)
        {
            switch (managedOSPlatform)
            {
                case OSPlatform.None:
                    return Nuance.Capture.Internal.OSPlatform.OSPlatformNone;
                case OSPlatform.x86:
                    return Nuance.Capture.Internal.OSPlatform.OSPlatformX86;
                case OSPlatform.x64:
                    return Nuance.Capture.Internal.OSPlatform.OSPlatformX64;
                // An unmatched architecture becomes `OSPlatformNone`, the same result as the
                // `None` case.
                default:
                    return Nuance.Capture.Internal.OSPlatform.OSPlatformNone;
            }
        }
        /// <summary>
        /// Maps the virtual-desktop type. Native names take a `VDI` prefix, and `UnknownVDI`
        /// becomes `VDIUnknown`.
        /// </summary>
        public static Nuance.Capture.Internal.VDIType GetVDIType(VDIType managedVDIType)
        {
            switch (managedVDIType)
            {
                case VDIType.None:
                    return Nuance.Capture.Internal.VDIType.VDINone;
                case VDIType.Desktop:
                    return Nuance.Capture.Internal.VDIType.VDIDesktop;
                case VDIType.UnknownVDI:
                    return Nuance.Capture.Internal.VDIType.VDIUnknown;
                // Unmatched values map to `VDIUnknown`, not `VDINone`. An out-of-range input
                // therefore counts as an unidentified virtual desktop rather than a plain local
                // session.
                default:
                    return Nuance.Capture.Internal.VDIType.VDIUnknown;
            }
        }
        /// <summary>
        /// Selects which version or driver detail to query, mapping the eight named kinds
        /// one-to-one.
        /// </summary>
        public static Nuance.Capture.Internal.ExtendedInfo GetExtendedInfo(ExtendedInfo managedExtendedInfo)
        {
            switch (managedExtendedInfo)
            {
                case ExtendedInfo.CitrixVirtualDeliveryAgentVersion:
                    return Nuance.Capture.Internal.ExtendedInfo.CitrixVirtualDeliveryAgentVersion;
                case ExtendedInfo.CitrixReceiverVersion:
                    return Nuance.Capture.Internal.ExtendedInfo.CitrixReceiverVersion;
                case ExtendedInfo.CitrixXenDesktopVersion:
                    return Nuance.Capture.Internal.ExtendedInfo.CitrixXenDesktopVersion;
                case ExtendedInfo.ClientRDPVersion:
                    return Nuance.Capture.Internal.ExtendedInfo.ClientRDPVersion;
                case ExtendedInfo.VMwareVersion:
                    return Nuance.Capture.Internal.ExtendedInfo.VMwareVersion;
                case ExtendedInfo.VMwareAgentVersion:
                    return Nuance.Capture.Internal.ExtendedInfo.VMwareAgentVersion;
                case ExtendedInfo.VMwareHorizonClientVersion:
                    return Nuance.Capture.Internal.ExtendedInfo.VMwareHorizonClientVersion;
                case ExtendedInfo.IntelUSBDriver:
                    return Nuance.Capture.Internal.ExtendedInfo.IntelUSBDriver;
                // Unmatched values fall back to `CitrixReceiverVersion`, the second case rather
                // than the first. For example, `(ExtendedInfo)99` asks for the receiver version.
                default:
                    return Nuance.Capture.Internal.ExtendedInfo.CitrixReceiverVersion;
            }
        }
        /// <summary>
        /// Maps the audio redirection target, including the out-of-range marker, by name.
        /// </summary>
        public static Nuance.Capture.Internal.Redirect GetRedirect(Redirect managedRedirect)
        {
            switch (managedRedirect)
            {
                case Redirect.RedirectNotSet:
                    return Nuance.Capture.Internal.Redirect.RedirectNotSet;
                case Redirect.RedirectCitrix:
                    return Nuance.Capture.Internal.Redirect.RedirectCitrix;
                case Redirect.RedirectRDS:
                    return Nuance.Capture.Internal.Redirect.RedirectRDS;
                case Redirect.RedirectVMware:
                    return Nuance.Capture.Internal.Redirect.RedirectVMware;
                case Redirect.RedirectLocal:
                    return Nuance.Capture.Internal.Redirect.RedirectLocal;
                // `RedirectOutOfRange` is passed through as a native member, unlike the unmatched
                // values handled by the default branch.
                case Redirect.RedirectOutOfRange:
                    return Nuance.Capture.Internal.Redirect.RedirectOutOfRange;
                // Integers outside the named members become `RedirectNotSet`. Only the explicit
                // `RedirectOutOfRange` member reaches the native side as out of range.
                default:
                    return Nuance.Capture.Internal.Redirect.RedirectNotSet;
            }
        }
        /// <summary>
        /// Maps the policy for an invalid redirect configuration. The not-set marker and any
        /// unmatched value both become a raw -1.
        /// </summary>
        public static Nuance.Capture.Internal.InvalidConfiguration GetInvalidConfiguration(InvalidConfiguration managedInvalidConfiguration)
        {
            switch (managedInvalidConfiguration)
            {
                // InvalidConfigNotSet is a special value which is not forwarded to the native code
                case InvalidConfiguration.InvalidConfigNotSet:
                    return (Nuance.Capture.Internal.InvalidConfiguration)(-1);
                case InvalidConfiguration.ReturnError:
                    return Nuance.Capture.Internal.InvalidConfiguration.ReturnError;
                case InvalidConfiguration.FallbackToLocal:
                    return Nuance.Capture.Internal.InvalidConfiguration.FallbackToLocal;
                // The explicit out-of-range member passes through by name, while other unnamed
                // integers fall into the default branch below and become -1.
                case InvalidConfiguration.InvalidConfigOutOfRange:
                    return Nuance.Capture.Internal.InvalidConfiguration.InvalidConfigOutOfRange;
                // Matches the `InvalidConfigNotSet` result, so the native side receives -1 both
                // for an unset value and for one outside the managed enum.
                default:
                    return (Nuance.Capture.Internal.InvalidConfiguration)(-1);
            }
        }
        /// <summary>
        /// Maps the compression override. `Disabled`, `Enabled` and the out-of-range marker map by
        /// name, while the not-set marker becomes -1.
        /// </summary>
        public static Nuance.Capture.Internal.ForceCompression GetForceCompression(ForceCompression managedForceCompression)
        {
            switch (managedForceCompression)
            {
                // ForceCompressionNotSet is a special value which is not forwarded to the native code
                case ForceCompression.ForceCompressionNotSet:
                    return (Nuance.Capture.Internal.ForceCompression)(-1);
                case ForceCompression.Disabled:
                    return Nuance.Capture.Internal.ForceCompression.Disabled;
                case ForceCompression.Enabled:
                    return Nuance.Capture.Internal.ForceCompression.Enabled;
                case ForceCompression.ForceCompressionOutOfRange:
                    return Nuance.Capture.Internal.ForceCompression.ForceCompressionOutOfRange;
                // Unmatched inputs give -1, the same value as `ForceCompressionNotSet`. For
                // example, `(ForceCompression)5` is indistinguishable from "not set" once
                // converted.
                default:
                    return (Nuance.Capture.Internal.ForceCompression)(-1);
            }
        }
        /// <summary>
        /// Maps the three named device-connection states by name.
        /// </summary>
        public static Nuance.Capture.Internal.DeviceState GetDeviceState(DeviceState managedDeviceState)
        {
            switch (managedDeviceState)
            {
                case DeviceState.Unknown:
                    return Nuance.Capture.Internal.DeviceState.Unknown;
                case DeviceState.Disconnected:
                    return Nuance.Capture.Internal.DeviceState.Disconnected;
                case DeviceState.Default:
                    return Nuance.Capture.Internal.DeviceState.Default;
                // An unmatched input reads as `Unknown`, the same as the explicit case.
                default:
                    return Nuance.Capture.Internal.DeviceState.Unknown;
            }
        }
        /// <summary>
        /// Maps the audio device activity to the native record, play or stop state of the same
        /// name.
        /// </summary>
        public static Nuance.Capture.Internal.AudioDeviceState GetAudioDeviceState(AudioDeviceState managedDeviceState)
        {
            switch (managedDeviceState)
            {
                case AudioDeviceState.Unknown:
                    return Nuance.Capture.Internal.AudioDeviceState.Unknown;
                case AudioDeviceState.Record:
                    return Nuance.Capture.Internal.AudioDeviceState.Record;
                case AudioDeviceState.Play:
                    return Nuance.Capture.Internal.AudioDeviceState.Play;
                case AudioDeviceState.Stop:
                    return Nuance.Capture.Internal.AudioDeviceState.Stop;
                default:
                    // An unmatched input becomes `Unknown`, so an unmapped value is never reported
                    // as recording or playing.
                    return Nuance.Capture.Internal.AudioDeviceState.Unknown;
            }
        }
        /// <summary>
        /// Maps session events (connect, disconnect, lock, unlock) to the native session states of
        /// the same names.
        /// </summary>
        public static Nuance.Capture.Internal.SessionState GetSessionState(SessionState managedSessionState)
        {
            switch (managedSessionState)
            {
                case SessionState.Unknown:
                    return Nuance.Capture.Internal.SessionState.Unknown;
                case SessionState.Connect:
                    return Nuance.Capture.Internal.SessionState.Connect;
                case SessionState.Disconnect:
                    return Nuance.Capture.Internal.SessionState.Disconnect;
                case SessionState.Lock:
                    return Nuance.Capture.Internal.SessionState.Lock;
                case SessionState.Unlock:
                    return Nuance.Capture.Internal.SessionState.Unlock;
                default:
                    // An unmatched event becomes `Unknown`.
                    return Nuance.Capture.Internal.SessionState.Unknown;
            }
        }
        /// <summary>
        /// Maps the four security assessments by name.
        /// </summary>
        public static Nuance.Capture.Internal.SecurityLevel GetSecurityLevel(SecurityLevel managedSecurityLevel)
        {
            switch (managedSecurityLevel)
            {
                case SecurityLevel.Unknown:
                    return Nuance.Capture.Internal.SecurityLevel.Unknown;
                case SecurityLevel.AssumedSecure:
                    return Nuance.Capture.Internal.SecurityLevel.AssumedSecure;
                case SecurityLevel.PotentiallyUnsecure:
                    return Nuance.Capture.Internal.SecurityLevel.PotentiallyUnsecure;
                case SecurityLevel.Unsecure:
                    return Nuance.Capture.Internal.SecurityLevel.Unsecure;
                default:
                    // An unmatched value becomes `Unknown`, not `AssumedSecure`, so an
                    // out-of-range input is never promoted to a secure rating.
                    return Nuance.Capture.Internal.SecurityLevel.Unknown;
            }
        }

        /// <summary>
        /// On .NET Framework 4 and later, this attribute lets catch blocks in the marked method
        /// observe corrupted-state exceptions such as access violations. The body here contains no
        /// try or catch of its own.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // True comes from the public `Dispose()`, where managed cleanup is allowed. False
            // marks the finalizer path, where other managed objects must not be touched.
            if (disposing)
            {
                // Free any other managed objects here.
                OnDisposing();
            }
            else
            {
                // Reached only when a caller passes false. `Dispose(bool)` is protected virtual,
                // so a derived class with its own finalizer can drive this path.
                OnFinalizing();
            }
        }
        // Public implementation of Dispose pattern callable by consumers.
        public void Dispose()
        {
            // Runs the managed-cleanup branch first, so the `OnDisposing` hook executes before
            // finalization is suppressed.
            Dispose(true);
            // Tells the runtime not to run this object's finalizer. Placed after `Dispose(true)`,
            // it is skipped if the cleanup call throws, leaving finalization in place.
            GC.SuppressFinalize(this);
        }
    }
}
