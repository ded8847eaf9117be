namespace CDG
{
    using System;
    using System.Drawing;

    /// <summary>
    /// The 300 x 216 CD+G screen: a colour index 0-15 per pixel, the 16 colours those indices
    /// stand for, and the border colour.
    /// </summary>
    public class CDGBitmap
    {
        public const int Width = 300;
        public const int Height = 216;

        /// <summary>
        /// Colour index of each pixel, as Pixels[x, y].
        /// </summary>
        public byte[,] Pixels = new byte[Width, Height];
        public Color[] Colours = new Color[16];
        public int BorderColour;
        /// <summary>
        /// When true, ToImage draws with a fixed table of 16 distinct colours instead of the
        /// loaded ones.
        /// </summary>
        public bool UseTestColourTable;

        public CDGBitmap()
        {
            this.Clear();
        }

        /// <summary>
        /// Every pixel index 0, every colour black, border colour 0.
        /// </summary>
        public void Clear()
        {
            Array.Clear(this.Pixels, 0, this.Pixels.Length);
            for (int i = 0; i < this.Colours.Length; i++)
            {
                this.Colours[i] = Color.Black;
            }
            this.BorderColour = 0;
        }

        /// <summary>
        /// The colour that index i is drawn with. The test table gives each bit of i its own
        /// channel (1 red, 2 green, 4 blue) and bit 3 the brightness.
        /// </summary>
        public Color GetColour(int i)
        {
            if (!this.UseTestColourTable)
            {
                return this.Colours[i];
            }
            int on = (i & 8) != 0 ? 255 : 128;
            int off = (i & 8) != 0 ? 64 : 0;
            return Color.FromArgb((i & 1) != 0 ? on : off, (i & 2) != 0 ? on : off, (i & 4) != 0 ? on : off);
        }

        /// <summary>
        /// The screen as a 300 x 216 picture in its colours.
        /// </summary>
        public Bitmap ToImage()
        {
            Bitmap image = new Bitmap(Width, Height);
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    image.SetPixel(x, y, this.GetColour(this.Pixels[x, y]));
                }
            }
            return image;
        }
    }
}
