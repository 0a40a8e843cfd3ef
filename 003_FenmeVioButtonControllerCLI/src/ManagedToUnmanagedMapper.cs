/*
 * Converts values of this namespace's public enums into the matching enums of the N namespace,
 * with one static switch per enum type. Each case names both the input member and the returned
 * member, so the conversion never depends on the two enums sharing numeric values. Any input not
 * listed in a case gets a fixed fallback, and each method chooses its own.
 * UnmanagedToManagedMapper holds the reverse switches. For every member listed in a case, mapping
 * here and then back returns the starting value.
 */
using System;
using N = Nuance.Capture.Internal;

namespace FenmeVioButtonControllerCLI
{
    // This class is not part of the official API.
    // Use it like this, DO NOT USE New !!!
    // 
    // var interopLogLevel = ManagedToUnmanagedMapper.GetLogLevel(managedLogLevel);
    //
    public class ManagedToUnmanagedMapper: IDisposable
    {
        /// <summary>
        /// Builds an instance without fields. Every mapping method is static and reads no instance
        /// state, so whether an instance exists never changes a result.
        /// </summary>
        public ManagedToUnmanagedMapper()
        {
        }

        private void ReleaseManagedResources()
        {
        }

        private void ReleaseUnmanagedResources()
        {
        }

        /// <summary>
        /// Returns the internal log level of the same name for each of the five listed levels. A
        /// value outside them, such as one produced by casting an arbitrary integer to LogLevel,
        /// matches no case and falls to the default.
        /// </summary>
        public static N.LogLevel GetLogLevel(LogLevel managedLogLevel)
        {
            switch (managedLogLevel)
            {
                case LogLevel.Error:
                    return N.LogLevel.Error;
                case LogLevel.Warning:
                    return N.LogLevel.Warning;
                case LogLevel.Info:
                    return N.LogLevel.Info;
                case LogLevel.Trace:
                    return N.LogLevel.Trace;
                case LogLevel.None:
                    return N.LogLevel.None;
                // The fallback equals the result for LogLevel.None, so after mapping, an
                // unrecognized level cannot be told apart from an explicit None.
                default:
                    return N.LogLevel.None;
            }
        }

