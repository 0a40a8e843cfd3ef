/*
 * Converts values of the N namespace's enums back into this namespace's public enums, with one
 * static switch per enum type, the reverse of ManagedToUnmanagedMapper. Each case pairs an
 * internal member with a named public member, so results do not rely on the two enums numbering
 * their members alike. Internal values with no case get a per-method fallback, so no method here
 * throws on an unknown input. After a pass through ManagedToUnmanagedMapper, every member listed
 * in a case comes back unchanged, while unknown inputs come back as that method's fallback.
 */
using System;
using N = Nuance.Capture.Internal;

namespace FenmeVioButtonControllerCLI
{
    // This class is not part of the official API.
    // Use it like this, DO NOT USE New !!!
    // 
    // var managedLogLevel = UnmanagedToManagedMapper.GetLogLevel(interopLogLevel);
    //
    public class UnmanagedToManagedMapper : IDisposable
    {
        /// <summary>
        /// Creates an instance with no fields. The mapping methods are static and never consult it,
        /// so constructing one has no effect on any conversion.
        /// </summary>
        public UnmanagedToManagedMapper()
        {
        }

        private void ReleaseManagedResources()
        {
        }

        private void ReleaseUnmanagedResources()
        {
        }

        /// <summary>
        /// Returns the public log level named like the internal one for Error, Warning, Info, Trace
        /// and None.
        /// </summary>
        public static LogLevel GetLogLevel(N.LogLevel unmanagedLogLevel)
        {
            switch (unmanagedLogLevel)
            {
                case N.LogLevel.Error:
                    return LogLevel.Error;
                case N.LogLevel.Warning:
                    return LogLevel.Warning;
                case N.LogLevel.Info:
                    return LogLevel.Info;
                case N.LogLevel.Trace:
                    return LogLevel.Trace;
                case N.LogLevel.None:
                    return LogLevel.None;
                // An internal level with no case here surfaces as LogLevel.None, identical to a
                // real None, so code reading the result sees the same value either way.
                default:
                    return LogLevel.None;
            }
        }

        /// <summary>
        /// Translates an internal return code into the public code of the same name. For example,
        /// N.RetError.DeviceInUse yields RetError.DeviceInUse and N.RetError.NoError yields
        /// RetError.NoError, so a success reported by the internal side stays a success.
        /// </summary>
        public static RetError GetRetError(N.RetError unmanagedError)
        {
            // This switch and ManagedToUnmanagedMapper.GetRetError list the same fifty-five
            // members in the same order. Keeping them aligned preserves the round trip for every
            // listed code.
            switch (unmanagedError)
            {
                case N.RetError.NoError:
                    return RetError.NoError;
                case N.RetError.UnspecifiedError:
                    return RetError.UnspecifiedError;
                case N.RetError.InvalidArgument:
                    return RetError.InvalidArgument;
                case N.RetError.OutOfMemory:
                    return RetError.OutOfMemory;
                case N.RetError.OutOfDiskspace:
                    return RetError.OutOfDiskspace;
                case N.RetError.DeviceNotOpen:
                    return RetError.DeviceNotOpen;
                case N.RetError.DeviceNotClosed:
                    return RetError.DeviceNotClosed;
                case N.RetError.RealTimeViolation:
                    return RetError.RealTimeViolation;
                case N.RetError.InternalAudioError:
                    return RetError.InternalAudioError;
                case N.RetError.InternalMixerError:
                    return RetError.InternalMixerError;
                case N.RetError.FileNotFound:
                    return RetError.FileNotFound;
                case N.RetError.ConversionError:
                    return RetError.ConversionError;
                case N.RetError.NotSupported:
                    return RetError.NotSupported;
                case N.RetError.ProcedureNotFound:
                    return RetError.ProcedureNotFound;
                case N.RetError.FailureActionStopped:
                    return RetError.FailureActionStopped;
                case N.RetError.RecordingDeviceInUse:
                    return RetError.RecordingDeviceInUse;
                case N.RetError.PlaybackDeviceInUse:
                    return RetError.PlaybackDeviceInUse;
                case N.RetError.NotSupportedByAudioDevice:
                    return RetError.NotSupportedByAudioDevice;
                case N.RetError.AudioDeviceNotAvailable:
                    return RetError.AudioDeviceNotAvailable;
                case N.RetError.IncorrectEnvironment:
                    return RetError.IncorrectEnvironment;
                case N.RetError.NotImplemented:
                    return RetError.NotImplemented;
                case N.RetError.NotInstalled:
                    return RetError.NotInstalled;
                case N.RetError.OperationNotAllowedInRecordingState:
                    return RetError.OperationNotAllowedInRecordingState;
                case N.RetError.OperationNotAllowedInPlayingState:
                    return RetError.OperationNotAllowedInPlayingState;
                case N.RetError.DeviceNotConnected:
                    return RetError.DeviceNotConnected;
                case N.RetError.NotInitialized:
                    return RetError.NotInitialized;
                case N.RetError.InvalidClientId:
                    return RetError.InvalidClientId;
                case N.RetError.NotPermitted:
                    return RetError.NotPermitted;
                case N.RetError.LockedScreen:
                    return RetError.LockedScreen;
                case N.RetError.DeviceNotStopped:
                    return RetError.DeviceNotStopped;
                case N.RetError.NotSupportedByClient:
                    return RetError.NotSupportedByClient;
                case N.RetError.TriggerWordConfigError:
                    return RetError.TriggerWordConfigError;
                case N.RetError.AlreadyExisting:
                    return RetError.AlreadyExisting;
                case N.RetError.DeviceNotCreated:
                    return RetError.DeviceNotCreated;
                case N.RetError.DeviceInUse:
                    return RetError.DeviceInUse;
                case N.RetError.DeviceInvalidated:
                    return RetError.DeviceInvalidated;
                case N.RetError.DeviceDisabled:
                    return RetError.DeviceDisabled;
                case N.RetError.DeviceNotPresent:
                    return RetError.DeviceNotPresent;
                case N.RetError.ExclusiveModeNotAllowed:
                    return RetError.ExclusiveModeNotAllowed;
                case N.RetError.ExclusiveModeOnly:
                    return RetError.ExclusiveModeOnly;
                case N.RetError.UnsupportedFormat:
                    return RetError.UnsupportedFormat;
                case N.RetError.ServiceNotRunning:
                    return RetError.ServiceNotRunning;
                case N.RetError.TimeoutOccurred:
                    return RetError.TimeoutOccurred;
                case N.RetError.WaveFileCorrupt:
                    return RetError.WaveFileCorrupt;
                case N.RetError.AccessViolation:
                    return RetError.AccessViolation;
                case N.RetError.OperationNotAllowedInStoppedState:
                    return RetError.OperationNotAllowedInStoppedState;
                case N.RetError.InvalidHandle:
                    return RetError.InvalidHandle;
                case N.RetError.VirtualChannelNotOpen:
                    return RetError.VirtualChannelNotOpen;
                case N.RetError.IOIncomplete:
                    return RetError.IOIncomplete;
                case N.RetError.InsufficientBuffer:
                    return RetError.InsufficientBuffer;
                case N.RetError.VirtualChannelError:
                    return RetError.VirtualChannelError;
                case N.RetError.SessionDisconnected:
                    return RetError.SessionDisconnected;
                case N.RetError.VirtualChannelOpenFailed:
                    return RetError.VirtualChannelOpenFailed;
                case N.RetError.VirtualChannelCloseFailed:
                    return RetError.VirtualChannelCloseFailed;
                case N.RetError.SessionError:
                    return RetError.SessionError;
                // Unknown internal codes surface to callers as UnspecifiedError, so an unmapped
                // failure is never taken for success.
                default:
                    return RetError.UnspecifiedError;
            }
        }

