/*
 * STAND-IN for the wizard form of the maker's shared library, which is not rebuilt here: the
 * fields of an export and its Export and Cancel buttons.
 */
namespace Talnelio.Common.Windows.Wizard
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Talnelio.Common.EcmExporter;

    public class WizardForm : Form
    {
        private readonly TextBox _connection;
        private readonly TextBox _userName;
        private readonly TextBox _password;
        private readonly TextBox _destinationFolder;
        private readonly Label _error;

        public WizardForm(string title, ExportParams parameters)
        {
            Text = title;
            ClientSize = new Size(480, 230);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;

            _connection = AddField("Connection", "Connection:", parameters.Connection, 0);
            _userName = AddField("UserName", "User name:", parameters.UserName, 1);
            _password = AddField("Password", "Password:", parameters.Password, 2);
            _password.UseSystemPasswordChar = true;
            _destinationFolder = AddField("DestinationFolder", "Destination folder:", parameters.DestinationFolder, 3);

            _error = new Label { Name = "Error", Left = 12, Top = 152, Width = 456, Height = 32, ForeColor = Color.DarkRed };
            var export = new Button { Name = "Export", Text = "Export", Left = 300, Top = 192 };
            var cancel = new Button { Name = "Cancel", Text = "Cancel", Left = 390, Top = 192, DialogResult = DialogResult.Cancel };
            export.Click += (sender, e) => ExportClicked?.Invoke(this, EventArgs.Empty);
            Controls.Add(_error);
            Controls.Add(export);
            Controls.Add(cancel);
            AcceptButton = export;
            CancelButton = cancel;
        }

        public event EventHandler ExportClicked;

        public void ReadParameters(ExportParams parameters)
        {
            parameters.Connection = _connection.Text;
            parameters.UserName = _userName.Text;
            parameters.Password = _password.Text;
            parameters.DestinationFolder = _destinationFolder.Text;
        }

        public void ShowError(string message)
        {
            _error.Text = message;
        }

        private TextBox AddField(string name, string label, string value, int row)
        {
            var top = 12 + row * 34;
            Controls.Add(new Label { Text = label, Left = 12, Top = top + 3, Width = 130 });
            var textBox = new TextBox { Name = name, Text = value ?? string.Empty, Left = 150, Top = top, Width = 318 };
            Controls.Add(textBox);
            return textBox;
        }
    }
}
