/*
 * STAND-IN for the licensing of the maker's shared library, which is not part of this project.
 * Its licence server cannot be had, so the stand-in always refuses: IsEvalVersion is always true,
 * and no key, setting or date changes that. The dialog tells the user what went wrong.
 */
namespace Talnelio.Common.License
{
    using System.Windows.Forms;
    using Talnelio.Common.ServiceClientManager;

    public static class LicenseHelper
    {
        public static bool IsEvalVersion
        {
            get { return true; }
        }
    }

    public class LicensingMessageBox : Form
    {
        public LicensingMessageBox(LicensigServiceLicenseDetails details, string licensingAddress, string message)
        {
            Text = "Licensing";
            Width = 480;
            Height = 220;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;

            var text = new Label
            {
                Left = 12,
                Top = 12,
                Width = 440,
                Height = 120,
                Text = message + "\n\nLicensing service: " +
                       (string.IsNullOrEmpty(licensingAddress) ? "none is configured" : licensingAddress) +
                       "\nLicence: " + (details == null ? "not licensed" : details.Description)
            };
            var ok = new Button { Text = "OK", Left = 376, Top = 144, DialogResult = DialogResult.OK };
            Controls.Add(text);
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
