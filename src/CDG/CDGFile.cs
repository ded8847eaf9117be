namespace CDG
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using CDG.Chunks;

    /// <summary>
    /// A CD+G file as its run of 24-byte packets.
    /// </summary>
    public class CDGFile
    {
        /// <summary>
        /// The chunk the file is at.
        /// </summary>
        public int _Position;

        /// <summary>
        /// Every packet of the file, CD+G or not, indexed from 0.
        /// </summary>
        public List<Chunk> Chunks { get; } = new List<Chunk>();

        /// <summary>
        /// Reads every 24-byte packet of the file; a trailing piece shorter than 24 bytes is no
        /// packet.
        /// </summary>
        public void Load(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            this.Chunks.Clear();
            for (int i = 0; i + 24 <= bytes.Length; i += 24)
            {
                byte[] packet = new byte[24];
                Array.Copy(bytes, i, packet, 0, 24);
                this.Chunks.Add(new Chunk(packet, i / 24));
            }
            this._Position = 0;
        }

        /// <summary>
        /// Draws on bitmap the picture of the file at chunk index: chunks 0..index that the file
        /// holds applied in order to a cleared bitmap.
        /// </summary>
        public void GotoChunk(int index, CDGBitmap bitmap)
        {
            bitmap.Clear();
            for (int i = 0; i <= index && i < this.Chunks.Count; i++)
            {
                this.Chunks[i].Apply(bitmap);
            }
            this._Position = index;
        }
    }
}
