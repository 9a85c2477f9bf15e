using System;
using App.Channels;
using App.Core;
using App.Retry;
using App.Routing;

namespace Archive
{
    sealed class BlockRebuilder : ItemFormBase<l.DocumentModel>
    {
        public BlockRebuilder()
            : base(StoreOptions.Default)
        {
        }

        /// <summary>
        /// Each branch acts only while the job still has its original layout (one block, or one
        /// extra block), so a job split once is not split again.
        /// </summary>
        static void SplitBlocks(CipherJob job)
        {
            if (job.GetCommand() == o.CommandCode.Type5020 && job.ExtraBlocks.Count == 1)
            {
                // The single extra block keeps its bytes and is placed at address 0x40000.
                job.ExtraBlocks[0] = new DataChunk(0x40000, job.ExtraBlocks[0].Data);
            }
            // The source block must hold at least 0x280000 bytes (0x200000 + 0x80000), or
            // Array.Copy throws. The second part goes into ExtraBlocks, not Blocks.
            if (job.GetCommand() == o.CommandCode.Type2030 && job.Blocks.Count == 1)
            {
                byte[] data = new byte[0x200000];
                // The first 0x200000 bytes stay at address 0.
                Array.Copy(job.Blocks[0].Data, 0, data, 0, data.Length);
                DataChunk first = new DataChunk(0, data);

                byte[] data2 = new byte[0x80000];
                // The next 0x80000 bytes (from offset 0x200000) move to address 0x400000, leaving
                // a gap between the two.
                Array.Copy(job.Blocks[0].Data, 0x200000, data2, 0, data2.Length);
                DataChunk second = new DataChunk(0x400000, data2);

                job.Blocks.Clear();
                job.Blocks.Add(first);
                job.ExtraBlocks.Add(second);
            }
            // The source block needs at least 0x170000 bytes: 0x70000 at address 0, then 0x100000
            // at 0x500000.
            if (job.GetCommand() == o.CommandCode.Type11040 && job.Blocks.Count == 1)
            {
                byte[] data = new byte[0x70000];
                Array.Copy(job.Blocks[0].Data, 0, data, 0, data.Length);
                DataChunk first = new DataChunk(0, data);

                byte[] data2 = new byte[0x100000];
                Array.Copy(job.Blocks[0].Data, 0x70000, data2, 0, data2.Length);
                DataChunk second = new DataChunk(0x500000, data2);

                job.Blocks.Clear();
                job.Blocks.Add(first);
                job.Blocks.Add(second);
            }
            // The source block needs at least 0x180000 bytes: 0x80000 at address 0, then 0x100000
            // at 0x500000.
            if (job.GetCommand() == o.CommandCode.Type11050 && job.Blocks.Count == 1)
            {
                byte[] data = new byte[0x80000];
                Array.Copy(job.Blocks[0].Data, 0, data, 0, data.Length);
                DataChunk first = new DataChunk(0, data);

                byte[] data2 = new byte[0x100000];
                Array.Copy(job.Blocks[0].Data, 0x80000, data2, 0, data2.Length);
                DataChunk second = new DataChunk(0x500000, data2);

                job.Blocks.Clear();
                job.Blocks.Add(first);
                job.Blocks.Add(second);
            }
            // The source block needs at least 0x200000 bytes: two halves of 0x100000, at 0 and at
            // 0x800000.
            if (job.GetCommand() == o.CommandCode.Type11060 && job.Blocks.Count == 1)
            {
                byte[] data = new byte[0x100000];
                Array.Copy(job.Blocks[0].Data, 0, data, 0, data.Length);
                DataChunk first = new DataChunk(0, data);

                byte[] data2 = new byte[0x100000];
                Array.Copy(job.Blocks[0].Data, 0x100000, data2, 0, data2.Length);
                DataChunk second = new DataChunk(0x800000, data2);

                job.Blocks.Clear();
                job.Blocks.Add(first);
                job.Blocks.Add(second);
            }
            // The version is the number in the first 4 bytes of the blocks, formatted with the
            // culture from CultureProvider.
            if (job.GetCommand() == o.CommandCode.Type2020 || job.GetCommand() == o.CommandCode.Type2021)
            {
                var reader = new m.ChunkWriter(job.Blocks, false);
                job.SetVersion(reader.ReadNumber(0, 4, false).ToString(CultureProvider.Invoke()));
            }
        }
    }
}
