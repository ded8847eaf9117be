namespace CDG.Controls
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// Shows a CDGBitmap over its client area, scaled with nearest-neighbour.
    /// </summary>
    public class CDGDisplay : UserControl
    {
        private int horizontalScrollOffset;
        private int verticalScrollOffset;
        private bool visibleBorderTiles;
        private Point tileLocation;

        public CDGDisplay()
        {
            this.Bitmap = new CDGBitmap();
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        public CDGBitmap Bitmap { get; }

        /// <summary>
        /// Shifts the picture left by this many CD+G pixels.
        /// </summary>
        public int HorizontalScrollOffset
        {
            get { return this.horizontalScrollOffset; }
            set { this.horizontalScrollOffset = value; this.Invalidate(); }
        }

        /// <summary>
        /// Shifts the picture up by this many CD+G pixels.
        /// </summary>
        public int VerticalScrollOffset
        {
            get { return this.verticalScrollOffset; }
            set { this.verticalScrollOffset = value; this.Invalidate(); }
        }

        /// <summary>
        /// When false, the border (the outer ring of tiles) is covered with the border colour.
        /// </summary>
        public bool VisibleBorderTiles
        {
            get { return this.visibleBorderTiles; }
            set { this.visibleBorderTiles = value; this.Invalidate(); }
        }

        /// <summary>
        /// Column and row of the tile to outline; Point.Empty outlines none.
        /// </summary>
        public Point TileLocation
        {
            get { return this.tileLocation; }
            set { this.tileLocation = value; this.Invalidate(); }
        }

        public bool UseTestColourTable
        {
            get { return this.Bitmap.UseTestColourTable; }
            set { this.Bitmap.UseTestColourTable = value; this.Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Bitmap picture = this.Bitmap.ToImage())
            using (Bitmap screen = new Bitmap(CDGBitmap.Width, CDGBitmap.Height))
            {
                using (Graphics g = Graphics.FromImage(screen))
                using (Brush border = new SolidBrush(this.Bitmap.GetColour(this.Bitmap.BorderColour)))
                {
                    g.FillRectangle(border, 0, 0, CDGBitmap.Width, CDGBitmap.Height);
                    g.DrawImageUnscaled(picture, -this.horizontalScrollOffset, -this.verticalScrollOffset);
                    if (!this.visibleBorderTiles)
                    {
                        g.FillRectangle(border, 0, 0, CDGBitmap.Width, 12);
                        g.FillRectangle(border, 0, 204, CDGBitmap.Width, 12);
                        g.FillRectangle(border, 0, 0, 6, CDGBitmap.Height);
                        g.FillRectangle(border, 294, 0, 6, CDGBitmap.Height);
                    }
                    if (this.tileLocation != Point.Empty)
                    {
                        g.DrawRectangle(Pens.Yellow, this.tileLocation.X * 6, this.tileLocation.Y * 12, 5, 11);
                    }
                }
                e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                e.Graphics.DrawImage(screen, this.ClientRectangle);
            }
            base.OnPaint(e);
        }
    }
}
