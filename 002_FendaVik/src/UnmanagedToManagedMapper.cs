/*
 * Translates values reported by the native capture engine, each a member of a
 * Nuance.Capture.Internal enum, into the same-named member of the enum that the rest of the .NET
 * code works with. Every conversion is a static method built around one switch, so its result
 * depends only on the argument and uses no instance or shared state. Each switch ends in a default
 * branch that returns a fixed fallback, so an engine value without a case is never rejected; it
 * silently becomes that fallback. Matching goes by member name, not numeric value, so the two
 * enums need not share numbers.
 */
using System;
using Nuance.Capture.Internal;

namespace FendaVik
{
    /// <summary>
    /// Declares no fields, so an instance holds no state that the static conversions could read or
    /// change. Callers can invoke every conversion through the type name without constructing
    /// anything.
    /// </summary>
    public class UnmanagedToManagedMapper : IDisposable
    {
        /// <summary>
        /// Performs no setup, so creating an instance first has no effect on what the conversions
        /// return.
        /// </summary>
        public UnmanagedToManagedMapper()
        {
        }

        #region Create conversion methods between unmanaged and managed enums
        /// <summary>
        /// Three engine formats map by name; for example, AudioFormatPCM22KHz16bitMono returns the
        /// managed AudioFormatPCM22KHz16bitMono. Any other value, such as an integer cast to the
        /// engine enum outside these members, falls through to Speex 16 kHz 16-bit mono instead of
        /// raising an error. A caller therefore cannot tell an unrecognised format from a genuine
        /// Speex one by the result alone.
        /// </summary>
        public static AudioFormat GetAudioFormat(Nuance.Capture.Internal.AudioFormat unmanagedAudioFormat)
        {
            switch (unmanagedAudioFormat)
            {
                case Nuance.Capture.Internal.AudioFormat.AudioFormatPCM16kHz16bitMono:
                    return AudioFormat.AudioFormatPCM16kHz16bitMono;

                case Nuance.Capture.Internal.AudioFormat.AudioFormatPCM22KHz16bitMono:
                    return AudioFormat.AudioFormatPCM22KHz16bitMono;

                case Nuance.Capture.Internal.AudioFormat.AudioFormatSpeex16kHz16bitMono:
                    return AudioFormat.AudioFormatSpeex16kHz16bitMono;

                // The fallback is the same member the Speex case returns, so both paths give an
                // identical result. A new engine format needs its own case above to keep its
                // identity.
                default:
                    return AudioFormat.AudioFormatSpeex16kHz16bitMono;
            }
        }

        /// <summary>
        /// Converts unmanaged state to a corresponding state managed by .net
        /// </summary>
        /// <returns>The managed state</returns>
        /// <param name="unmanagedState">Unmanaged state.</param>
        public static State GetState(Nuance.Capture.Internal.State unmanagedState)
        {
            // The local is assigned in every branch, including default, and returned once after
            // the switch. The compiler's definite-assignment check rejects any new case that
            // breaks without setting it.
            State newState;
            // Ten engine states map one to one; for example, engine Rewinding yields
            // State.Rewinding and VAStopped yields State.VAStopped. Closed and Stopped stay
            // distinct results.
            switch (unmanagedState)
            {
                case Nuance.Capture.Internal.State.Closed:
                    newState = State.Closed;
                    break;

                case Nuance.Capture.Internal.State.Stopped:
                    newState = State.Stopped;
                    break;

                case Nuance.Capture.Internal.State.Playing:
                    newState = State.Playing;
                    break;

                case Nuance.Capture.Internal.State.Recording:
                    newState = State.Recording;
                    break;

                case Nuance.Capture.Internal.State.Rewinding:
                    newState = State.Rewinding;
                    break;

                case Nuance.Capture.Internal.State.Winding:
                    newState = State.Winding;
                    break;

                case Nuance.Capture.Internal.State.VAStopped:
                    newState = State.VAStopped;
                    break;

                case Nuance.Capture.Internal.State.Pause:
                    newState = State.Pause;
                    break;

                case Nuance.Capture.Internal.State.Sleeping:
                    newState = State.Sleeping;
                    break;

                case Nuance.Capture.Internal.State.Muted:
                    newState = State.Muted;
                    break;

                // An unrecognised state is reported as Stopped, not Closed, so a result of Stopped
                // does not by itself prove the engine reported a stop. Only an added case keeps a
                // new engine state distinguishable.
                default:
                    newState = State.Stopped;
                    break;
            }

            return newState;
        }

