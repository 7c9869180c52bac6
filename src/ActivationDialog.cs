using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shows the licence data for the user to confirm. A permanent licence shows no expiry date; unless
/// showKey is set, the licence key shows only its last four characters.
/// </summary>
internal sealed class ActivationDialog
{
    private readonly string title;
    private readonly string productCode;
    private readonly DateTime expiration;
    private readonly string licenseKey;
    private readonly string licenseNumber;
    private readonly bool permanent;
    private readonly IWin32Window owner;
    private readonly bool showKey;

    public ActivationDialog(string title, string productCode, DateTime expiration, string licenseKey, string licenseNumber, bool permanent, IWin32Window owner, bool showKey)
    {
        this.title = title;
        this.productCode = productCode;
        this.expiration = expiration;
        this.licenseKey = licenseKey ?? string.Empty;
        this.licenseNumber = licenseNumber;
        this.permanent = permanent;
        this.owner = owner;
        this.showKey = showKey;
    }

    private string GetShownKey()
    {
        if (showKey || licenseKey.Length <= 4)
        {
            return licenseKey;
        }
        return new string('*', licenseKey.Length - 4) + licenseKey.Substring(licenseKey.Length - 4);
    }

    /// <summary>
    /// True when the user confirms with OK.
    /// </summary>
    public bool Run()
    {
        using (Form form = new Form())
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(380, 150);
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowInTaskbar = false;
            Label data = new Label();
            data.Dock = DockStyle.Fill;
            data.Padding = new Padding(10);
            data.Text = "Product: " + productCode + Environment.NewLine
                + "Licence number: " + licenseNumber + Environment.NewLine
                + "Licence key: " + GetShownKey()
                + (permanent ? string.Empty : Environment.NewLine + "Valid until: " + expiration.ToShortDateString());
            Button okButton = new Button();
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Right;
            Button cancelButton = new Button();
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Right;
            Panel buttons = new Panel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 30;
            buttons.Controls.Add(okButton);
            buttons.Controls.Add(cancelButton);
            form.Controls.Add(data);
            form.Controls.Add(buttons);
            form.AcceptButton = okButton;
            form.CancelButton = cancelButton;
            return form.ShowDialog(owner) == DialogResult.OK;
        }
    }
}
