/*
 * Lets the user build a file-naming pattern from the tokens (Album), (Track), (Artist), (Title)
 * and (Skip), joined by a '-' or '_' delimiter, or switch to reading names from a chosen .txt
 * file. The read-only text box holds the pattern, and parts holds that text split on the current
 * Settings.Default.namedelimiter; each checkbox handler re-splits at its end so the two stay in
 * step. The trigger flag decides whether field checkbox changes edit the text, and code turns it
 * off while it changes the boxes itself. OK writes the pattern, the text-file flag and the
 * delimiter to Settings.
 */
namespace CDGEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.IO;
    using System.Windows.Forms;
    using CDGEditor.Properties;

    public class FileNaming : Form
    {
        private IContainer components = null;
        private TextBox textBox1;
        private Button _OKButton;
        private Button _CancelButton;
        private Button button1;
        private CheckBox album;
        private CheckBox track;
        private CheckBox artist;
        private CheckBox title;
        private CheckBox skip;
        private CheckBox fromtextfile;
        private CheckBox delimdash;
        private CheckBox delimunder;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// The pattern split on the current delimiter, for example "(Album)-(Track)" gives
        /// ["(Album)", "(Track)"]; empty text gives one empty string. Unchecking a field removes
        /// its token here and rejoins the rest into the text.
        /// </summary>
        private List<string> parts;
        /// <summary>
        /// When false, the field and Skip handlers make no text edits and only re-split; it is
        /// cleared before code checks or unchecks those boxes and set again afterwards.
        /// </summary>
        private bool trigger;
        /// <summary>
        /// The delimiter saved before the dialog opened. The delimiter boxes write the setting at
        /// once, so it is put back when the dialog closes without OK.
        /// </summary>
        private char delimiter = Settings.Default.namedelimiter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The field boxes and the dash box are given Checked before their CheckedChanged handlers
        /// are attached, so building the form runs none of those handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FileNaming));
            this.textBox1 = new TextBox();
            this._OKButton = new Button();
            this._CancelButton = new Button();
            this.button1 = new Button();
            this.album = new CheckBox();
            this.track = new CheckBox();
            this.artist = new CheckBox();
            this.title = new CheckBox();
            this.skip = new CheckBox();
            this.fromtextfile = new CheckBox();
            this.delimdash = new CheckBox();
            this.delimunder = new CheckBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(48, 82);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(224, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "(Album)-(Track)-(Artist)-(Title)";
            // 
            // _OKButton
            // 
            this._OKButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._OKButton.DialogResult = DialogResult.OK;
            this._OKButton.Location = new Point(54, 146);
            this._OKButton.Name = "_OKButton";
            this._OKButton.Size = new Size(67, 23);
            this._OKButton.TabIndex = 6;
            this._OKButton.Text = "&OK";
            this._OKButton.UseVisualStyleBackColor = true;
            this._OKButton.Click += new EventHandler(this._OKButton_Click);
            // 
            // _CancelButton
            // 
            this._CancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._CancelButton.DialogResult = DialogResult.Cancel;
            this._CancelButton.Location = new Point(200, 146);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new Size(67, 23);
            this._CancelButton.TabIndex = 7;
            this._CancelButton.Text = "&Cancel";
            this._CancelButton.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button1.Location = new Point(127, 146);
            this.button1.Name = "button1";
            this.button1.Size = new Size(67, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "&Clear";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // album
            // 
            this.album.AutoSize = true;
            this.album.Checked = true;
            this.album.CheckState = CheckState.Checked;
            this.album.Location = new Point(25, 55);
            this.album.Name = "album";
            this.album.Size = new Size(55, 17);
            this.album.TabIndex = 9;
            this.album.Text = "Album";
            this.album.UseVisualStyleBackColor = true;
            this.album.CheckedChanged += new EventHandler(this.album_CheckedChanged);
            // 
            // track
            // 
            this.track.AutoSize = true;
            this.track.Checked = true;
            this.track.CheckState = CheckState.Checked;
            this.track.Location = new Point(85, 55);
            this.track.Name = "track";
            this.track.Size = new Size(54, 17);
            this.track.TabIndex = 10;
            this.track.Text = "Track";
            this.track.UseVisualStyleBackColor = true;
            this.track.CheckedChanged += new EventHandler(this.track_CheckedChanged);
            // 
            // artist
            // 
            this.artist.AutoSize = true;
            this.artist.Checked = true;
            this.artist.CheckState = CheckState.Checked;
            this.artist.Location = new Point(144, 55);
            this.artist.Name = "artist";
            this.artist.Size = new Size(49, 17);
            this.artist.TabIndex = 11;
            this.artist.Text = "Artist";
            this.artist.UseVisualStyleBackColor = true;
            this.artist.CheckedChanged += new EventHandler(this.artist_CheckedChanged);
            // 
            // title
            // 
            this.title.AutoSize = true;
            this.title.Checked = true;
            this.title.CheckState = CheckState.Checked;
            this.title.Location = new Point(198, 55);
            this.title.Name = "title";
            this.title.Size = new Size(46, 17);
            this.title.TabIndex = 12;
            this.title.Text = "Title";
            this.title.UseVisualStyleBackColor = true;
            this.title.CheckedChanged += new EventHandler(this.title_CheckedChanged);
            // 
            // skip
            // 
            this.skip.AutoSize = true;
            this.skip.Location = new Point(249, 55);
            this.skip.Name = "skip";
            this.skip.Size = new Size(47, 17);
            this.skip.TabIndex = 13;
            this.skip.Text = "Skip";
            this.skip.UseVisualStyleBackColor = true;
            this.skip.CheckedChanged += new EventHandler(this.skip_CheckedChanged);
            // 
            // fromtextfile
            // 
            this.fromtextfile.AutoSize = true;
            this.fromtextfile.Location = new Point(104, 115);
            this.fromtextfile.Name = "fromtextfile";
            this.fromtextfile.Size = new Size(126, 17);
            this.fromtextfile.TabIndex = 14;
            this.fromtextfile.Text = "Pull from .txt in Folder";
            this.fromtextfile.UseVisualStyleBackColor = true;
            this.fromtextfile.CheckedChanged += new EventHandler(this.fromtextfile_CheckedChanged);
            // 
            // delimdash
            // 
            this.delimdash.AutoSize = true;
            this.delimdash.Checked = true;
            this.delimdash.CheckState = CheckState.Checked;
            this.delimdash.Location = new Point(105, 29);
            this.delimdash.Name = "delimdash";
            this.delimdash.Size = new Size(35, 17);
            this.delimdash.TabIndex = 15;
            this.delimdash.Text = ": -";
            this.delimdash.UseVisualStyleBackColor = true;
            this.delimdash.CheckedChanged += new EventHandler(this.delimdash_CheckedChanged);
            // 
            // delimunder
            // 
            this.delimunder.AutoSize = true;
            this.delimunder.Location = new Point(165, 29);
            this.delimunder.Name = "delimunder";
            this.delimunder.Size = new Size(38, 17);
            this.delimunder.TabIndex = 16;
            this.delimunder.Text = ": _";
            this.delimunder.UseVisualStyleBackColor = true;
            this.delimunder.CheckedChanged += new EventHandler(this.delimunder_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "File Naming:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(43, 32);
            this.label2.Name = "label2";
            this.label2.Size = new Size(50, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Delimiter:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(16, 116);
            this.label3.Name = "label3";
            this.label3.Size = new Size(58, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Load Text:";
            // 
            // FileNaming
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(313, 174);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.delimunder);
            this.Controls.Add(this.delimdash);
            this.Controls.Add(this.fromtextfile);
            this.Controls.Add(this.skip);
            this.Controls.Add(this.title);
            this.Controls.Add(this.artist);
            this.Controls.Add(this.track);
            this.Controls.Add(this.album);
            this.Controls.Add(this.button1);
            this.Controls.Add(this._CancelButton);
            this.Controls.Add(this._OKButton);
            this.Controls.Add(this.textBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FileNaming";
            this.Text = "Autofile Naming";
            this.FormClosed += new FormClosedEventHandler(this.FileNaming_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The text box stays disabled, so the pattern changes only through the checkboxes and
        /// buttons.
        /// </summary>
        public FileNaming()
        {
            this.InitializeComponent();
            this.textBox1.Text = Settings.Default.autonameformat;
            this.textBox1.Enabled = false;
            // The box starts unchecked, so a stored true fires fromtextfile_CheckedChanged here,
            // which disables the fields and opens the file picker before the form is shown; a
            // stored false fires nothing.
            this.fromtextfile.Checked = Settings.Default.fromtextfilecheck;
            // If it is deselected, means order is at default (not from text)
            if (!this.fromtextfile.Checked)
            {
                this.trigger = true;
                // Split before the delimiter boxes are set, since their handlers replace
                // characters in the text and re-split it.
                this.parts = this.textBox1.Text.Split(new char[] { Settings.Default.namedelimiter }).ToList();
                if (Settings.Default.namedelimiter == '-')
                {
                    // The dash box is already checked, so for '-' nothing fires.
                    this.delimdash.Checked = true;
                    this.delimunder.Checked = false;
                }
                else
                {
                    // For '_', unchecking the dash box runs its handler, which checks the
                    // underscore box, turns every '-' in the text into '_' and writes '_' to
                    // Settings.
                    this.delimdash.Checked = false;
                    this.delimunder.Checked = true;
                }
            }
            else
            {
                // In text-file mode the field boxes must not edit the text.
                this.trigger = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With trigger true, unchecking each field in Clear removes its token through the
            // normal handler path before the text is blanked.
            Clear();
        }

        private void fromtextfile_CheckedChanged(object sender, EventArgs e)
        {
            // Clear all of them and disable album, track, artist, title, and skip
            if (this.fromtextfile.Checked)
            {
                // Cleared first so unchecking the fields below leaves the text alone.
                this.trigger = false;

                this.album.Checked = false;
                this.album.Enabled = false;
                this.track.Checked = false;
                this.track.Enabled = false;
                this.artist.Checked = false;
                this.artist.Enabled = false;
                this.title.Checked = false;
                this.title.Enabled = false;
                this.skip.Enabled = false;
                this.delimunder.Enabled = false;
                this.delimdash.Enabled = false;
                this.delimdash.Checked = false;
                this.delimunder.Checked = false;

                this.textBox1.Text = "*Detecting from Text File in Folder*";

                OpenFileDialog d = new OpenFileDialog();
                d.Filter = "Text Files (*.txt)|*.txt";
                d.InitialDirectory = Settings.Default.filepath;
                d.Title = "Select a Text File for Autodetection...";
                d.CheckFileExists = true;
                DialogResult dr = d.ShowDialog(this);
                // The chosen path is written to Settings at once, not only on OK.
                if (dr == DialogResult.OK)
                {
                    Settings.Default.autonametextpath = d.FileName;
                }
                else
                {
                    this.trigger = false;
                    // Clear unchecks fromtextfile, which re-enters this handler through its else
                    // branch and rebuilds the default pattern there first; the lines after repeat
                    // that end state.
                    Clear();
                    this.album.Checked = true;
                    this.track.Checked = true;
                    this.artist.Checked = true;
                    this.title.Checked = true;
                    this.album.Enabled = true;
                    this.track.Enabled = true;
                    this.artist.Enabled = true;
                    this.title.Enabled = true;
                    this.skip.Enabled = true;
                    if (Settings.Default.namedelimiter == '-')
                    {
                        this.delimdash.Checked = true;
                        this.delimunder.Checked = false;
                    }
                    else
                    {
                        this.delimdash.Checked = false;
                        this.delimunder.Checked = true;
                    }
                    this.delimunder.Enabled = true;
                    this.delimdash.Enabled = true;
                    this.textBox1.Text = "(Album)" + Settings.Default.namedelimiter + "(Track)" + Settings.Default.namedelimiter + "(Artist)" + Settings.Default.namedelimiter + "(Title)";
                    this.textBox1.Enabled = false;
                    this.parts = this.textBox1.Text.Split(new char[] { Settings.Default.namedelimiter }).ToList();
                    this.trigger = true;

                    // Drops the stored path, since no file was picked.
                    Settings.Default.autonametextpath = "";
                }      
            }
            // Automatically select album, track, artist, title
            // and set delimeter to default
            // Also enable skip
            else
            {
                // Kept false through Clear and the re-checking below, so the field handlers
                // neither remove nor append tokens; the full pattern is written at once
                // afterwards.
                this.trigger = false;
                Clear();
                this.album.Checked = true;
                this.track.Checked = true;
                this.artist.Checked = true;
                this.title.Checked = true;
                this.album.Enabled = true;
                this.track.Enabled = true;
                this.artist.Enabled = true;
                this.title.Enabled = true;
                this.skip.Enabled = true;
                this.delimunder.Enabled = true;
                this.delimdash.Enabled = true;
                if (Settings.Default.namedelimiter == '-')
                {
                    this.delimdash.Checked = true;
                    this.delimunder.Checked = false;
                }
                else
                {
                    this.delimdash.Checked = false;
                    this.delimunder.Checked = true;
                }
                // With '_' as the delimiter this gives "(Album)_(Track)_(Artist)_(Title)".
                this.textBox1.Text = "(Album)" + Settings.Default.namedelimiter + "(Track)" + Settings.Default.namedelimiter + "(Artist)" + Settings.Default.namedelimiter + "(Title)";
                this.textBox1.Enabled = false;
                this.parts = this.textBox1.Text.Split(new char[] {Settings.Default.namedelimiter}).ToList();
                // Set only after all changes made by code, so later clicks by the user edit the
                // text.
                this.trigger = true;
            }
        }

        /// <summary>
        /// Checking appends "(Album)" after the delimiter, or alone if the text is empty;
        /// unchecking removes the first "(Album)" from parts and joins the rest. Example:
        /// "(Album)-(Track)-(Artist)" becomes "(Track)-(Artist)".
        /// </summary>
        private void album_CheckedChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                if (this.album.Checked)
                {
                    if (!string.IsNullOrEmpty(this.textBox1.Text))
                    {
                        this.textBox1.Text = this.textBox1.Text + Settings.Default.namedelimiter + "(Album)";
                    }
                    else
                    {
                        this.textBox1.Text = "(Album)";
                    }
                }
                else
                {
                    int index = this.parts.IndexOf("(Album)");
                    // Needed because removing the only token leaves parts empty, and the rejoin
                    // below then never runs, which would leave "(Album)" in the text.
                    if (index == 0 && this.parts.Count == 1)
                    {
                        this.parts.Clear();
                        this.textBox1.Text = "";
                    }
                    else
                    {
                        this.parts.Remove("(Album)");
                    }
                    if (this.parts.Count > 0)
                    {
                        // The text is rebuilt from the first remaining token, then each later one
                        // is added with the delimiter.
                        this.textBox1.Text = this.parts[0];
                    }
                    if (this.parts.Count > 1)
                    {
                        for (int i = 1; i < this.parts.Count; i++)
                        {
                            this.textBox1.Text = this.textBox1.Text + Settings.Default.namedelimiter + this.parts[i];
                        }
                    }
                }
            }
            // Runs even when trigger is false, so parts always matches the text the next handler
            // sees.
            this.parts = this.textBox1.Text.Split(new char[] { Settings.Default.namedelimiter }).ToList();
        }

        /// <summary>
        /// Same steps as album_CheckedChanged, for the "(Track)" token.
        /// </summary>
        private void track_CheckedChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                if (this.track.Checked)
                {
                    if (!string.IsNullOrEmpty(this.textBox1.Text))
                    {
                        this.textBox1.Text = this.textBox1.Text + Settings.Default.namedelimiter + "(Track)";
                    }
                    else
                    {
                        this.textBox1.Text = "(Track)";
                    }
                }
                else
                {
                    int index = this.parts.IndexOf("(Track)");
                    if (index == 0 && this.parts.Count == 1)
                    {
                        this.parts.Clear();
                        this.textBox1.Text = "";
                    }
                    else
                    {
                        this.parts.Remove("(Track)");
                    }
                    if (this.parts.Count > 0)
                    {
                        this.textBox1.Text = this.parts[0];
                    }
                    if (this.parts.Count > 1)
                    {
                        for (int i = 1; i < this.parts.Count; i++)
                        {
                            this.textBox1.Text = this.textBox1.Text + Settings.Default.namedelimiter + this.parts[i];
                        }
                    }
                }
            }
            this.parts = this.textBox1.Text.Split(new char[] { Settings.Default.namedelimiter }).ToList();
        }

        /// <summary>
        /// Same steps as album_CheckedChanged, for the "(Artist)" token.
        /// </summary>
        private void artist_CheckedChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                if (this.artist.Checked)
                {
                    if (!string.IsNullOrEmpty(this.textBox1.Text))
                    {
                        this.textBox1.Text = this.textBox1.Text + Settings.Default.namedelimiter + "(Artist)";
                    }
                    else
                    {
                        this.textBox1.Text = "(Artist)";
                    }
                }
                else
                {
                    int index = this.parts.IndexOf("(Artist)");
                    if (index == 0 && this.parts.Count == 1)
                    {
                        this.parts.Clear();
                        this.textBox1.Text = "";
                    }
                    else
                    {
                        this.parts.Remove("(Artist)");
                    }
                    if (this.parts.Count > 0)
                    {
                        this.textBox1.Text = this.parts[0];
                    }
                    if (this.parts.Count > 1)
                    {
                        for (int i = 1; i < this.parts.Count; i++)
                        {
                            this.textBox1.Text = this.textBox1.Text + Settings.Default.namedelimiter + this.parts[i];
                        }
                    }
                }
            }
            this.parts = this.textBox1.Text.Split(new char[] { Settings.Default.namedelimiter }).ToList();
        }

        /// <summary>
        /// Same steps as album_CheckedChanged, for the "(Title)" token.
        /// </summary>
        private void title_CheckedChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                if (this.title.Checked)
                {
                    if (!string.IsNullOrEmpty(this.textBox1.Text))
                    {
                        this.textBox1.Text = this.textBox1.Text + Settings.Default.namedelimiter + "(Title)";
                    }
                    else
                    {
                        this.textBox1.Text = "(Title)";
                    }
                }
                else
                {
                    int index = this.parts.IndexOf("(Title)");
                    if (index == 0 && this.parts.Count == 1)
                    {
                        this.parts.Clear();
                        this.textBox1.Text = "";
                    }
                    else
                    {
                        this.parts.Remove("(Title)");
                    }
                    if (this.parts.Count > 0)
                    {
                        this.textBox1.Text = this.parts[0];
                    }
                    if (this.parts.Count > 1)
                    {
                        for (int i = 1; i < this.parts.Count; i++)
                        {
                            this.textBox1.Text = this.textBox1.Text + Settings.Default.namedelimiter + this.parts[i];
                        }
                    }
                }
            }
            this.parts = this.textBox1.Text.Split(new char[] { Settings.Default.namedelimiter }).ToList();
        }

        /// <summary>
        /// Works as a push button: each check appends "(Skip)", so the token can appear more than
        /// once, and the box is then unchecked again.
        /// </summary>
        private void skip_CheckedChanged(object sender, EventArgs e)
        {
            if (this.trigger)
            {
                if (this.skip.Checked)
                {
                    if (!string.IsNullOrEmpty(this.textBox1.Text))
                    {
                        this.textBox1.Text = this.textBox1.Text + Settings.Default.namedelimiter + "(Skip)";
                    }
                    else
                    {
                        this.textBox1.Text = "(Skip)";
                    }
                }
                // This uncheck runs the handler again with the box unchecked, which appends
                // nothing and only re-splits.
                this.skip.Checked = false;
            }
            this.parts = this.textBox1.Text.Split(new char[] { Settings.Default.namedelimiter }).ToList();
        }

        /// <summary>
        /// The field handlers run with whatever trigger the caller set. If fromtextfile was
        /// checked, unchecking it runs its handler, which rebuilds the default pattern before the
        /// text is blanked on the last line.
        /// </summary>
        private void Clear()
        {
            this.album.Checked = false;
            this.track.Checked = false;
            this.artist.Checked = false;
            this.title.Checked = false;
            this.fromtextfile.Checked = false;
            this.textBox1.Text = "";
        }

        private void _OKButton_Click(object sender, EventArgs e)
        {
            // An empty pattern is never saved; it becomes the four field tokens joined by the
            // current delimiter.
            if (string.IsNullOrEmpty(this.textBox1.Text))
            {
                this.textBox1.Text = "(Album)" + Settings.Default.namedelimiter + "(Track)" + Settings.Default.namedelimiter + "(Artist)" + Settings.Default.namedelimiter + "(Title)";
            }
            Settings.Default.autonameformat = this.textBox1.Text;
            Settings.Default.fromtextfilecheck = this.fromtextfile.Checked;
            // Only the dash box is read: any state where it is unchecked saves '_'.
            if (this.delimdash.Checked)
            {
                Settings.Default.namedelimiter = '-';
            }
            else
            {
                Settings.Default.namedelimiter = '_';
            }
        }

        /// <summary>
        /// Runs on every close, so any result other than OK, including Cancel, puts back the
        /// delimiter saved at construction.
        /// </summary>
        private void FileNaming_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
            {
                Settings.Default.namedelimiter = this.delimiter;
            }
        }

        /// <summary>
        /// Unchecking one delimiter box checks the other, so exactly one stays selected. Each
        /// switch swaps every dash or underscore in the text and writes the setting at once, before
        /// OK, so the re-split below and the field handlers use the new delimiter; closing without
        /// OK puts the old one back. Example:
        /// "(Album)-(Track)" becomes "(Album)_(Track)".
        /// </summary>
        private void delimdash_CheckedChanged(object sender, EventArgs e)
        {
            if (this.delimdash.Checked)
            {
                this.delimunder.Checked = false;
                this.textBox1.Text = this.textBox1.Text.Replace("_", "-");
                Settings.Default.namedelimiter = '-';
            }
            else
            {
                this.delimunder.Checked = true;
                this.textBox1.Text = this.textBox1.Text.Replace("-", "_");
                Settings.Default.namedelimiter = '_';
            }
            this.parts = this.textBox1.Text.Split(new char[] { Settings.Default.namedelimiter }).ToList();
        }

        /// <summary>
        /// Mirror of delimdash_CheckedChanged. Setting the other box runs its handler too, which
        /// does the same replace and setting write; its own set of this box then matches the
        /// current state and raises no further event.
        /// </summary>
        private void delimunder_CheckedChanged(object sender, EventArgs e)
        {
            if (this.delimunder.Checked)
            {
                this.delimdash.Checked = false;
                this.textBox1.Text = this.textBox1.Text.Replace("-", "_");
                Settings.Default.namedelimiter = '_';
            }
            else
            {
                this.delimdash.Checked = true;
                this.textBox1.Text = this.textBox1.Text.Replace("_", "-");
                Settings.Default.namedelimiter = '-';
            }
            this.parts = this.textBox1.Text.Split(new char[] { Settings.Default.namedelimiter }).ToList();
        }
    }
}