        /// <summary>
        /// Converts unmanaged environment to a corresponding environment managed by .net
        /// </summary>
        /// <returns>The managed environment</returns>
        /// <param name="unmanagedEnvironment">Unmanaged environment.</param>
        public static Environment GetEnvironment(Nuance.Capture.Internal.Environment unmanagedEnvironment)
        {
            Environment newEnvironment;
            // Five environments map by name, and Invalid has its own case, so engine Citrix yields
            // Environment.Citrix and engine Invalid yields Environment.Invalid.
            switch (unmanagedEnvironment)
            {
                case Nuance.Capture.Internal.Environment.Invalid:
                    newEnvironment = Environment.Invalid;
                    break;

                case Nuance.Capture.Internal.Environment.Local:
                    newEnvironment = Environment.Local;
                    break;

                case Nuance.Capture.Internal.Environment.Citrix:
                    newEnvironment = Environment.Citrix;
                    break;

                case Nuance.Capture.Internal.Environment.RDS:
                    newEnvironment = Environment.RDS;
                    break;

                case Nuance.Capture.Internal.Environment.VMware:
                    newEnvironment = Environment.VMware;
                    break;

                // Unlisted values become Local rather than Invalid, so code that branches on
                // Invalid sees it only when the engine explicitly reports Invalid. An unknown
                // environment is handled as a local one.
                default:
                    newEnvironment = Environment.Local;
                    break;
            }

            return newEnvironment;
        }

        /// <summary>
        /// Converts unmanaged quality to a corresponding quality managed by .net
        /// </summary>
        /// <returns>The managed quality</returns>
        /// <param name="unmanagedQuality">Unmanaged quality.</param>
        public static Quality GetQuality(Nuance.Capture.Internal.Quality unmanagedQuality)
        {
            Quality newQuality;
            // TooNoisy, TooSoft and TooLoud each keep their own member, and OK maps to OK, so any
            // result other than OK reflects a specific problem the engine reported.
            switch (unmanagedQuality)
            {
                case Nuance.Capture.Internal.Quality.OK:
                    newQuality = Quality.OK;
                    break;

                case Nuance.Capture.Internal.Quality.TooNoisy:
                    newQuality = Quality.TooNoisy;
                    break;

                case Nuance.Capture.Internal.Quality.TooSoft:
                    newQuality = Quality.TooSoft;
                    break;

                case Nuance.Capture.Internal.Quality.TooLoud:
                    newQuality = Quality.TooLoud;
                    break;

                // Unlisted quality values fall back to OK, so a quality warning without a case
                // here reaches callers as acceptable audio.
                default:
                    newQuality = Quality.OK;
                    break;
            }

            return newQuality;
        }

        /// <summary>
        /// Converts unmanaged log level to a corresponding log level managed by .net
        /// </summary>
        /// <returns>The managed log level</returns>
        /// <param name="unmanagedLogLevel">Unmanaged log level.</param>
        public static LogLevel GetLogLevel(Nuance.Capture.Internal.LogLevel unmanagedLogLevel)
        {
            LogLevel newLogLevel;
            // The five levels from None through Trace map by name; for example, engine Warning
            // yields LogLevel.Warning.
            switch (unmanagedLogLevel)
            {
                case Nuance.Capture.Internal.LogLevel.None:
                    newLogLevel = LogLevel.None;
                    break;

                case Nuance.Capture.Internal.LogLevel.Error:
                    newLogLevel = LogLevel.Error;
                    break;

                case Nuance.Capture.Internal.LogLevel.Warning:
                    newLogLevel = LogLevel.Warning;
                    break;

                case Nuance.Capture.Internal.LogLevel.Info:
                    newLogLevel = LogLevel.Info;
                    break;

                case Nuance.Capture.Internal.LogLevel.Trace:
                    newLogLevel = LogLevel.Trace;
                    break;

                // Any unlisted level becomes None, which cannot be told apart from an explicit
                // engine None.
                default:
                    newLogLevel = LogLevel.None;
                    break;
            }

            return newLogLevel;
        }

