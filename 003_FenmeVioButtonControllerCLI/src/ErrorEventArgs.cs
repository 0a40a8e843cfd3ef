/*
 * Event arguments that hold one error code as a long, fixed at construction and read through
 * Error.
 */
using System;

namespace FenmeVioButtonControllerCLI
{
    public class ErrorEventArgs : EventArgs
    {
        private long error;

        public ErrorEventArgs(long error)
        {
            this.error = error;
        }

        public long Error
        {
            get
            {
                return error;
            }
        }
    }
}