        /// <summary>
        /// Maps Local, Citrix, RDS and VMware by name. N.Environment.Invalid has no case and
        /// reaches Environment.Invalid through the default, so Invalid also round-trips with
        /// ManagedToUnmanagedMapper.GetEnvironment.
        /// </summary>
        public static Environment GetEnvironment(N.Environment unmanagedEnvironment)
        {
            switch (unmanagedEnvironment)
            {
                // Each named environment maps to its public twin, so no internal value other than
                // N.Environment.Local itself can produce Local.
                case N.Environment.Local:
                    return Environment.Local;
                case N.Environment.Citrix:
                    return Environment.Citrix;
                case N.Environment.RDS:
                    return Environment.RDS;
                case N.Environment.VMware:
                    return Environment.VMware;
                // Any internal environment outside the four named ones is reported as Invalid and
                // is never guessed as Local.
                default:
                    return Environment.Invalid;
            }
        }

        /// <summary>
        /// Pairs eighteen internal buttons with the public buttons of the same name, including
        /// Function1 to Function4, Smart1 and Smart2.
        /// </summary>
        public static Button GetButton(N.Button unmanagedButton)
        {
            switch (unmanagedButton)
            {
                case N.Button.Unspecified:
                    return Button.Unspecified;
                case N.Button.Stop:
                    return Button.Stop;
                case N.Button.Record:
                    return Button.Record;
                case N.Button.Play:
                    return Button.Play;
                case N.Button.PlayStopToggle:
                    return Button.PlayStopToggle;
                case N.Button.Trigger:
                    return Button.Trigger;
                case N.Button.Instruction:
                    return Button.Instruction;
                case N.Button.Insert:
                    return Button.Insert;
                case N.Button.EOL:
                    return Button.EOL;
                case N.Button.FastRewind:
                    return Button.FastRewind;
                case N.Button.FastForward:
                    return Button.FastForward;
                case N.Button.Command:
                    return Button.Command;
                case N.Button.Function1:
                    return Button.Function1;
                case N.Button.Function2:
                    return Button.Function2;
                case N.Button.Function3:
                    return Button.Function3;
                case N.Button.Function4:
                    return Button.Function4;
                case N.Button.Smart1:
                    return Button.Smart1;
                case N.Button.Smart2:
                    return Button.Smart2;
                // An internal button with no case arrives as Button.Unspecified, so code receiving
                // it cannot tell it from a button that really was unspecified.
                default:
                    return Button.Unspecified;
            }
        }