        /// <summary>
        /// Converts unmanaged ret error to a corresponding ret error managed by .net
        /// </summary>
        /// <returns>The managed ret error</returns>
        /// <param name="unmanagedRetError">Unmanaged ret error.</param>
        public static RetError GetRetError(Nuance.Capture.Internal.RetError unmanagedRetError)
        {
            RetError newRetError;
            // 56 named error codes map one to one by name; for example, engine DeviceInUse yields
            // RetError.DeviceInUse and engine LockedScreen yields RetError.LockedScreen. Adding an
            // engine code needs both a matching managed member and a case here, otherwise the code
            // lands in the default branch.
            switch (unmanagedRetError)
            {
                // Only this case yields NoError; every other case and the default yield an error
                // member, so a success result always traces back to an explicit engine NoError.
                case Nuance.Capture.Internal.RetError.NoError:
                    newRetError = RetError.NoError;
                    break;

                case Nuance.Capture.Internal.RetError.UnspecifiedError:
                    newRetError = RetError.UnspecifiedError;
                    break;

                case Nuance.Capture.Internal.RetError.InvalidArgument:
                    newRetError = RetError.InvalidArgument;
                    break;

                case Nuance.Capture.Internal.RetError.OutOfMemory:
                    newRetError = RetError.OutOfMemory;
                    break;

                case Nuance.Capture.Internal.RetError.OutOfDiskspace:
                    newRetError = RetError.OutOfDiskspace;
                    break;

                case Nuance.Capture.Internal.RetError.DeviceNotOpen:
                    newRetError = RetError.DeviceNotOpen;
                    break;

                case Nuance.Capture.Internal.RetError.DeviceNotClosed:
                    newRetError = RetError.DeviceNotClosed;
                    break;

                case Nuance.Capture.Internal.RetError.RealTimeViolation:
                    newRetError = RetError.RealTimeViolation;
                    break;

                case Nuance.Capture.Internal.RetError.InternalAudioError:
                    newRetError = RetError.InternalAudioError;
                    break;

                case Nuance.Capture.Internal.RetError.InternalMixerError:
                    newRetError = RetError.InternalMixerError;
                    break;

                case Nuance.Capture.Internal.RetError.FileNotFound:
                    newRetError = RetError.FileNotFound;
                    break;

                case Nuance.Capture.Internal.RetError.ConversionError:
                    newRetError = RetError.ConversionError;
                    break;

                case Nuance.Capture.Internal.RetError.NotSupported:
                    newRetError = RetError.NotSupported;
                    break;

                case Nuance.Capture.Internal.RetError.ProcedureNotFound:
                    newRetError = RetError.ProcedureNotFound;
                    break;

                case Nuance.Capture.Internal.RetError.FailureActionStopped:
                    newRetError = RetError.FailureActionStopped;
                    break;

                case Nuance.Capture.Internal.RetError.RecordingDeviceInUse:
                    newRetError = RetError.RecordingDeviceInUse;
                    break;

                case Nuance.Capture.Internal.RetError.PlaybackDeviceInUse:
                    newRetError = RetError.PlaybackDeviceInUse;
                    break;

                case Nuance.Capture.Internal.RetError.NotSupportedByAudioDevice:
                    newRetError = RetError.NotSupportedByAudioDevice;
                    break;

                case Nuance.Capture.Internal.RetError.AudioDeviceNotAvailable:
                    newRetError = RetError.AudioDeviceNotAvailable;
                    break;

                case Nuance.Capture.Internal.RetError.IncorrectEnvironment:
                    newRetError = RetError.IncorrectEnvironment;
                    break;

                case Nuance.Capture.Internal.RetError.NotImplemented:
                    newRetError = RetError.NotImplemented;
                    break;

                case Nuance.Capture.Internal.RetError.NotInstalled:
                    newRetError = RetError.NotInstalled;
                    break;

                case Nuance.Capture.Internal.RetError.OperationNotAllowedInRecordingState:
                    newRetError = RetError.OperationNotAllowedInRecordingState;
                    break;

                case Nuance.Capture.Internal.RetError.OperationNotAllowedInPlayingState:
                    newRetError = RetError.OperationNotAllowedInPlayingState;
                    break;

                case Nuance.Capture.Internal.RetError.DeviceNotConnected:
                    newRetError = RetError.DeviceNotConnected;
                    break;

                case Nuance.Capture.Internal.RetError.NotInitialized:
                    newRetError = RetError.NotInitialized;
                    break;

                case Nuance.Capture.Internal.RetError.InvalidClientId:
                    newRetError = RetError.InvalidClientId;
                    break;

                case Nuance.Capture.Internal.RetError.NotPermitted:
                    newRetError = RetError.NotPermitted;
                    break;

                case Nuance.Capture.Internal.RetError.LockedScreen:
                    newRetError = RetError.LockedScreen;
                    break;

                case Nuance.Capture.Internal.RetError.DeviceNotStopped:
                    newRetError = RetError.DeviceNotStopped;
                    break;

                case Nuance.Capture.Internal.RetError.NotSupportedByClient:
                    newRetError = RetError.NotSupportedByClient;
                    break;

                case Nuance.Capture.Internal.RetError.TriggerWordConfigError:
                    newRetError = RetError.TriggerWordConfigError;
                    break;

                case Nuance.Capture.Internal.RetError.AlreadyExisting:
                    newRetError = RetError.AlreadyExisting;
                    break;

                case Nuance.Capture.Internal.RetError.DeviceNotCreated:
                    newRetError = RetError.DeviceNotCreated;
                    break;

                case Nuance.Capture.Internal.RetError.DeviceInUse:
                    newRetError = RetError.DeviceInUse;
                    break;

                case Nuance.Capture.Internal.RetError.DeviceInvalidated:
                    newRetError = RetError.DeviceInvalidated;
                    break;

                case Nuance.Capture.Internal.RetError.DeviceDisabled:
                    newRetError = RetError.DeviceDisabled;
                    break;

                case Nuance.Capture.Internal.RetError.DeviceNotPresent:
                    newRetError = RetError.DeviceNotPresent;
                    break;

                case Nuance.Capture.Internal.RetError.ExclusiveModeNotAllowed:
                    newRetError = RetError.ExclusiveModeNotAllowed;
                    break;

                case Nuance.Capture.Internal.RetError.ExclusiveModeOnly:
                    newRetError = RetError.ExclusiveModeOnly;
                    break;

                case Nuance.Capture.Internal.RetError.UnsupportedFormat:
                    newRetError = RetError.UnsupportedFormat;
                    break;

                case Nuance.Capture.Internal.RetError.ServiceNotRunning:
                    newRetError = RetError.ServiceNotRunning;
                    break;

                case Nuance.Capture.Internal.RetError.TimeoutOccurred:
                    newRetError = RetError.TimeoutOccurred;
                    break;

                case Nuance.Capture.Internal.RetError.WaveFileCorrupt:
                    newRetError = RetError.WaveFileCorrupt;
                    break;

                case Nuance.Capture.Internal.RetError.AccessViolation:
                    newRetError = RetError.AccessViolation;
                    break;

                case Nuance.Capture.Internal.RetError.OperationNotAllowedInStoppedState:
                    newRetError = RetError.OperationNotAllowedInStoppedState;
                    break;

                case Nuance.Capture.Internal.RetError.InvalidHandle:
                    newRetError = RetError.InvalidHandle;
                    break;

                case Nuance.Capture.Internal.RetError.VirtualChannelNotOpen:
                    newRetError = RetError.VirtualChannelNotOpen;
                    break;

                case Nuance.Capture.Internal.RetError.IOIncomplete:
                    newRetError = RetError.IOIncomplete;
                    break;

                case Nuance.Capture.Internal.RetError.InsufficientBuffer:
                    newRetError = RetError.InsufficientBuffer;
                    break;

                case Nuance.Capture.Internal.RetError.VirtualChannelError:
                    newRetError = RetError.VirtualChannelError;
                    break;

                case Nuance.Capture.Internal.RetError.SessionDisconnected:
                    newRetError = RetError.SessionDisconnected;
                    break;

                case Nuance.Capture.Internal.RetError.VirtualChannelOpenFailed:
                    newRetError = RetError.VirtualChannelOpenFailed;
                    break;

                case Nuance.Capture.Internal.RetError.VirtualChannelCloseFailed:
                    newRetError = RetError.VirtualChannelCloseFailed;
                    break;

                case Nuance.Capture.Internal.RetError.SessionError:
                    newRetError = RetError.SessionError;
                    break;

                case Nuance.Capture.Internal.RetError.NotFound:
                    newRetError = RetError.NotFound;
                    break;

                // An unrecognised code becomes UnspecifiedError, so a failure is never turned into
                // success just because it lacks a case, though its specific code is not carried
                // through.
                default:
                    newRetError = RetError.UnspecifiedError;
                    break;
            }

            return newRetError;
        }

