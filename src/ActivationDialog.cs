using System;
using System.Data;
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
        DataTable data = new DataTable("Licence");
        data.Columns.Add("Licence");
        data.Columns.Add("Value");
        data.Rows.Add("Product", productCode);
        data.Rows.Add("Licence number", licenseNumber);
        data.Rows.Add("Licence key", GetShownKey());
        if (!permanent)
        {
            data.Rows.Add("Valid until", expiration.ToShortDateString());
        }
        using (GridDialog dialog = new GridDialog(title, false, false))
        {
            dialog.Grid.DataSource = data;
            return dialog.ShowDialog(owner) == DialogResult.OK;
        }
    }
}
