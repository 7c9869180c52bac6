using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// The wizard's pages. With ShowTabs false the tab row is hidden, so only the wizard's own
/// buttons move between pages.
/// </summary>
internal sealed class WizardTabs : TabControl
{
    private bool showTabs = true;

    public int PageIndex
    {
        get { return SelectedIndex; }
        set { SelectedIndex = value; }
    }

    public TabPage CurrentPage
    {
        get { return SelectedTab; }
        set { SelectedTab = value; }
    }

    public bool ShowTabs
    {
        get { return showTabs; }
        set
        {
            showTabs = value;
            Appearance = value ? TabAppearance.Normal : TabAppearance.FlatButtons;
            SizeMode = value ? TabSizeMode.Normal : TabSizeMode.Fixed;
            if (!value)
            {
                ItemSize = new Size(0, 1);
            }
        }
    }
}

/// <summary>
/// A text box for a file name or a code, with a browse button that raises BrowseClick.
/// </summary>
internal sealed class FileBrowseBox : UserControl
{
    private readonly TextBox textBox = new TextBox();
    private readonly Button button = new Button();

    public event EventHandler BrowseClick;

    public FileBrowseBox()
    {
        button.Dock = DockStyle.Right;
        button.Width = 26;
        button.Text = "...";
        button.Click += (sender, e) => { if (BrowseClick != null) BrowseClick(this, e); };
        textBox.Dock = DockStyle.Fill;
        Controls.Add(textBox);
        Controls.Add(button);
    }

    public string FileName
    {
        get { return textBox.Text; }
        set { textBox.Text = value; }
    }

    public bool ReadOnly
    {
        get { return textBox.ReadOnly; }
        set { textBox.ReadOnly = value; }
    }

    public int MaxLength
    {
        get { return textBox.MaxLength; }
        set { textBox.MaxLength = value; }
    }

    /// <summary>
    /// The browse button's picture; without one it shows "...".
    /// </summary>
    public Image Image
    {
        get { return button.Image; }
        set
        {
            button.Image = value;
            button.Text = value == null ? "..." : string.Empty;
        }
    }

    public bool ButtonVisible
    {
        get { return button.Visible; }
        set { button.Visible = value; }
    }

    public bool AccSet { get; set; }

    public object UseValue { get; set; }

    public string Filter { get; set; }
}

/// <summary>
/// A text box for a number. Value is read from the text in the current culture and is never below
/// Minimum; setting it writes it with DecimalPlaces decimals. DecimalSeparator, Format, Mask and
/// EmptyText are kept as they are set.
/// </summary>
internal sealed class NumericInput : TextBox
{
    private decimal minimum;

    public decimal Minimum
    {
        get { return minimum; }
        set { minimum = value; }
    }

    public int DecimalPlaces { get; set; }

    /// <summary>
    /// Rewrites the text from Value when the box is left.
    /// </summary>
    public bool AutoFormat { get; set; }

    public string DecimalSeparator { get; set; }

    public string Format { get; set; }

    public string Mask { get; set; }

    public string EmptyText { get; set; }

    public decimal Value
    {
        get
        {
            decimal value;
            if (!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                value = minimum;
            }
            return Math.Max(value, minimum);
        }
        set { Text = Math.Max(value, minimum).ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture); }
    }

    protected override void OnLeave(EventArgs e)
    {
        if (AutoFormat)
        {
            Value = Value;
        }
        base.OnLeave(e);
    }
}