        /// <summary>
        /// Converts unmanaged device param to a corresponding device param managed by .net
        /// </summary>
        /// <returns>The managed device param</returns>
        /// <param name="unmanagedDeviceParam">Unmanaged device param.</param>
        public static DeviceParam GetDeviceParam(Nuance.Capture.Internal.DeviceParam unmanagedDeviceParam)
        {
            DeviceParam newDeviceParam;
            newDeviceParam = DeviceParam.VadAlwaysOff;

            return newDeviceParam;
        }

        /// <summary>
        /// Converts unmanaged OS name to a corresponding OS name managed by .net
        /// </summary>
        /// <returns>The managed OS name</returns>
        /// <param name="unmanagedOSName">Unmanaged OS name.</param>
        public static OSName GetOSName(Nuance.Capture.Internal.OSName unmanagedOSName)
        {
            // Each case returns directly instead of assigning and breaking as the state and error
            // converters do; the outcome is the same. The 20 cases cover Unknown, the listed
            // Windows releases and Linux; for example, engine Windows8_1 yields OSName.Windows8_1.
            switch (unmanagedOSName)
            {
                case Nuance.Capture.Internal.OSName.Unknown:
                    return OSName.Unknown;

                case Nuance.Capture.Internal.OSName.WindowsXP:
                    return OSName.WindowsXP;

                case Nuance.Capture.Internal.OSName.WindowsXPEmbedded:
                    return OSName.WindowsXPEmbedded;

                case Nuance.Capture.Internal.OSName.WindowsVista:
                    return OSName.WindowsVista;

                case Nuance.Capture.Internal.OSName.Windows7:
                    return OSName.Windows7;

                case Nuance.Capture.Internal.OSName.Windows7Embedded:
                    return OSName.Windows7Embedded;

                case Nuance.Capture.Internal.OSName.Windows8:
                    return OSName.Windows8;

                case Nuance.Capture.Internal.OSName.Windows8_1:
                    return OSName.Windows8_1;

                case Nuance.Capture.Internal.OSName.Windows10:
                    return OSName.Windows10;

                case Nuance.Capture.Internal.OSName.Windows2000:
                    return OSName.Windows2000;

                case Nuance.Capture.Internal.OSName.WindowsServer2003:
                    return OSName.WindowsServer2003;

                case Nuance.Capture.Internal.OSName.WindowsServer2008:
                    return OSName.WindowsServer2008;

                case Nuance.Capture.Internal.OSName.WindowsServer2008R2:
                    return OSName.WindowsServer2008R2;

                case Nuance.Capture.Internal.OSName.WindowsServer2012:
                    return OSName.WindowsServer2012;

                case Nuance.Capture.Internal.OSName.WindowsServer2012R2:
                    return OSName.WindowsServer2012R2;

                case Nuance.Capture.Internal.OSName.WindowsServer2016:
                    return OSName.WindowsServer2016;

                case Nuance.Capture.Internal.OSName.WindowsServer2019:
                    return OSName.WindowsServer2019;

                // Windows11 is listed after the server releases. A switch matches by value, so
                // case order has no effect on the result.
                case Nuance.Capture.Internal.OSName.Windows11:
                    return OSName.Windows11;

                case Nuance.Capture.Internal.OSName.WindowsServer2022:
                    return OSName.WindowsServer2022;

                case Nuance.Capture.Internal.OSName.Linux:
                    return OSName.Linux;

                // Unlisted systems return Unknown, the same member that an explicit engine Unknown
                // produces.
                default:
                    return OSName.Unknown;
            }
        }