        /// <summary>
        /// Translates a public return code into the internal code of the same name, member by
        /// member. Because every case names both members, RetError.TimeoutOccurred yields
        /// N.RetError.TimeoutOccurred even if the two enums assign it different integers.
        /// </summary>
        public static N.RetError GetRetError(RetError managedError)
        {
            // A member added to RetError needs a case here and a matching one in
            // UnmanagedToManagedMapper.GetRetError. Without them it silently takes the default
            // branch in both directions.
            switch (managedError)
            {
                // NoError maps to NoError explicitly, so success survives the conversion and is
                // never confused with the fallback code.
                case RetError.NoError:
                    return N.RetError.NoError;
                case RetError.UnspecifiedError:
                    return N.RetError.UnspecifiedError;
                case RetError.InvalidArgument:
                    return N.RetError.InvalidArgument;
                case RetError.OutOfMemory:
                    return N.RetError.OutOfMemory;
                case RetError.OutOfDiskspace:
                    return N.RetError.OutOfDiskspace;
                case RetError.DeviceNotOpen:
                    return N.RetError.DeviceNotOpen;
                case RetError.DeviceNotClosed:
                    return N.RetError.DeviceNotClosed;
                case RetError.RealTimeViolation:
                    return N.RetError.RealTimeViolation;
                case RetError.InternalAudioError:
                    return N.RetError.InternalAudioError;
                case RetError.InternalMixerError:
                    return N.RetError.InternalMixerError;
                case RetError.FileNotFound:
                    return N.RetError.FileNotFound;
                case RetError.ConversionError:
                    return N.RetError.ConversionError;
                case RetError.NotSupported:
                    return N.RetError.NotSupported;
                case RetError.ProcedureNotFound:
                    return N.RetError.ProcedureNotFound;
                case RetError.FailureActionStopped:
                    return N.RetError.FailureActionStopped;
                case RetError.RecordingDeviceInUse:
                    return N.RetError.RecordingDeviceInUse;
                case RetError.PlaybackDeviceInUse:
                    return N.RetError.PlaybackDeviceInUse;
                case RetError.NotSupportedByAudioDevice:
                    return N.RetError.NotSupportedByAudioDevice;
                case RetError.AudioDeviceNotAvailable:
                    return N.RetError.AudioDeviceNotAvailable;
                case RetError.IncorrectEnvironment:
                    return N.RetError.IncorrectEnvironment;
                case RetError.NotImplemented:
                    return N.RetError.NotImplemented;
                case RetError.NotInstalled:
                    return N.RetError.NotInstalled;
                case RetError.OperationNotAllowedInRecordingState:
                    return N.RetError.OperationNotAllowedInRecordingState;
                case RetError.OperationNotAllowedInPlayingState:
                    return N.RetError.OperationNotAllowedInPlayingState;
                case RetError.DeviceNotConnected:
                    return N.RetError.DeviceNotConnected;
                case RetError.NotInitialized:
                    return N.RetError.NotInitialized;
                case RetError.InvalidClientId:
                    return N.RetError.InvalidClientId;
                case RetError.NotPermitted:
                    return N.RetError.NotPermitted;
                case RetError.LockedScreen:
                    return N.RetError.LockedScreen;
                case RetError.DeviceNotStopped:
                    return N.RetError.DeviceNotStopped;
                case RetError.NotSupportedByClient:
                    return N.RetError.NotSupportedByClient;
                case RetError.TriggerWordConfigError:
                    return N.RetError.TriggerWordConfigError;
                case RetError.AlreadyExisting:
                    return N.RetError.AlreadyExisting;
                case RetError.DeviceNotCreated:
                    return N.RetError.DeviceNotCreated;
                case RetError.DeviceInUse:
                    return N.RetError.DeviceInUse;
                case RetError.DeviceInvalidated:
                    return N.RetError.DeviceInvalidated;
                case RetError.DeviceDisabled:
                    return N.RetError.DeviceDisabled;
                case RetError.DeviceNotPresent:
                    return N.RetError.DeviceNotPresent;
                case RetError.ExclusiveModeNotAllowed:
                    return N.RetError.ExclusiveModeNotAllowed;
                case RetError.ExclusiveModeOnly:
                    return N.RetError.ExclusiveModeOnly;
                case RetError.UnsupportedFormat:
                    return N.RetError.UnsupportedFormat;
                case RetError.ServiceNotRunning:
                    return N.RetError.ServiceNotRunning;
                case RetError.TimeoutOccurred:
                    return N.RetError.TimeoutOccurred;
                case RetError.WaveFileCorrupt:
                    return N.RetError.WaveFileCorrupt;
                case RetError.AccessViolation:
                    return N.RetError.AccessViolation;
                case RetError.OperationNotAllowedInStoppedState:
                    return N.RetError.OperationNotAllowedInStoppedState;
                case RetError.InvalidHandle:
                    return N.RetError.InvalidHandle;
                case RetError.VirtualChannelNotOpen:
                    return N.RetError.VirtualChannelNotOpen;
                case RetError.IOIncomplete:
                    return N.RetError.IOIncomplete;
                case RetError.InsufficientBuffer:
                    return N.RetError.InsufficientBuffer;
                case RetError.VirtualChannelError:
                    return N.RetError.VirtualChannelError;
                case RetError.SessionDisconnected:
                    return N.RetError.SessionDisconnected;
                case RetError.VirtualChannelOpenFailed:
                    return N.RetError.VirtualChannelOpenFailed;
                case RetError.VirtualChannelCloseFailed:
                    return N.RetError.VirtualChannelCloseFailed;
                case RetError.SessionError:
                    return N.RetError.SessionError;
                // An unknown or newly added code maps to UnspecifiedError, so a failure reported
                // with an unmapped code still reads as a failure on the internal side.
                default:
                    return N.RetError.UnspecifiedError;
            }
        }

        /// <summary>
        /// Maps the four named environments one to one. Environment.Invalid has no case of its own
        /// and reaches N.Environment.Invalid through the default, as does any value cast from an
        /// integer outside the enum.
        /// </summary>
        public static N.Environment GetEnvironment(Environment managedEnvironment)
        {
            switch (managedEnvironment)
            {
                case Environment.Local:
                    return N.Environment.Local;
                case Environment.Citrix:
                    return N.Environment.Citrix;
                case Environment.RDS:
                    return N.Environment.RDS;
                case Environment.VMware:
                    return N.Environment.VMware;
                // The fallback is Invalid rather than Local, so an unknown input never turns into
                // one of the four valid-looking environments.
                default:
                    return N.Environment.Invalid;
            }
        }

        /// <summary>
        /// Covers eighteen buttons, each mapped to the internal button of the same name. For
        /// example, Button.PlayStopToggle yields N.Button.PlayStopToggle, not Play or Stop.
        /// </summary>
        public static N.Button GetButton(Button managedButton)
        {
            switch (managedButton)
            {
                case Button.Unspecified:
                    return N.Button.Unspecified;
                case Button.Stop:
                    return N.Button.Stop;
                case Button.Record:
                    return N.Button.Record;
                case Button.Play:
                    return N.Button.Play;
                case Button.PlayStopToggle:
                    return N.Button.PlayStopToggle;
                case Button.Trigger:
                    return N.Button.Trigger;
                case Button.Instruction:
                    return N.Button.Instruction;
                case Button.Insert:
                    return N.Button.Insert;
                case Button.EOL:
                    return N.Button.EOL;
                case Button.FastRewind:
                    return N.Button.FastRewind;
                case Button.FastForward:
                    return N.Button.FastForward;
                case Button.Command:
                    return N.Button.Command;
                case Button.Function1:
                    return N.Button.Function1;
                case Button.Function2:
                    return N.Button.Function2;
                case Button.Function3:
                    return N.Button.Function3;
                case Button.Function4:
                    return N.Button.Function4;
                case Button.Smart1:
                    return N.Button.Smart1;
                case Button.Smart2:
                    return N.Button.Smart2;
                // An unlisted value returns N.Button.Unspecified, the same result as
                // Button.Unspecified. An unknown button can therefore never be passed on as any of
                // the seventeen named buttons.
                default:
                    return N.Button.Unspecified;
            }
        }

