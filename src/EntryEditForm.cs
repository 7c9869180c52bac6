/*
 * Modal dialog that edits the name and file path of one InvoiceRecord held in Entry, which must be
 * assigned before the form loads. On Load the controls are filled from Entry. Save, from the
 * toolbar or Enter, validates the input and writes it back, then sets DialogResult OK, which
 * closes the dialog. Cancel, from the toolbar or Escape, sets DialogResult Cancel. The browse
 * button of the file box runs an export for the entry's format and, on success, puts the produced
 * file name into the box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

internal sealed class EntryEditForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.ToolStrip tlbLista;
	private System.Windows.Forms.ToolStripButton tlbUlozit;
	private System.Windows.Forms.ToolStripButton tlbStorno;
	private System.Windows.Forms.GroupBox gbxPoznamky;
	private System.Windows.Forms.TextBox txtKomentar;
	private System.Windows.Forms.Label lblKody;
	private FileBrowseBox fbxSoubor;
	#region Properties
	public EntryEditForm()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}

	private System.Windows.Forms.Label lblHodNazev;
	private System.Windows.Forms.Label lblDadNazev;
	private System.Windows.Forms.Label lblDodacisLhuta;

	private InvoiceRecord _Entry;
	public InvoiceRecord Entry
	{
		get { return _Entry; }
		set { _Entry = value; }
	}
	#endregion

	private void ToolStripButtonUlozit_Click(object sender, System.EventArgs e)
	{
		ulozit();
	}
	/// <summary>
	/// DialogResult is set only when validation passes, so a rejected save leaves the dialog open
	/// with the user's input intact.
	/// </summary>
	private void ulozit()
	{
		if (!ulozitHodnoceni()) { return; }
		DialogResult = System.Windows.Forms.DialogResult.OK;
	}

	private void ToolStripButtonStorno_Click(object sender, System.EventArgs e)
	{
		storno();
	}
	private void storno()
	{
		DialogResult = System.Windows.Forms.DialogResult.Cancel;
	}

	private void fbxSoubor_BrowseClick(object sender, System.EventArgs e)
	{
		exportovat();
	}
	/// <summary>
	/// The name goes into the editable text box, caption and description into labels, and the path
	/// into the browse box; it always returns true.
	/// </summary>
	private bool dm_Load()
	{
		lblHodNazev.Text = Entry.GetCaption();
		txtKomentar.Text = Entry.GetName();
		lblKody.Text = Entry.GetDescription();
		fbxSoubor.FileName = Entry.GetFilePath();
		return true;
	}
	/// <summary>
	/// The checks run in order and stop at the first rejection. A name that is empty after trimming
	/// is an error. An empty path, or a name or path with leading or trailing spaces, prompts a
	/// yes/no question and only Yes continues. A duplicate name is an error. Entry is changed only
	/// when every check passes.
	/// </summary>
	private bool ulozitHodnoceni()
	{
		bool prubehOK = false;
		if ( (string.IsNullOrEmpty(txtKomentar.Text.Trim()))  )
		{
			Entry.GetContext().ShowError(StringTable.Get(1835196477));
			return prubehOK;
		}
		if ( (string.IsNullOrEmpty(fbxSoubor.FileName.Trim()) )  )
		{
			if (Entry.GetContext().ShowMessage(StringTable.Get(1835196590), StringTable.Get(1835188322), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return prubehOK; }
		}
		// Spaces are tested on the untrimmed text, so " abc" passes the emptiness check but
		// triggers this question; if accepted, the saved name keeps its spaces.
		if (!string.IsNullOrEmpty(txtKomentar.Text))
		{
			if ( (txtKomentar.Text.StartsWith(" ")) || (txtKomentar.Text.EndsWith(" ")) )
			{
				if (Entry.GetContext().ShowMessage(StringTable.Get(1835196867), StringTable.Get(1835188322), MessageBoxButtons.YesNo, MessageBoxIcon.Question)  != DialogResult.Yes) { return prubehOK; }
			}
		}
		if (!string.IsNullOrEmpty(fbxSoubor.FileName))
		{
			if ( (fbxSoubor.FileName.StartsWith(" ")) || (fbxSoubor.FileName.EndsWith(" ")) )
			{
				if (Entry.GetContext().ShowMessage(StringTable.Get(1835146842), StringTable.Get(1835188322), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return prubehOK; }
			}
		}
		//
		// ochrana proti duplicite
		//
		DataTable aDataTable = Entry.GetEntries();
		// Quotes are doubled so the name can sit inside the Select filter string, e.g. O'Neil
		// becomes O''Neil; the entry's id is also formatted into the filter.
		string aFilter = string.Format(StringTable.Get(1835146995), txtKomentar.Text.Replace("'", "''"), Entry.GetId().ToString());

		if (aDataTable.Select(aFilter).Length > 0)
		{
			Entry.GetContext().ShowError(string.Format(StringTable.Get(1835147043), txtKomentar.Text));
			return prubehOK;
		}
		// a ulozit
		Entry.SetName(txtKomentar.Text);
		Entry.SetFilePath(fbxSoubor.FileName);
		prubehOK = true;
		return prubehOK;
	}
	/// <summary>
	/// Picks the FileFormat and default name matching the entry's format code. An unlisted code
	/// keeps VydaneFaktury with an empty name. The file box changes only when Export returns true.
	/// </summary>
	private void exportovat()
	{
		this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
		string aNazev = string.Empty;
		FileFormat aFormat = FileFormat.VydaneFaktury;
		switch (Entry.GetFormat())
		{
			case FormatCode.VydaneFaktury:
				aFormat = FileFormat.VydaneFaktury;
				aNazev = StringTable.Get(1835147196);
				break;
			case FormatCode.PrijateFaktury:
				aFormat = FileFormat.PrijateFaktury;
				aNazev = StringTable.Get(1835146562);
				break;
			case FormatCode.Objednavky:
				aFormat = FileFormat.Objednavky;
				aNazev = StringTable.Get(1835145857);
				break;
			case FormatCode.Adresar:
				aFormat = FileFormat.Adresar;
				aNazev = StringTable.Get(1835146174);
				break;
			case FormatCode.Zasoby:
				aFormat = FileFormat.Zasoby;
				aNazev = StringTable.Get(1835145482);
				break;
			case FormatCode.Banka:
				aFormat = FileFormat.Banka;
				aNazev = StringTable.Get(1835144790);
				break;
		}
		// The writer takes the source and target paths from the context settings and the entry's
		// items.
		ExportWriter aWriter = new ExportWriter(Entry.GetContext(), aFormat, Entry.GetContext().GetSettings().GetSourcePath(), Entry.GetContext().GetSettings().GetTargetPath(), Entry.GetItems());
		aWriter.SetFileName(aNazev);
		if (aWriter.Export())
		{
			fbxSoubor.FileName = aWriter.GetFileName();
		}
		this.Cursor = System.Windows.Forms.Cursors.Default;
	}
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntryEditForm));
		this.tlbLista = new System.Windows.Forms.ToolStrip();
		this.tlbUlozit = new System.Windows.Forms.ToolStripButton();
		this.tlbStorno = new System.Windows.Forms.ToolStripButton();
		this.gbxPoznamky = new System.Windows.Forms.GroupBox();
		this.lblDadNazev = new System.Windows.Forms.Label();
		this.lblKody = new System.Windows.Forms.Label();
		this.fbxSoubor = new FileBrowseBox();
		this.lblHodNazev = new System.Windows.Forms.Label();
		this.txtKomentar = new System.Windows.Forms.TextBox();
		this.lblDodacisLhuta = new System.Windows.Forms.Label();
		this.tlbLista.SuspendLayout();
		this.gbxPoznamky.SuspendLayout();
		this.SuspendLayout();
		// 
		// tlbLista
		// 
		this.tlbLista.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.tlbUlozit,
		this.tlbStorno});
		this.tlbLista.Location = new System.Drawing.Point(0, 0);
		this.tlbLista.Name = "tlbLista";
		this.tlbLista.Size = new System.Drawing.Size(553, 25);
		this.tlbLista.TabIndex = 3;
		this.tlbLista.Text = "ToolStrip1";
		this.tlbUlozit.Image = ((System.Drawing.Image)(resources.GetObject("tlbUlozit.Image")));
		this.tlbUlozit.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tlbUlozit.Name = "tlbUlozit";
		this.tlbUlozit.Size = new System.Drawing.Size(43, 22);
		this.tlbUlozit.Text = "Save";
		this.tlbUlozit.Click += new System.EventHandler(this.ToolStripButtonUlozit_Click);
		// 
		// tlbStorno
		// 
		this.tlbStorno.Image = ((System.Drawing.Image)(resources.GetObject("tlbStorno.Image")));
		this.tlbStorno.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tlbStorno.Name = "tlbStorno";
		this.tlbStorno.Size = new System.Drawing.Size(51, 22);
		this.tlbStorno.Text = "Cancel";
		this.tlbStorno.Click += new System.EventHandler(this.ToolStripButtonStorno_Click);
		// 
		// gbxPoznamky
		// 
		this.gbxPoznamky.Controls.Add(this.lblDadNazev);
		this.gbxPoznamky.Controls.Add(this.lblKody);
		this.gbxPoznamky.Controls.Add(this.fbxSoubor);
		this.gbxPoznamky.Controls.Add(this.lblHodNazev);
		this.gbxPoznamky.Controls.Add(this.txtKomentar);
		this.gbxPoznamky.Location = new System.Drawing.Point(14, 30);
		this.gbxPoznamky.Name = "gbxPoznamky";
		this.gbxPoznamky.Size = new System.Drawing.Size(525, 78);
		this.gbxPoznamky.TabIndex = 4;
		this.gbxPoznamky.TabStop = false;
		// 
		// lblDadNazev
		// 
		this.lblDadNazev.AutoSize = true;
		this.lblDadNazev.Location = new System.Drawing.Point(255, 42);
		this.lblDadNazev.Name = "lblDadNazev";
		this.lblDadNazev.Size = new System.Drawing.Size(15, 15);
		this.lblDadNazev.TabIndex = 4;
		this.lblDadNazev.Text = "*";
		// 
		// lblKody
		// 
		this.lblKody.AutoSize = true;
		this.lblKody.Location = new System.Drawing.Point(278, 18);
		this.lblKody.Name = "lblKody";
		this.lblKody.Size = new System.Drawing.Size(15, 15);
		this.lblKody.TabIndex = 3;
		this.lblKody.Text = "*";
		// 
		// fbxSoubor
		// 
		this.fbxSoubor.FileName = string.Empty;
		this.fbxSoubor.ReadOnly = false;
		this.fbxSoubor.Font = new System.Drawing.Font("Arial", 9F);
		this.fbxSoubor.Location = new System.Drawing.Point(278, 37);
		this.fbxSoubor.MaximumSize = new System.Drawing.Size(2333, 23);
		this.fbxSoubor.MaxLength = 32767;
		this.fbxSoubor.Name = "fbxSoubor";
		this.fbxSoubor.ButtonVisible = true;
		this.fbxSoubor.Image = ((System.Drawing.Image)(resources.GetObject("fbxSoubor.ButtonImage")));
		this.fbxSoubor.Size = new System.Drawing.Size(239, 23);
		this.fbxSoubor.TabIndex = 2;
		this.fbxSoubor.Filter = null;
		this.fbxSoubor.BrowseClick += new System.EventHandler(this.fbxSoubor_BrowseClick);
		// 
		// lblHodNazev
		// 
		this.lblHodNazev.AutoSize = true;
		this.lblHodNazev.Location = new System.Drawing.Point(9, 18);
		this.lblHodNazev.Name = "lblHodNazev";
		this.lblHodNazev.Size = new System.Drawing.Size(15, 15);
		this.lblHodNazev.TabIndex = 1;
		this.lblHodNazev.Text = "*";
		// 
		// txtKomentar
		// 
		this.txtKomentar.Location = new System.Drawing.Point(9, 37);
		this.txtKomentar.Name = "txtKomentar";
		this.txtKomentar.Size = new System.Drawing.Size(238, 23);
		this.txtKomentar.TabIndex = 0;
		// 
		// lblDodacisLhuta
		// 
		this.lblDodacisLhuta.Location = new System.Drawing.Point(14, 122);
		this.lblDodacisLhuta.Name = "lblDodacisLhuta";
		this.lblDodacisLhuta.Size = new System.Drawing.Size(525, 51);
		this.lblDodacisLhuta.TabIndex = 5;
		this.lblDodacisLhuta.Text = resources.GetString("lblDodacisLhuta.Text");
		// 
		// dmHodnoceni
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(553, 182);
		this.Controls.Add(this.lblDodacisLhuta);
		this.Controls.Add(this.gbxPoznamky);
		this.Controls.Add(this.tlbLista);
		this.Font = new System.Drawing.Font("Arial", 9F);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "dmHodnoceni";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Rate";
		this.Load += new System.EventHandler(this.dmHodnoceni_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dm_KeyDown);
		this.tlbLista.ResumeLayout(false);
		this.tlbLista.PerformLayout();
		this.gbxPoznamky.ResumeLayout(false);
		this.gbxPoznamky.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion

	/// <summary>
	/// With KeyPreview on, the form sees keys before the focused control. Key value 13 (Enter) and
	/// 27 (Escape) reuse the toolbar buttons' click handlers, so keyboard and mouse run the same
	/// save and cancel paths.
	/// </summary>
	private void dm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{

		if (e.KeyValue == 13)
		{
			this.tlbUlozit.PerformClick();
		}
		if (e.KeyValue == 27)
		{
			this.tlbStorno.PerformClick();
		}
	}

	private void dmHodnoceni_Load(object sender, System.EventArgs e)
	{
		dm_Load();
	}

}