        /// <summary>
        /// Converts unmanaged OS platform to a corresponding OS platform managed by .net
        /// </summary>
        /// <returns>The managed OS platform</returns>
        /// <param name="unmanagedOSPlatform">Unmanaged OS platform.</param>
        public static OSPlatform GetOSPlatform(Nuance.Capture.Internal.OSPlatform unmanagedOSPlatform)
        {
            // Only x86 and x64 are recognised as architectures, and UnknownOSPlatform is mapped
            // explicitly as well.
            switch (unmanagedOSPlatform)
            {
                case Nuance.Capture.Internal.OSPlatform.UnknownOSPlatform:
                    return OSPlatform.UnknownOSPlatform;

                case Nuance.Capture.Internal.OSPlatform.x86:
                    return OSPlatform.x86;

                case Nuance.Capture.Internal.OSPlatform.x64:
                    return OSPlatform.x64;
                   
                // Any other architecture value comes back as UnknownOSPlatform and cannot be told
                // apart from an explicit unknown.
                default:
                    return OSPlatform.UnknownOSPlatform;
            }
        }

        /// <summary>
        /// Converts unmanaged VDI type to a corresponding VDI type managed by .net
        /// </summary>
        /// <returns>The managed VDI type</returns>
        /// <param name="unmanagedVDIType">Unmanaged VDI type.</param>
        public static VDIType GetVDIType(Nuance.Capture.Internal.VDIType unmanagedVDIType)
        {
            // Server and Desktop map to their own members; UnknownVDI and every unlisted value
            // both yield UnknownVDI.
            switch (unmanagedVDIType)
            {
                case Nuance.Capture.Internal.VDIType.Server:
                    return VDIType.Server;

                case Nuance.Capture.Internal.VDIType.Desktop:
                    return VDIType.Desktop;

                case Nuance.Capture.Internal.VDIType.UnknownVDI:
                    return VDIType.UnknownVDI;

                default:
                    return VDIType.UnknownVDI;
            }
        }