        /// <summary>
        /// Covers twelve LED states by name. Steady and blinking variants stay separate members, so
        /// RecordBlink yields N.LEDState.RecordBlink and RecordInsertBlink yields
        /// N.LEDState.RecordInsertBlink, never their steady forms.
        /// </summary>
        public static N.LEDState GetLEDState(LEDState managedLEDState)
        {
            switch (managedLEDState)
            {
                case LEDState.Unspecified:
                    return N.LEDState.Unspecified;
                case LEDState.Default:
                    return N.LEDState.Default;
                case LEDState.Stop:
                    return N.LEDState.Stop;
                case LEDState.Play:
                    return N.LEDState.Play;
                case LEDState.FastForward:
                    return N.LEDState.FastForward;
                case LEDState.FastRewind:
                    return N.LEDState.FastRewind;
                case LEDState.RecordInsert:
                    return N.LEDState.RecordInsert;
                case LEDState.Record:
                    return N.LEDState.Record;
                case LEDState.RecordInsertBlink:
                    return N.LEDState.RecordInsertBlink;
                case LEDState.RecordBlink:
                    return N.LEDState.RecordBlink;
                case LEDState.Cmd:
                    return N.LEDState.Cmd;
                case LEDState.CmdBlink:
                    return N.LEDState.CmdBlink;
                // Unknown states fall back to Unspecified rather than Default, which keeps the two
                // distinct on the internal side.
                default:
                    return N.LEDState.Unspecified;
            }
        }

        /// <summary>
        /// Unlike the other methods here, two of the three cases change names:
        /// FootControlHandsFreeMode becomes N.ControlDeviceParam.FootControlMisc and BarcodeString
        /// becomes N.ControlDeviceParam.Barcode. VECOverPowerMicSDK keeps its name.
        /// UnmanagedToManagedMapper.GetDeviceParam pairs the same members in reverse.
        /// </summary>
        public static N.ControlDeviceParam GetDeviceParam(ControlDeviceParam managedDeviceParam)
        {
            switch (managedDeviceParam)
            {
                case ControlDeviceParam.FootControlHandsFreeMode:
                    return N.ControlDeviceParam.FootControlMisc;
                case ControlDeviceParam.BarcodeString:
                    return N.ControlDeviceParam.Barcode;
                case ControlDeviceParam.VECOverPowerMicSDK:
                    return N.ControlDeviceParam.VECOverPowerMicSDK;
                // The fallback is a real parameter, Barcode, not an error value, so an unlisted
                // input leaves here looking exactly like BarcodeString.
                default:
                    return N.ControlDeviceParam.Barcode;
            }
        }

        /// <summary>
        /// Maps Microphone, FootControl and PowerMicMobile by name.
        /// </summary>
        public static N.ControlDeviceType GetControlDeviceType(ControlDeviceType managedControlDeviceType)
        {
            switch (managedControlDeviceType)
            {
                case ControlDeviceType.Microphone:
                    return N.ControlDeviceType.Microphone;
                case ControlDeviceType.FootControl:
                    return N.ControlDeviceType.FootControl;
                case ControlDeviceType.PowerMicMobile:
                    return N.ControlDeviceType.PowerMicMobile;
                // Any other device type becomes Microphone, the same as an explicit Microphone
                // input. The caller receives a valid device type even for an unknown value, but
                // the two cases become indistinguishable.
                default:
                    return N.ControlDeviceType.Microphone;
            }
        }

        /// <summary>
        /// Maps Recording and Playback by name.
        /// </summary>
        public static N.AudioDeviceSource GetAudioDeviceSource(AudioDeviceSource managedAudioDeviceSource)
        {
            switch (managedAudioDeviceSource)
            {
                case AudioDeviceSource.Recording:
                    return N.AudioDeviceSource.Recording;
                case AudioDeviceSource.Playback:
                    return N.AudioDeviceSource.Playback;
                // An unlisted source becomes Recording, identical to the Recording case, so the
                // result is always one of the two internal sources.
                default:
                    return N.AudioDeviceSource.Recording;
            }
        }

        #region IDisposable Support
        /// <summary>
        /// The disposing flag selects exactly one branch. True, the value passed by Dispose(), runs
        /// only the managed release; false runs only the unmanaged release.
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
        /// Runs the managed branch of Dispose(bool), then GC.SuppressFinalize tells the runtime not
        /// to finalize this object. No finalizer is declared here, so that call only matters for a
        /// derived class that adds one.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
