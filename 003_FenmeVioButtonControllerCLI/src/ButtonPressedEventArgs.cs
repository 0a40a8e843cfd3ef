/*
 * Event arguments for a button press. The constructor records which button was pressed and which
 * kind of control device sent it, and both values stay read-only afterward.
 */
using System;

namespace FenmeVioButtonControllerCLI
{
    public class ButtonPressedEventArgs : EventArgs
    {
        private Button button;
        private ControlDeviceType source;

        public ButtonPressedEventArgs(Button button, ControlDeviceType source)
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