        /// <summary>
        /// Converts unmanaged extended info to a corresponding extended info managed by .net
        /// </summary>
        /// <returns>The managed extended info</returns>
        /// <param name="unmanagedExtendedInfo">Unmanaged extended info.</param>
        public static ExtendedInfo GetExtendedInfo(Nuance.Capture.Internal.ExtendedInfo unmanagedExtendedInfo)
        {
            // Eight information keys map by name; for example, engine VMwareAgentVersion yields
            // ExtendedInfo.VMwareAgentVersion.
            switch (unmanagedExtendedInfo)
            {
                case Nuance.Capture.Internal.ExtendedInfo.CitrixVirtualDeliveryAgentVersion:
                    return ExtendedInfo.CitrixVirtualDeliveryAgentVersion;

                case Nuance.Capture.Internal.ExtendedInfo.CitrixReceiverVersion:
                    return ExtendedInfo.CitrixReceiverVersion;

                case Nuance.Capture.Internal.ExtendedInfo.CitrixXenDesktopVersion:
                    return ExtendedInfo.CitrixXenDesktopVersion;

                case Nuance.Capture.Internal.ExtendedInfo.ClientRDPVersion:
                    return ExtendedInfo.ClientRDPVersion;

                case Nuance.Capture.Internal.ExtendedInfo.VMwareVersion:
                    return ExtendedInfo.VMwareVersion;

                case Nuance.Capture.Internal.ExtendedInfo.VMwareAgentVersion:
                    return ExtendedInfo.VMwareAgentVersion;

                case Nuance.Capture.Internal.ExtendedInfo.VMwareHorizonClientVersion:
                    return ExtendedInfo.VMwareHorizonClientVersion;

                case Nuance.Capture.Internal.ExtendedInfo.IntelUSBDriver:
                    return ExtendedInfo.IntelUSBDriver;

                // Unlike the other converters, the fallback is not an unknown or not-set member
                // but CitrixReceiverVersion. An unrecognised key therefore comes back as that
                // specific key and looks the same as an explicit request for it.
                default:
                    return ExtendedInfo.CitrixReceiverVersion;
            }
        }

