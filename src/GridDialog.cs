using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A dialog around one grid, with OK and Cancel, and on request a name box above the grid.
/// ExportWriter picks a row of a list with it, ItemLoader edits a translation table, and
/// ActivationDialog shows the licence data.
/// </summary>
internal sealed class GridDialog : Form
{
    private readonly DataGridView grid = new DataGridView();
    private readonly ComboBox nameBox = new ComboBox();

    public GridDialog(string title, bool withName, bool editable)
    {
        Text = title;
        ClientSize = new Size(520, 360);
        StartPosition = FormStartPosition.CenterParent;
        ShowInTaskbar = false;
        grid.Dock = DockStyle.Fill;
        grid.ReadOnly = !editable;
        grid.AllowUserToAddRows = editable;
        grid.AllowUserToDeleteRows = editable;
        grid.MultiSelect = false;
        grid.SelectionMode = editable ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
        grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        if (!editable)
        {
            grid.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };
        }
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
        nameBox.Dock = DockStyle.Top;
        nameBox.Visible = withName;
        Controls.Add(grid);
        Controls.Add(nameBox);
        Controls.Add(buttons);
        AcceptButton = okButton;
        CancelButton = cancelButton;
    }

    public DataGridView Grid
    {
        get { return grid; }
    }

    public ComboBox NameBox
    {
        get { return nameBox; }
    }
}
