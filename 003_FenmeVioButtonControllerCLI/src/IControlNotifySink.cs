/*
 * Abstract callback sink for control-device notifications. Subclasses must handle button press,
 * button release, barcode scan and error. Device added, device removed and default audio device
 * changes are optional overrides that do nothing by default.
 */
using N = Nuance.Capture.Internal;

namespace FenmeVioButtonControllerCLI
{
    public abstract class IControlNotifySink
    {
        public abstract void OnButtonPressed(Button button, ControlDeviceType source);

        public abstract void OnButtonReleased(Button button, ControlDeviceType source);

        public abstract void OnBarCodeScanned(string barCode);

        public abstract void OnError(int error);

        public virtual void OnDeviceAdded(ControlDeviceType source) {}

        public virtual void OnDeviceRemoved(ControlDeviceType source) {}

        public virtual void OnDefaultAudioDeviceChanged(AudioDeviceSource source) {}
    }
}
