using System;
using System.Collections.Generic;

namespace LorroRio
{
    /// <summary>
    /// Error correction mode (T.30 annex A): a page cut into frames of FrameSize bytes, 256 frames
    /// a block; the PPR's sequence map marks the frames to send again.
    /// </summary>
    internal class ECMBuffer
    {
        public const int SEQ_MAP_SIZE = 32;
        private const int FRAMES_PER_BLOCK = 256;

        public int FrameSize = 256;
        public int Block;
        public byte[] SeqMap = new byte[SEQ_MAP_SIZE];
        private byte[] page = new byte[0];

        public void SetPage(byte[] data)
        {
            page = data;
            Block = 0;
            ClearSeqMap();
        }

        private int BlockStart
        {
            get { return Block * FRAMES_PER_BLOCK * FrameSize; }
        }

        /// <summary>Frames in the current block.</summary>
        public int FrameCount()
        {
            int left = Math.Max(0, page.Length - BlockStart);
            return Math.Min(FRAMES_PER_BLOCK, (left + FrameSize - 1) / FrameSize);
        }

        public bool MoreBlocks()
        {
            return BlockStart + FRAMES_PER_BLOCK * FrameSize < page.Length;
        }

        /// <summary>Takes the sequence map of a PPR frame (address, control, FCF, then 32 bytes).</summary>
        public void SetSeqMap(byte[] pprFrame)
        {
            Array.Copy(pprFrame, 3, SeqMap, 0, SEQ_MAP_SIZE);
        }

        public void ClearSeqMap()
        {
            Array.Clear(SeqMap, 0, SEQ_MAP_SIZE);
        }

        /// <summary>Data of the frames marked in the sequence map.</summary>
        public byte[] BadFrames()
        {
            List<byte> data = new List<byte>();
            for (int frame = 0; frame < FrameCount(); frame++)
            {
                if ((SeqMap[frame / 8] & (1 << (frame % 8))) == 0)
                {
                    continue;
                }
                int start = BlockStart + frame * FrameSize;
                int length = Math.Min(FrameSize, page.Length - start);
                byte[] chunk = new byte[length];
                Array.Copy(page, start, chunk, 0, length);
                data.AddRange(chunk);
            }
            return data.ToArray();
        }
    }
}