        /// <summary>
        /// Pairs the twelve internal LED states with the public ones by name and keeps blinking and
        /// steady forms apart. For example, N.LEDState.CmdBlink yields LEDState.CmdBlink and
        /// N.LEDState.Cmd yields LEDState.Cmd.
        /// </summary>
        public static LEDState GetLEDState(N.LEDState unmanagedLEDState)
        {
            switch (unmanagedLEDState)
            {
                case N.LEDState.Unspecified:
                    return LEDState.Unspecified;
                case N.LEDState.Default:
                    return LEDState.Default;
                case N.LEDState.Stop:
                    return LEDState.Stop;
                case N.LEDState.Play:
                    return LEDState.Play;
                case N.LEDState.FastForward:
                    return LEDState.FastForward;
                case N.LEDState.FastRewind:
                    return LEDState.FastRewind;
                case N.LEDState.RecordInsert:
                    return LEDState.RecordInsert;
                case N.LEDState.Record:
                    return LEDState.Record;
                case N.LEDState.RecordInsertBlink:
                    return LEDState.RecordInsertBlink;
                case N.LEDState.RecordBlink:
                    return LEDState.RecordBlink;
                case N.LEDState.Cmd:
                    return LEDState.Cmd;
                case N.LEDState.CmdBlink:
                    return LEDState.CmdBlink;
                // Unknown internal states map to Unspecified, not Default, matching the fallback
                // of ManagedToUnmanagedMapper.GetLEDState.
                default:
                    return LEDState.Unspecified;
            }
        }

        /// <summary>
        /// Reverses the renaming done by ManagedToUnmanagedMapper.GetDeviceParam.
        /// N.ControlDeviceParam.FootControlMisc comes back as FootControlHandsFreeMode and Barcode
        /// comes back as BarcodeString, so a public parameter sent out and read back keeps its
        /// public name.
        /// </summary>
        public static ControlDeviceParam GetDeviceParam(N.ControlDeviceParam unmanagedDeviceParam)
        {
            switch (unmanagedDeviceParam)
            {
                // FootControlMisc is the internal name of the public FootControlHandsFreeMode
                // parameter, so a public caller never sees the internal name.
                case N.ControlDeviceParam.FootControlMisc:
                    return ControlDeviceParam.FootControlHandsFreeMode;
                case N.ControlDeviceParam.Barcode:
                    return ControlDeviceParam.BarcodeString;
                case N.ControlDeviceParam.VECOverPowerMicSDK:
                    return ControlDeviceParam.VECOverPowerMicSDK;
                // An unlisted internal parameter becomes BarcodeString. Traced both ways, an
                // unknown public parameter maps out to Barcode and returns as BarcodeString, so it
                // does not round-trip.
                default:
                    return ControlDeviceParam.BarcodeString;
            }
        }

        /// <summary>
        /// Maps the three internal device kinds to the public ones by name.
        /// </summary>
        public static ControlDeviceType GetControlDeviceType(N.ControlDeviceType unmanagedControlDeviceType)
        {
            switch (unmanagedControlDeviceType)
            {
                case N.ControlDeviceType.Microphone:
                    return ControlDeviceType.Microphone;
                case N.ControlDeviceType.FootControl:
                    return ControlDeviceType.FootControl;
                case N.ControlDeviceType.PowerMicMobile:
                    return ControlDeviceType.PowerMicMobile;
                // The result is always one of the three public device types, with Microphone
                // absorbing every unknown internal value.
                default:
                    return ControlDeviceType.Microphone;
            }
        }

        /// <summary>
        /// Maps the internal Recording and Playback sources to the public ones by name.
        /// </summary>
        public static AudioDeviceSource GetAudioDeviceSource(N.AudioDeviceSource unmanagedAudioDeviceSource)
        {
            switch (unmanagedAudioDeviceSource)
            {
                case N.AudioDeviceSource.Recording:
                    return AudioDeviceSource.Recording;
                case N.AudioDeviceSource.Playback:
                    return AudioDeviceSource.Playback;
                // Any other internal source is reported as Recording, so callers never receive a
                // value outside the two public sources.
                default:
                    return AudioDeviceSource.Recording;
            }
        }

        #region IDisposable Support
        /// <summary>
        /// Only one of the two release methods runs per call: the managed one when disposing is
        /// true, as when called from Dispose(), and the unmanaged one when it is false.
        /// </summary>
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
        /// Disposes through the managed branch and then calls GC.SuppressFinalize. Since this class
        /// declares no finalizer, the suppression only affects a subclass that defines one.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
