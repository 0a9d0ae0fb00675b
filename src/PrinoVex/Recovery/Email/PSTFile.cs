using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// A node of the node B-tree or of a subnode tree: its data tree, its subnode tree and, for
    /// the node B-tree, its parent ([MS-PST] 2.2.2.7.7.4, 2.2.2.8.3.3).
    /// </summary>
    internal struct NodeEntry
    {
        internal uint Parent;
        internal ulong DataBid;
        internal ulong SubBid;
    }

    /// <summary>
    /// The node database layer of a Unicode OST/PST file ([MS-PST] 2.2): the header, the node and
    /// block B-trees, and the blocks, decoded (permute) and inflated (4K-page files), read
    /// through data trees (XBLOCK/XXBLOCK) and subnode trees (SLBLOCK/SIBLOCK).
    /// </summary>
    internal sealed class PSTFile : IDisposable
    {
        /// <summary>The permute encoding table mpbbR of [MS-PST] 5.1; decoding uses its inverse.</summary>
        private const string PERMUTE_TABLE =
            "41361362A8216EBBF416CC047F64E85D1EF2CB2A74C55E35D295479E962D9A884C7D843FDBAC31B6485FF6C4D8398BE7233B388EC8C1DF25B120A546604E9CFB" +
            "AAD35651457C550007C92B9D859B09A08FADB30F63AB894BD7A7155A716642BF264A6B98FAEA7753B270052CFD593A867ECE06EB827857C78D43AFB41CD45BCD" +
            "E2E9274FC3087280CFB0EFF5286DBE304D3492D50E3C2232E5E4F99FC2D10A8112E1EE918376E397E6618A1779A4B7DC907A5C8C02A6CA69DE501A1193B95287" +
            "58FCED1D37491B6AE0293399BD6CD994F340546FF0C673B8D63E6518441FDD6710F10C19ECAE03A1147BA90BFFF8A3C0A201F72EBC2468750DFEBA2FB5D0DA3D";

        private static readonly byte[] m_arrDecode = new byte[256];
        private readonly FileStream m_objStream;
        private readonly bool m_bPermute;
        private readonly long m_lBbtRoot;
        private readonly int m_iPageSize;
        /// <summary>B-tree branch pages by file offset, read once.</summary>
        private readonly Dictionary<long, byte[]> m_BranchPages = new Dictionary<long, byte[]>();

        /// <summary>True for NDB version 36 (4096-byte pages, compressed blocks).</summary>
        internal readonly bool m_b4K;
        /// <summary>Every node of the node B-tree by NID.</summary>
        internal readonly Dictionary<uint, NodeEntry> m_Nodes = new Dictionary<uint, NodeEntry>();

        static PSTFile()
        {
            for (int i = 0; i < 256; i++)
                m_arrDecode[Convert.ToByte(PERMUTE_TABLE.Substring(i * 2, 2), 16)] = (byte)i;
        }

        /// <summary>
        /// Opens the file and checks its header; throws for anything but a Unicode PST/OST
        /// (version 23 or 36, no or permute encoding) that is as long as its header says.
        /// </summary>
        internal PSTFile(string p_strPath)
        {
            m_objStream = new FileStream(p_strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            try
            {
                byte[] header = Read(0, 564);
                string strClient = Encoding.ASCII.GetString(header, 8, 2);
                if (Encoding.ASCII.GetString(header, 0, 4) != "!BDN" || (strClient != "SM" && strClient != "SO"))
                    throw new InvalidDataException("Not an OST/PST file");
                int iVersion = BitConverter.ToUInt16(header, 10);
                if (iVersion != 23 && iVersion != 36)
                    throw new NotSupportedException("Unsupported NDB version " + iVersion);
                m_b4K = iVersion == 36;
                m_iPageSize = m_b4K ? 4096 : 512;
                if (BitConverter.ToInt64(header, 184) > m_objStream.Length)
                    throw new InvalidDataException("The file is truncated");
                if (header[513] > 1)
                    throw new NotSupportedException("Unsupported encoding " + header[513]);
                m_bPermute = header[513] == 1;
                m_lBbtRoot = BitConverter.ToInt64(header, 240);
                LoadNodes(BitConverter.ToInt64(header, 224), 0);
            }
            catch
            {
                m_objStream.Dispose();
                throw;
            }
        }

        /// <summary>Closes the file.</summary>
        public void Dispose()
        {
            m_objStream.Dispose();
        }

        /// <summary>Reads p_iCount bytes at p_lOffset; throws where the file ends first.</summary>
        private byte[] Read(long p_lOffset, int p_iCount)
        {
            byte[] buffer = new byte[p_iCount];
            lock (m_objStream)
            {
                m_objStream.Position = p_lOffset;
                int iDone = 0, iRead;
                while (iDone < p_iCount && (iRead = m_objStream.Read(buffer, iDone, p_iCount - iDone)) > 0)
                    iDone += iRead;
                if (iDone < p_iCount)
                    throw new EndOfStreamException("Read past the end of the file at " + p_lOffset);
            }
            return buffer;
        }

        /// <summary>
        /// Reads a B-tree page and its entry count, entry size and level; branch pages are cached.
        /// </summary>
        private byte[] ReadPage(long p_lOffset, out int p_iCount, out int p_iSize, out int p_iLevel)
        {
            byte[] page;
            lock (m_BranchPages)
            {
                if (!m_BranchPages.TryGetValue(p_lOffset, out page))
                    page = Read(p_lOffset, m_iPageSize);
            }
            int iFooter = m_b4K ? 4056 : 488;
            byte bType = page[m_b4K ? 4072 : 496];
            if (bType != 0x80 && bType != 0x81)
                throw new InvalidDataException("Bad B-tree page at " + p_lOffset);
            p_iCount = m_b4K ? BitConverter.ToUInt16(page, iFooter) : page[iFooter];
            p_iSize = page[iFooter + (m_b4K ? 4 : 2)];
            p_iLevel = page[iFooter + (m_b4K ? 5 : 3)];
            lock (m_BranchPages)
            {
                if (p_iLevel > 0 && m_BranchPages.Count < 4096)
                    m_BranchPages[p_lOffset] = page;
            }
            return page;
        }

        /// <summary>Walks the node B-tree and keeps every leaf entry in m_Nodes.</summary>
        private void LoadNodes(long p_lOffset, int p_iDepth)
        {
            int iCount, iSize, iLevel;
            byte[] page = ReadPage(p_lOffset, out iCount, out iSize, out iLevel);
            if (p_iDepth > 8)
                throw new InvalidDataException("Node B-tree too deep");
            for (int i = 0; i < iCount; i++)
            {
                int o = i * iSize;
                if (iLevel > 0)
                {
                    LoadNodes(BitConverter.ToInt64(page, o + 16), p_iDepth + 1);
                    continue;
                }
                m_Nodes[BitConverter.ToUInt32(page, o)] = new NodeEntry
                {
                    DataBid = BitConverter.ToUInt64(page, o + 8),
                    SubBid = BitConverter.ToUInt64(page, o + 16),
                    Parent = BitConverter.ToUInt32(page, o + 24)
                };
            }
        }

        /// <summary>
        /// Reads one block by BID through the block B-tree: decoded when external, inflated when
        /// a 4K-page block's trailer gives a larger size than the stored one.
        /// </summary>
        private byte[] ReadBlock(ulong p_uBid)
        {
            ulong uKey = p_uBid & ~1UL;
            long lOffset = m_lBbtRoot;
            for (int iDepth = 0; iDepth < 8; iDepth++)
            {
                int iCount, iSize, iLevel, iPick = -1;
                byte[] page = ReadPage(lOffset, out iCount, out iSize, out iLevel);
                for (int i = 0; i < iCount; i++)
                {
                    ulong uEntry = BitConverter.ToUInt64(page, i * iSize) & ~1UL;
                    if (iLevel == 0 ? uEntry == uKey : uEntry <= uKey)
                        iPick = i;
                    else if (uEntry > uKey)
                        break;
                }
                if (iPick < 0)
                    break;
                lOffset = BitConverter.ToInt64(page, iPick * iSize + (iLevel == 0 ? 8 : 16));
                if (iLevel > 0)
                    continue;
                int cb = BitConverter.ToUInt16(page, iPick * iSize + 16);
                int iTrailer = m_b4K ? 24 : 16;
                byte[] raw = Read(lOffset, m_b4K ? (cb + iTrailer + 511) & ~511 : cb);
                byte[] data = new byte[cb];
                Buffer.BlockCopy(raw, 0, data, 0, cb);
                if (m_bPermute && (p_uBid & 2) == 0)
                    for (int i = 0; i < cb; i++)
                        data[i] = m_arrDecode[data[i]];
                int iInflated = m_b4K ? BitConverter.ToUInt16(raw, raw.Length - 6) : cb;
                return iInflated > cb ? Inflate(data, iInflated) : data;
            }
            throw new InvalidDataException("Block not found: " + p_uBid);
        }

        /// <summary>Inflates a zlib stream (two-byte header, then deflate data).</summary>
        private static byte[] Inflate(byte[] p_arrData, int p_iSize)
        {
            byte[] output = new byte[p_iSize];
            using (DeflateStream inflater = new DeflateStream(new MemoryStream(p_arrData, 2, p_arrData.Length - 2), CompressionMode.Decompress))
            {
                int iDone = 0, iRead;
                while (iDone < p_iSize && (iRead = inflater.Read(output, iDone, p_iSize - iDone)) > 0)
                    iDone += iRead;
            }
            return output;
        }

        /// <summary>The data blocks of a data tree in order (one block, or those of an XBLOCK/XXBLOCK).</summary>
        internal List<byte[]> ReadDataTree(ulong p_uBid)
        {
            List<byte[]> blocks = new List<byte[]>();
            if (p_uBid != 0)
                AddDataBlocks(p_uBid, blocks, 0);
            return blocks;
        }

        private void AddDataBlocks(ulong p_uBid, List<byte[]> p_Blocks, int p_iDepth)
        {
            byte[] block = ReadBlock(p_uBid);
            if ((p_uBid & 2) == 0)
            {
                p_Blocks.Add(block);
                return;
            }
            if (block[0] != 1 || p_iDepth > 1)
                throw new InvalidDataException("Bad XBLOCK " + p_uBid);
            for (int i = 0; i < BitConverter.ToUInt16(block, 2); i++)
                AddDataBlocks(BitConverter.ToUInt64(block, 8 + i * 8), p_Blocks, p_iDepth + 1);
        }

        /// <summary>The whole data of a data tree as one array.</summary>
        internal byte[] ReadData(ulong p_uBid)
        {
            MemoryStream stream = new MemoryStream();
            foreach (byte[] block in ReadDataTree(p_uBid))
                stream.Write(block, 0, block.Length);
            return stream.ToArray();
        }

        /// <summary>The entries of a subnode tree (SLBLOCK, or SIBLOCK over SLBLOCKs) by NID.</summary>
        internal Dictionary<uint, NodeEntry> ReadSubnodes(ulong p_uBid)
        {
            Dictionary<uint, NodeEntry> subnodes = new Dictionary<uint, NodeEntry>();
            if (p_uBid != 0)
                AddSubnodes(p_uBid, subnodes, 0);
            return subnodes;
        }

        private void AddSubnodes(ulong p_uBid, Dictionary<uint, NodeEntry> p_Subnodes, int p_iDepth)
        {
            byte[] block = ReadBlock(p_uBid);
            if (block[0] != 2 || p_iDepth > 1)
                throw new InvalidDataException("Bad subnode block " + p_uBid);
            for (int i = 0; i < BitConverter.ToUInt16(block, 2); i++)
            {
                if (block[1] > 0)
                {
                    AddSubnodes(BitConverter.ToUInt64(block, 8 + i * 16 + 8), p_Subnodes, p_iDepth + 1);
                    continue;
                }
                int o = 8 + i * 24;
                p_Subnodes[BitConverter.ToUInt32(block, o)] = new NodeEntry { DataBid = BitConverter.ToUInt64(block, o + 8), SubBid = BitConverter.ToUInt64(block, o + 16) };
            }
        }
    }

    /// <summary>
    /// One property value of a property context or table row: its type and either its bytes or
    /// the HNID that holds them in the heap or a subnode.
    /// </summary>
    internal sealed class Prop
    {
        internal readonly ushort Type;
        internal readonly uint Hnid;
        private readonly byte[] m_arrInline;
        private readonly HeapNode m_objHeap;

        internal Prop(ushort p_uType, byte[] p_arrInline, uint p_uHnid, HeapNode p_objHeap)
        {
            Type = p_uType;
            m_arrInline = p_arrInline;
            Hnid = p_uHnid;
            m_objHeap = p_objHeap;
        }

        /// <summary>The value's bytes; empty for a null HNID.</summary>
        internal byte[] Data
        {
            get { return m_arrInline ?? m_objHeap.Value(Hnid) ?? new byte[0]; }
        }
    }

    /// <summary>A table-context row: its values by property id, and its row id.</summary>
    internal sealed class TcRow : Dictionary<ushort, Prop>
    {
        internal uint Id;
    }

    /// <summary>
    /// The lists, tables and properties layer over one node ([MS-PST] 2.3): the heap-on-node
    /// across the node's data blocks, BTH, property context and table context.
    /// </summary>
    internal sealed class HeapNode
    {
        private readonly PSTFile m_objFile;
        private readonly List<byte[]> m_Blocks;
        /// <summary>The node's subnodes by NID.</summary>
        internal readonly Dictionary<uint, NodeEntry> m_Subnodes;

        /// <summary>Reads the node's data blocks and subnode tree and checks the HN header.</summary>
        internal HeapNode(PSTFile p_objFile, NodeEntry p_objNode)
        {
            m_objFile = p_objFile;
            m_Blocks = p_objFile.ReadDataTree(p_objNode.DataBid);
            m_Subnodes = p_objFile.ReadSubnodes(p_objNode.SubBid);
            if (m_Blocks.Count == 0 || m_Blocks[0].Length < 12 || m_Blocks[0][2] != 0xEC)
                throw new InvalidDataException("Not a heap-on-node");
        }

        /// <summary>The heap of one of this node's subnodes (attachment, embedded message, table).</summary>
        internal HeapNode Subnode(uint p_uNid)
        {
            NodeEntry entry;
            if (!m_Subnodes.TryGetValue(p_uNid, out entry))
                throw new InvalidDataException("Missing subnode " + p_uNid);
            return new HeapNode(m_objFile, entry);
        }

        /// <summary>A heap allocation by HID (4K-page files have 14 index bits and 13 block bits).</summary>
        internal byte[] Item(uint p_uHid)
        {
            if (p_uHid == 0)
                return null;
            int iIndex = (int)(p_uHid >> 5) & (m_objFile.m_b4K ? 0x3FFF : 0x7FF);
            byte[] block = m_Blocks[(int)(p_uHid >> (m_objFile.m_b4K ? 19 : 16))];
            int iMap = BitConverter.ToUInt16(block, 0);
            int iStart = BitConverter.ToUInt16(block, iMap + 2 + iIndex * 2);
            byte[] item = new byte[BitConverter.ToUInt16(block, iMap + 4 + iIndex * 2) - iStart];
            Buffer.BlockCopy(block, iStart, item, 0, item.Length);
            return item;
        }

        /// <summary>The bytes an HNID points at: a heap allocation, or the data of a subnode.</summary>
        internal byte[] Value(uint p_uHnid)
        {
            NodeEntry entry;
            if ((p_uHnid & 0x1F) == 0)
                return Item(p_uHnid);
            return m_Subnodes.TryGetValue(p_uHnid, out entry) ? m_objFile.ReadData(entry.DataBid) : null;
        }

        /// <summary>The leaf records (key and data) of the BTH whose header is at p_uHid.</summary>
        private List<byte[]> ReadBth(uint p_uHid)
        {
            List<byte[]> records = new List<byte[]>();
            byte[] header = Item(p_uHid);
            if (header == null || header[0] != 0xB5)
                throw new InvalidDataException("Bad BTH header");
            if (BitConverter.ToUInt32(header, 4) != 0)
                AddBthRecords(BitConverter.ToUInt32(header, 4), header[3], header[1], header[2], records);
            return records;
        }

        private void AddBthRecords(uint p_uHid, int p_iLevel, int p_iKey, int p_iData, List<byte[]> p_Records)
        {
            byte[] item = Item(p_uHid);
            int iSize = p_iKey + (p_iLevel > 0 ? 4 : p_iData);
            for (int o = 0; o + iSize <= item.Length; o += iSize)
            {
                if (p_iLevel > 0)
                {
                    AddBthRecords(BitConverter.ToUInt32(item, o + p_iKey), p_iLevel - 1, p_iKey, p_iData, p_Records);
                    continue;
                }
                byte[] record = new byte[iSize];
                Buffer.BlockCopy(item, o, record, 0, iSize);
                p_Records.Add(record);
            }
        }

        /// <summary>The heap's client signature (0xBC property context, 0x7C table context).</summary>
        private byte ClientSig
        {
            get { return m_Blocks[0][3]; }
        }

        private uint UserRoot
        {
            get { return BitConverter.ToUInt32(m_Blocks[0], 4); }
        }

        /// <summary>The properties of a property context by property id.</summary>
        internal Dictionary<ushort, Prop> ReadPC()
        {
            if (ClientSig != 0xBC)
                throw new InvalidDataException("Not a property context");
            Dictionary<ushort, Prop> props = new Dictionary<ushort, Prop>();
            foreach (byte[] record in ReadBth(UserRoot))
            {
                ushort uType = BitConverter.ToUInt16(record, 2);
                uint uValue = BitConverter.ToUInt32(record, 4);
                bool bInline = uType == 0x0002 || uType == 0x0003 || uType == 0x0004 || uType == 0x000A || uType == 0x000B;
                props[BitConverter.ToUInt16(record, 0)] = new Prop(uType, bInline ? BitConverter.GetBytes(uValue) : null, uValue, this);
            }
            return props;
        }

        /// <summary>
        /// The rows of a table context in row-matrix order; a value is present only where its
        /// cell existence bit is set. Rows never span data blocks.
        /// </summary>
        internal List<TcRow> ReadTC()
        {
            if (ClientSig != 0x7C)
                throw new InvalidDataException("Not a table context");
            byte[] info = Item(UserRoot);
            int iCeb = BitConverter.ToUInt16(info, 6), iRowSize = BitConverter.ToUInt16(info, 8);
            uint uRowIndex = BitConverter.ToUInt32(info, 10), uRows = BitConverter.ToUInt32(info, 14);
            int iRowCount = uRowIndex == 0 ? 0 : ReadBth(uRowIndex).Count;
            List<byte[]> blocks = new List<byte[]>();
            if (uRows != 0 && (uRows & 0x1F) == 0)
                blocks.Add(Item(uRows));
            else if (uRows != 0 && m_Subnodes.ContainsKey(uRows))
                blocks = m_objFile.ReadDataTree(m_Subnodes[uRows].DataBid);
            List<TcRow> rows = new List<TcRow>();
            foreach (byte[] block in blocks)
            {
                for (int r = 0; r + iRowSize <= block.Length && rows.Count < iRowCount; r += iRowSize)
                {
                    TcRow row = new TcRow { Id = BitConverter.ToUInt32(block, r) };
                    for (int c = 0; c < info[1]; c++)
                    {
                        int d = 22 + c * 8, iBit = info[d + 7];
                        if ((block[r + iCeb + iBit / 8] & (0x80 >> (iBit % 8))) == 0)
                            continue;
                        ushort uType = BitConverter.ToUInt16(info, d);
                        byte[] cell = new byte[info[d + 6]];
                        Buffer.BlockCopy(block, r + BitConverter.ToUInt16(info, d + 4), cell, 0, cell.Length);
                        bool bInline = uType <= 0x0007 || uType == 0x000A || uType == 0x000B || uType == 0x0014 || uType == 0x0040;
                        row[BitConverter.ToUInt16(info, d + 2)] = bInline ? new Prop(uType, cell, 0, this) : new Prop(uType, null, BitConverter.ToUInt32(cell, 0), this);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }
    }
}
