/*
 * Shows a CDG file in a small dialog with an OK button. The constructor loads the file at the
 * given path, builds the controls, then calls GotoChunk for chunk 0 and then for the last chunk,
 * passing the display control's bitmap each time.
 */
namespace CDGEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CDG;
    using CDG.Chunks;
    using CDG.Controls;

    public class DisplayLogo : Form
    {
        private IContainer components = null;
        private Button _OKButton;
        private CDGDisplay cdgDisplaylogo;

        private CDGFile logodisplay = new CDGFile();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DisplayLogo));
            this._OKButton = new Button();
            this.cdgDisplaylogo = new CDGDisplay();
            this.SuspendLayout();
            // 
            // _OKButton
            // 
            this._OKButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this._OKButton.DialogResult = DialogResult.OK;
            this._OKButton.Location = new Point(104, 190);
            this._OKButton.Name = "_OKButton";
            this._OKButton.Size = new Size(75, 23);
            this._OKButton.TabIndex = 7;
            this._OKButton.Text = "&OK";
            this._OKButton.UseVisualStyleBackColor = true;
            // 
            // cdgDisplaylogo
            // 
            this.cdgDisplaylogo.Enabled = false;
            this.cdgDisplaylogo.HorizontalScrollOffset = 0;
            this.cdgDisplaylogo.Location = new Point(-3, 12);
            this.cdgDisplaylogo.Name = "cdgDisplaylogo";
            this.cdgDisplaylogo.Size = new Size(289, 165);
            this.cdgDisplaylogo.TabIndex = 9;
            this.cdgDisplaylogo.TileLocation = new Point(0, 0);
            this.cdgDisplaylogo.UseTestColourTable = false;
            this.cdgDisplaylogo.VerticalScrollOffset = 0;
            this.cdgDisplaylogo.VisibleBorderTiles = false;
            // 
            // DisplayLogo
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 223);
            this.Controls.Add(this.cdgDisplaylogo);
            this.Controls.Add(this._OKButton);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "DisplayLogo";
            this.Text = "Preview Filter";
            this.ResumeLayout(false);
        }

        public DisplayLogo(string path)
        {
            this.logodisplay.Load(path);
            this.InitializeComponent();
            // InitializeComponent must run before this line, because it creates cdgDisplaylogo,
            // whose Bitmap is passed here.
            this.logodisplay.GotoChunk(0, this.cdgDisplaylogo.Bitmap);
            Chunk lastchunk = this.logodisplay.Chunks.LastOrDefault();
            // A file with no chunks gives null here, so only chunk 0 is requested.
            if (lastchunk != null)
            {
                this.logodisplay._Position = lastchunk.Index.Value;
                this.logodisplay.GotoChunk(lastchunk.Index.Value, this.cdgDisplaylogo.Bitmap);
            }
        }
    }
}