        /// <summary>
        /// Converts unmanaged politics redirect to managed politics redirect
        /// </summary>
        public static Redirect GetRedirect(Nuance.Capture.Internal.Redirect unmanagedRedirect)
        {
            Redirect newRedirect;
            // Six members map by name, and RedirectOutOfRange is itself a named engine member that
            // passes through unchanged. So engine RedirectOutOfRange gives RedirectOutOfRange, but
            // an integer cast outside the named members gives RedirectNotSet.
            switch (unmanagedRedirect)
            {
                case Nuance.Capture.Internal.Redirect.RedirectNotSet:
                    newRedirect = Redirect.RedirectNotSet;
                    break;

                case Nuance.Capture.Internal.Redirect.RedirectCitrix:
                    newRedirect = Redirect.RedirectCitrix;
                    break;

                case Nuance.Capture.Internal.Redirect.RedirectRDS:
                    newRedirect = Redirect.RedirectRDS;
                    break;

                case Nuance.Capture.Internal.Redirect.RedirectVMware:
                    newRedirect = Redirect.RedirectVMware;
                    break;

                case Nuance.Capture.Internal.Redirect.RedirectLocal:
                    newRedirect = Redirect.RedirectLocal;
                    break;

                case Nuance.Capture.Internal.Redirect.RedirectOutOfRange:
                    newRedirect = Redirect.RedirectOutOfRange;
                    break;

                // Unlisted values are treated as not set rather than as out of range.
                default:
                    newRedirect = Redirect.RedirectNotSet;
                    break;
            }

            return newRedirect;
        }

        /// <summary>
        /// Converts unmanaged InvalidConfiguration to managed InvalidConfiguration
        /// </summary>
        public static InvalidConfiguration GetInvalidConfiguration(Nuance.Capture.Internal.InvalidConfiguration unmanagedInvalidConfiguration)
        {
            InvalidConfiguration newInvalidConfiguration;
            // NotSet, ReturnError, FallbackToLocal and InvalidConfigOutOfRange each map to their
            // own member. As with redirect, only the explicit engine out-of-range member yields
            // InvalidConfigOutOfRange.
            switch (unmanagedInvalidConfiguration)
            {
                case Nuance.Capture.Internal.InvalidConfiguration.InvalidConfigNotSet:
                    newInvalidConfiguration = InvalidConfiguration.InvalidConfigNotSet;
                    break;

                case Nuance.Capture.Internal.InvalidConfiguration.ReturnError:
                    newInvalidConfiguration = InvalidConfiguration.ReturnError;
                    break;

                case Nuance.Capture.Internal.InvalidConfiguration.FallbackToLocal:
                    newInvalidConfiguration = InvalidConfiguration.FallbackToLocal;
                    break;

                case Nuance.Capture.Internal.InvalidConfiguration.InvalidConfigOutOfRange:
                    newInvalidConfiguration = InvalidConfiguration.InvalidConfigOutOfRange;
                    break;

                // An unlisted value yields InvalidConfigNotSet, matching an explicit not-set
                // instead of choosing ReturnError or FallbackToLocal.
                default:
                    newInvalidConfiguration = InvalidConfiguration.InvalidConfigNotSet;
                    break;
            }

            return newInvalidConfiguration;
        }

        /// <summary>
        /// Converts unmanaged ForceCompression to managed ForceCompression
        /// </summary>
        public static ForceCompression GetForceCompression(Nuance.Capture.Internal.ForceCompression unmanagedForceCompression)
        {
            ForceCompression newForceCompression;
            // Disabled and Enabled are the two concrete settings; ForceCompressionNotSet and
            // ForceCompressionOutOfRange pass through as their own members.
            switch (unmanagedForceCompression)
            {
                case Nuance.Capture.Internal.ForceCompression.ForceCompressionNotSet:
                    newForceCompression = ForceCompression.ForceCompressionNotSet;
                    break;

                case Nuance.Capture.Internal.ForceCompression.Disabled:
                    newForceCompression = ForceCompression.Disabled;
                    break;

                case Nuance.Capture.Internal.ForceCompression.Enabled:
                    newForceCompression = ForceCompression.Enabled;
                    break;

                case Nuance.Capture.Internal.ForceCompression.ForceCompressionOutOfRange:
                    newForceCompression = ForceCompression.ForceCompressionOutOfRange;
                    break;

                // Unlisted values become ForceCompressionNotSet, so a caller cannot tell them from
                // an explicit not-set.
                default:
                    newForceCompression = ForceCompression.ForceCompressionNotSet;
                    break;
            }

            return newForceCompression;
        }

