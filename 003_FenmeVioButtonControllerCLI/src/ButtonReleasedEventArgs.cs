/*
 * Event arguments for a button release, built exactly like ButtonPressedEventArgs: the button and
 * the sending device type are fixed at construction and then only read.
 */
using System;

namespace FenmeVioButtonControllerCLI
{
    public class ButtonReleasedEventArgs : EventArgs
    {
        private Button button;
        private ControlDeviceType source;

        public ButtonReleasedEventArgs(Button button, ControlDeviceType source)
        {
            this.button = button;
            this.source = source;
        }

        public Button Button
        {
            get
            {
                return button;
            }
        }

        public ControlDeviceType Source
        {
            get
            {
                return source;
            }
        }
    }
}
