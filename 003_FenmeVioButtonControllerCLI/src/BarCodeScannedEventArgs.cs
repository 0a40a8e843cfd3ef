/*
 * Event arguments that carry one scanned barcode string. The constructor sets it once, and the
 * CarCode property exposes it read-only.
 */
using System;

namespace FenmeVioButtonControllerCLI
{
    public class BarCodeScannedEventArgs : EventArgs
    {
        private string barCode;

        public BarCodeScannedEventArgs(string barCode)
        {
            this.barCode = barCode;
        }

        public string CarCode
        {
            get
            {
                return barCode;
            }
        }
    }
}
