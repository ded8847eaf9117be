namespace CDG.Chunks
{
    using System.Drawing;

    /// <summary>
    /// One 24-byte packet of a CD+G file, which applies its own instruction to a CDGBitmap.
    /// </summary>
    public class Chunk
    {
        private byte[] packet;

        /// <summary>
        /// The packet's place in its file.
        /// </summary>
        public int? Index { get; set; }

        public Chunk(byte[] packet, int index)
        {
            this.packet = packet;
            this.Index = index;
        }

        /// <summary>
        /// Draws the packet on the bitmap. Packets that are not CD+G, and the scroll and
        /// transparent-colour instructions, draw nothing.
        /// </summary>
        public void Apply(CDGBitmap bitmap)
        {
            if ((this.packet[0] & 0x3F) != 9)
            {
                return;
            }
            byte[] data = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                data[i] = (byte)(this.packet[4 + i] & 0x3F);
            }
            switch (this.packet[1] & 0x3F)
            {
                case 1:
                    // Memory preset; data[1] is a repeat count, and repeats change nothing.
                    for (int y = 0; y < CDGBitmap.Height; y++)
                    {
                        for (int x = 0; x < CDGBitmap.Width; x++)
                        {
                            bitmap.Pixels[x, y] = (byte)(data[0] & 0x0F);
                        }
                    }
                    break;
                case 2:
                    bitmap.BorderColour = data[0] & 0x0F;
                    for (int y = 0; y < CDGBitmap.Height; y++)
                    {
                        for (int x = 0; x < CDGBitmap.Width; x++)
                        {
                            if (x < 6 || x >= 294 || y < 12 || y >= 204)
                            {
                                bitmap.Pixels[x, y] = (byte)bitmap.BorderColour;
                            }
                        }
                    }
                    break;
                case 6:
                case 38:
                    this.TileBlock(bitmap, data, (this.packet[1] & 0x3F) == 38);
                    break;
                case 30:
                case 31:
                    // Low loads entries 0-7, high 8-15; two data bytes per entry.
                    int first = (this.packet[1] & 0x3F) == 30 ? 0 : 8;
                    for (int k = 0; k < 8; k++)
                    {
                        int hi = data[2 * k];
                        int lo = data[2 * k + 1];
                        int red = hi >> 2;
                        int green = ((hi & 3) << 2) | (lo >> 4);
                        int blue = lo & 0x0F;
                        bitmap.Colours[first + k] = Color.FromArgb(red * 17, green * 17, blue * 17);
                    }
                    break;
            }
        }

        /// <summary>
        /// Draws a 6 x 12 tile: bit 5 of each row byte is the leftmost pixel, a set bit takes
        /// colour1 and a clear bit colour0. With xor, each pixel becomes its old index XOR that
        /// colour.
        /// </summary>
        private void TileBlock(CDGBitmap bitmap, byte[] data, bool xor)
        {
            int colour0 = data[0] & 0x0F;
            int colour1 = data[1] & 0x0F;
            int row = data[2] & 0x1F;
            int column = data[3] & 0x3F;
            for (int r = 0; r < 12; r++)
            {
                for (int c = 0; c < 6; c++)
                {
                    int x = column * 6 + c;
                    int y = row * 12 + r;
                    if (x >= CDGBitmap.Width || y >= CDGBitmap.Height)
                    {
                        continue;
                    }
                    int colour = (data[4 + r] & (0x20 >> c)) != 0 ? colour1 : colour0;
                    bitmap.Pixels[x, y] = (byte)(xor ? bitmap.Pixels[x, y] ^ colour : colour);
                }
            }
        }
    }
}
