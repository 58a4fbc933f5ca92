/*
 * STAND-IN for the user32 calls of the maker's shared library. Windows' user32 is not here, so it
 * activates this program's own window with that handle.
 */
namespace Talnelio.Common.Interop.WinApi
{
    using System;
    using System.Windows.Forms;

    public static class User32Dll
    {
        /// <summary>
        /// False when no window of this program has the handle.
        /// </summary>
        public static bool SetForegroundWindow(IntPtr handle)
        {
            var form = Control.FromHandle(handle) as Form;
            if (form == null)
            {
                return false;
            }

            form.Activate();
            return true;
        }
    }
}
