/*
 * STAND-IN for the message boxes of the maker's shared library, which is not part of this
 * project: it shows the framework's message box over the owner given.
 */
namespace Talnelio.Common.MessageBoxes
{
    using System;
    using System.Windows.Forms;

    public class MessageBoxManager
    {
        public static readonly MessageBoxManager Instance = new MessageBoxManager();

        public DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>
        /// The owner is given by its window handle.
        /// </summary>
        public DialogResult Show(IntPtr owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(Control.FromHandle(owner), text, caption, buttons, icon);
        }
    }
}