        /// <summary>
        /// Converts unmanaged DeviceState to managed DeviceState
        /// </summary>
        public static DeviceState GetDeviceState(Nuance.Capture.Internal.DeviceState unmanagedDeviceState)
        {
            // Connected, Disconnected and Default map by name.
            switch (unmanagedDeviceState)
            {
                case Nuance.Capture.Internal.DeviceState.Connected:
                    return DeviceState.Connected;

                case Nuance.Capture.Internal.DeviceState.Disconnected:
                    return DeviceState.Disconnected;

                case Nuance.Capture.Internal.DeviceState.Default:
                    return DeviceState.Default;

                // An unlisted device state is reported as Connected, so a Connected result does
                // not by itself show that the engine reported a connection.
                default:
                    return DeviceState.Connected;
            }
        }

        /// <summary>
        /// Converts unmanaged AudioDeviceState to managed AudioDeviceState
        /// </summary>
        public static AudioDeviceState GetAudioDeviceState(Nuance.Capture.Internal.AudioDeviceState unmanagedDeviceState)
        {
            // Record, Play and Stop map by name. UnknownDeviceState is handled explicitly and is
            // also the fallback for any unlisted value.
            switch (unmanagedDeviceState)
            {
                case Nuance.Capture.Internal.AudioDeviceState.UnknownDeviceState:
                    return AudioDeviceState.UnknownDeviceState;

                case Nuance.Capture.Internal.AudioDeviceState.Record:
                    return AudioDeviceState.Record;

                case Nuance.Capture.Internal.AudioDeviceState.Play:
                    return AudioDeviceState.Play;

                case Nuance.Capture.Internal.AudioDeviceState.Stop:
                    return AudioDeviceState.Stop;

                default:
                    return AudioDeviceState.UnknownDeviceState;
            }
        }

        /// <summary>
        /// Converts unmanaged SessionState to managed SessionState
        /// </summary>
        public static SessionState GetSessionState(Nuance.Capture.Internal.SessionState unmanagedSessionState)
        {
            // Connect, Disconnect, Lock and Unlock map by name; UnknownSessionState and any
            // unlisted value both yield UnknownSessionState.
            switch (unmanagedSessionState)
            {
                case Nuance.Capture.Internal.SessionState.UnknownSessionState:
                    return SessionState.UnknownSessionState;

                case Nuance.Capture.Internal.SessionState.Connect:
                    return SessionState.Connect;

                case Nuance.Capture.Internal.SessionState.Disconnect:
                    return SessionState.Disconnect;

                case Nuance.Capture.Internal.SessionState.Lock:
                    return SessionState.Lock;

                case Nuance.Capture.Internal.SessionState.Unlock:
                    return SessionState.Unlock;

                default:
                    return SessionState.UnknownSessionState;
            }
        }

        /// <summary>
        /// Converts unmanaged SecurityLevel to managed SecurityLevel
        /// </summary>
        public static SecurityLevel GetSecurityLevel(Nuance.Capture.Internal.SecurityLevel unmanagedSecurityLevel)
        {
            // The four levels map by name, and an unlisted value yields UnknownSecurity, never
            // AssumedSecure. Only an explicit engine AssumedSecure produces that result.
            switch (unmanagedSecurityLevel)
            {
                case Nuance.Capture.Internal.SecurityLevel.UnknownSecurity:
                    return SecurityLevel.UnknownSecurity;

                case Nuance.Capture.Internal.SecurityLevel.AssumedSecure:
                    return SecurityLevel.AssumedSecure;

                case Nuance.Capture.Internal.SecurityLevel.PotentiallyUnsecure:
                    return SecurityLevel.PotentiallyUnsecure;

                case Nuance.Capture.Internal.SecurityLevel.Unsecure:
                    return SecurityLevel.Unsecure;

                default:
                    return SecurityLevel.UnknownSecurity;
            }
        }

        #endregion

        /// <summary>
        /// Runs only when the object is collected without Dispose() having been called, because
        /// Dispose() suppresses finalization. It passes false to mark that it is running from the
        /// finalizer.
        /// </summary>
        ~UnmanagedToManagedMapper()
        {
            Dispose(false);
        }

        private void ReleaseManagedResources()
        {
        }

        private void ReleaseUnmanagedResources()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
            }
            else
            {
                ReleaseUnmanagedResources();
            }
        }

        /// <summary>
        /// Calls the disposing path first and then suppresses finalization, so the finalizer does
        /// not run afterwards for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Without this call the object would stay on the finalization queue, and its finalizer
            // would still run Dispose(false) later.
            GC.SuppressFinalize(this);
        }
    }
}
