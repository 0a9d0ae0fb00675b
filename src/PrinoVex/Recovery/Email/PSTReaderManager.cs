using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// The program's OST/PST reader, the messaging layer of [MS-PST] 2.4: opens a file, reads the
    /// folder tree from the root folder with each folder's message rows (DESIGN.md row contract)
    /// and, on request, a message's attachment table.
    /// </summary>
    public class PSTReaderManager
    {
        private static readonly log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("PSTReader");
        private const uint NID_MESSAGE_STORE = 0x21, NID_NAME_TO_ID_MAP = 0x61, NID_ROOT_FOLDER = 0x122;
        private const uint NID_ATTACHMENT_TABLE = 0x671, NID_RECIPIENT_TABLE = 0x692;
        private static readonly Guid PS_PUBLIC_STRINGS = new Guid("00020329-0000-0000-C000-000000000046");

        /// <summary>Attachment-table columns read straight from an attachment's properties.</summary>
        private static readonly Dictionary<ushort, string> m_AttachColumns = new Dictionary<ushort, string>
        {
            { 0x3705, "Attach Method" }, { 0x3704, "Attach Filename" }, { 0x3707, "Attach Long Filename" },
            { 0x370E, "Attach Mime Tag" }, { 0x3001, "Display Name" }, { 0x3701, "Attach Data" }
        };

        /// <summary>Set by the window before a scan: also read messages that their folder's contents table does not list.</summary>
        public static bool m_bRecoverDeletedItems;
        /// <summary>NIDs of the messages the last scan read only from outside their folder's contents table.</summary>
        internal static HashSet<Int64> m_DeletedMessageIds = new HashSet<Int64>();

        private static Encoding m_objAnsi;
        private readonly PSTFile m_objFile;
        private readonly string m_strFilePath;
        /// <summary>Column names by property id; named properties through this file's name-to-id map.</summary>
        private readonly Dictionary<ushort, string> m_Columns = new Dictionary<ushort, string>(PropertyMap.Tags);

        /// <summary>
        /// Opens the file and checks its header; throws for a file it refuses (not a PFF file,
        /// ANSI or unknown version, cyclic encoding, truncated).
        /// </summary>
        public PSTReaderManager(string p_strFilePath)
        {
            m_strFilePath = p_strFilePath;
            try
            {
                m_objFile = new PSTFile(p_strFilePath);
            }
            catch (Exception ex)
            {
                LogError("PSTReaderManager()", ex);
                throw;
            }
            ReadNameMap();
        }

        /// <summary>Closes the file.</summary>
        public void Close()
        {
            m_objFile.Dispose();
        }

        /// <summary>
        /// The scan: the root folder (NID 0x122) with all its subfolders and their message rows.
        /// With m_bRecoverDeletedItems, message nodes whose parent is a folder that does not list
        /// them are appended to that folder and their NIDs kept in m_DeletedMessageIds.
        /// </summary>
        public Folder ReadRootFolder()
        {
            m_DeletedMessageIds.Clear();
            Dictionary<uint, List<uint>> byParent = null;
            if (m_bRecoverDeletedItems)
            {
                byParent = new Dictionary<uint, List<uint>>();
                foreach (KeyValuePair<uint, NodeEntry> node in m_objFile.m_Nodes)
                {
                    if ((node.Key & 0x1F) != 0x04)
                        continue;
                    if (!byParent.ContainsKey(node.Value.Parent))
                        byParent[node.Value.Parent] = new List<uint>();
                    byParent[node.Value.Parent].Add(node.Key);
                }
            }
            try
            {
                Folder root = ReadFolder(NID_ROOT_FOLDER, new HashSet<uint> { NID_ROOT_FOLDER }, byParent);
                // An unnamed root takes the message store's name, else the file's name.
                if (root.Name.Length == 0)
                    root.m_strName = Text(Open(NID_MESSAGE_STORE).ReadPC(), 0x3001);
                if (root.Name.Length == 0)
                    root.m_strName = Path.GetFileNameWithoutExtension(m_strFilePath);
                return root;
            }
            catch (Exception ex)
            {
                LogError("ReadRootFolder()", ex);
                throw;
            }
        }

        /// <summary>
        /// The attachment table of a message (one row an attachment), empty when it has none or
        /// cannot be read.
        /// </summary>
        internal DataTable ReadAttachments(Int64 p_msgID)
        {
            try
            {
                return ReadAttachmentTable(Open((uint)p_msgID));
            }
            catch (Exception ex)
            {
                LogError("ReadAttachments()", ex);
                return NewAttachmentTable();
            }
        }

        /// <summary>Logs a failure in the style of the other parts.</summary>
        internal static void LogError(string p_strMethod, Exception p_objException)
        {
            m_objLogFile.Error("PSTReaderManager  -> " + p_strMethod + "  :: " + p_objException.Message);
            m_objLogFile.Error("Stack Trace :: " + p_objException.StackTrace);
        }

        /// <summary>The heap-on-node of a node of the node B-tree.</summary>
        private HeapNode Open(uint p_uNid)
        {
            NodeEntry node;
            if (!m_objFile.m_Nodes.TryGetValue(p_uNid, out node))
                throw new KeyNotFoundException("Missing node " + p_uNid);
            return new HeapNode(m_objFile, node);
        }

        /// <summary>
        /// Reads the name-to-id map (NID 0x61, [MS-PST] 2.4.7) and adds the columns of the named
        /// properties that the map knows, under the property ids this file gives them.
        /// </summary>
        private void ReadNameMap()
        {
            try
            {
                Dictionary<ushort, Prop> props = Open(NID_NAME_TO_ID_MAP).ReadPC();
                byte[] guids = props[0x0002].Data, entries = props[0x0003].Data, names = props[0x0004].Data;
                for (int o = 0; o + 8 <= entries.Length; o += 8)
                {
                    uint uId = BitConverter.ToUInt32(entries, o);
                    int iSet = BitConverter.ToUInt16(entries, o + 4) >> 1;
                    Guid set = iSet == 2 ? PS_PUBLIC_STRINGS : Guid.Empty;
                    if (iSet >= 3 && (iSet - 2) * 16 <= guids.Length)
                    {
                        byte[] guid = new byte[16];
                        Buffer.BlockCopy(guids, (iSet - 3) * 16, guid, 0, 16);
                        set = new Guid(guid);
                    }
                    string strName = (entries[o + 4] & 1) == 0 ? null : Encoding.Unicode.GetString(names, (int)uId + 4, BitConverter.ToInt32(names, (int)uId));
                    string strColumn = PropertyMap.ForName(set, uId, strName);
                    if (strColumn != null)
                        m_Columns[(ushort)(0x8000 + BitConverter.ToUInt16(entries, o + 6))] = strColumn;
                }
            }
            catch (Exception ex)
            {
                LogError("ReadNameMap()", ex);
            }
        }

        /// <summary>Reads a folder, its messages and, through its hierarchy table, its subfolders.</summary>
        private Folder ReadFolder(uint p_uNid, HashSet<uint> p_Visited, Dictionary<uint, List<uint>> p_ByParent)
        {
            Folder folder = new Folder(this, Text(Open(p_uNid).ReadPC(), 0x3001), NewMessageTable());
            HashSet<uint> listed = new HashSet<uint>();
            foreach (TcRow row in ReadTable((p_uNid & ~0x1Fu) | 0x0E))
            {
                if (listed.Add(row.Id))
                    AddMessage(folder, row.Id, false);
            }
            List<uint> nodes;
            if (p_ByParent != null && p_ByParent.TryGetValue(p_uNid, out nodes))
            {
                foreach (uint uNid in nodes)
                {
                    if (!listed.Contains(uNid))
                        AddMessage(folder, uNid, true);
                }
            }
            foreach (TcRow row in ReadTable((p_uNid & ~0x1Fu) | 0x0D))
            {
                if (!p_Visited.Add(row.Id))
                    continue;
                try
                {
                    folder.SubFolders.Add(ReadFolder(row.Id, p_Visited, p_ByParent));
                }
                catch (Exception ex)
                {
                    LogError("ReadFolder()", ex);
                }
            }
            return folder;
        }

        /// <summary>The rows of a table-context node; empty when it is missing or unreadable.</summary>
        private List<TcRow> ReadTable(uint p_uNid)
        {
            try
            {
                if (m_objFile.m_Nodes.ContainsKey(p_uNid))
                    return Open(p_uNid).ReadTC();
            }
            catch (Exception ex)
            {
                LogError("ReadTable()", ex);
            }
            return new List<TcRow>();
        }

        /// <summary>Reads one message into a row of the folder; a message that fails is logged and left out.</summary>
        private void AddMessage(Folder p_objFolder, uint p_uNid, bool p_bDeleted)
        {
            try
            {
                p_objFolder.Messages.Rows.Add(ReadMessage(Open(p_uNid), p_objFolder.Messages));
                p_objFolder.m_MessageIds.Add(p_uNid);
                if (p_bDeleted)
                    m_DeletedMessageIds.Add(p_uNid);
            }
            catch (Exception ex)
            {
                LogError("AddMessage(" + p_uNid + ")", ex);
            }
        }

        /// <summary>
        /// A new row of p_objTable (not yet added) from a message's property context and
        /// recipient table: mapped columns, HTML body as bytes, SMTP sender addresses.
        /// </summary>
        private DataRow ReadMessage(HeapNode p_objMessage, DataTable p_objTable)
        {
            Dictionary<ushort, Prop> props = p_objMessage.ReadPC();
            DataRow row = p_objTable.NewRow();
            foreach (KeyValuePair<ushort, Prop> prop in props)
            {
                string strColumn;
                object value;
                if (m_Columns.TryGetValue(prop.Key, out strColumn) && (value = ToValue(prop.Value)) != null)
                    row[strColumn] = value;
            }
            // A stored subject may start with 0x01 and a prefix length character, which are not text.
            string strSubject = row["Email Subject"] as string;
            if (strSubject != null && strSubject.Length >= 2 && strSubject[0] == '\u0001')
                row["Email Subject"] = strSubject.Substring(2);
            string strHtml = row["HTML Email Body"] as string;
            if (strHtml != null)
                row["HTML Email Body"] = CodePage(row["Internet Code Page"]).GetBytes(strHtml);
            TakeSmtp(row, props, 0x5D01, 0x0C19, "Second Sender Address", "Second Sender Access Method");
            TakeSmtp(row, props, 0x5D02, 0x0041, "Sender Address", "Sender Access Method");
            if (p_objMessage.m_Subnodes.ContainsKey(NID_RECIPIENT_TABLE))
            {
                try
                {
                    ReadRecipients(row, p_objMessage.Subnode(NID_RECIPIENT_TABLE).ReadTC());
                }
                catch (Exception ex)
                {
                    LogError("ReadRecipients()", ex);
                }
            }
            return row;
        }

        /// <summary>
        /// Sets the To, CC and BCC columns to the recipients of each type (PR_RECIPIENT_TYPE 1, 2,
        /// 3) as "Name &lt;address&gt;" joined with "; ", the SMTP address where there is one.
        /// </summary>
        private static void ReadRecipients(DataRow p_objRow, List<TcRow> p_Recipients)
        {
            string[] arrColumns = { "Sent To Address", "CC Addresses", "BCC Addresses" };
            List<string>[] lists = { new List<string>(), new List<string>(), new List<string>() };
            foreach (TcRow recipient in p_Recipients)
            {
                int iType = recipient.ContainsKey(0x0C15) ? BitConverter.ToInt32(recipient[0x0C15].Data, 0) & 0x0F : 1;
                string strName = Text(recipient, 0x3001), strAddress = Text(recipient, 0x39FE);
                if (strAddress.Length == 0)
                    strAddress = Text(recipient, 0x3003);
                if (iType >= 1 && iType <= 3 && (strName.Length > 0 || strAddress.Length > 0))
                    lists[iType - 1].Add(strAddress.Length == 0 ? strName : strName.Length == 0 ? strAddress : strName + " <" + strAddress + ">");
            }
            for (int i = 0; i < 3; i++)
                p_objRow[arrColumns[i]] = lists[i].Count > 0 ? (object)string.Join("; ", lists[i]) : DBNull.Value;
        }

        /// <summary>
        /// Puts the sender's SMTP address in place of an address of another type (e.g. EX): the
        /// property p_uSmtp, else the creator's or last modifier's SMTP address where that
        /// person has the same entry id (p_uEntryId) as the sender.
        /// </summary>
        private static void TakeSmtp(DataRow p_objRow, Dictionary<ushort, Prop> p_Props, ushort p_uSmtp, ushort p_uEntryId, string p_strAddress, string p_strType)
        {
            string strSmtp = Text(p_Props, p_uSmtp);
            if (strSmtp.Length == 0 && SameValue(p_Props, p_uEntryId, 0x3FF9))
                strSmtp = Text(p_Props, 0x5D0A);
            if (strSmtp.Length == 0 && SameValue(p_Props, p_uEntryId, 0x3FFB))
                strSmtp = Text(p_Props, 0x5D0B);
            if (strSmtp.Length == 0 || Convert.ToString(p_objRow[p_strType]) == "SMTP")
                return;
            p_objRow[p_strAddress] = strSmtp;
            p_objRow[p_strType] = "SMTP";
        }

        /// <summary>True when both properties exist and hold the same bytes.</summary>
        private static bool SameValue(Dictionary<ushort, Prop> p_Props, ushort p_uFirst, ushort p_uSecond)
        {
            return p_Props.ContainsKey(p_uFirst) && p_Props.ContainsKey(p_uSecond) && p_Props[p_uFirst].Data.SequenceEqual(p_Props[p_uSecond].Data);
        }

        /// <summary>
        /// A message's attachment table: the attachment columns and, for an embedded message
        /// (Attach Method 5, PtypObject data), its own row and attachment table.
        /// </summary>
        private DataTable ReadAttachmentTable(HeapNode p_objMessage)
        {
            DataTable table = NewAttachmentTable();
            if (!p_objMessage.m_Subnodes.ContainsKey(NID_ATTACHMENT_TABLE))
                return table;
            foreach (TcRow attachmentRow in p_objMessage.Subnode(NID_ATTACHMENT_TABLE).ReadTC())
            {
                try
                {
                    HeapNode attachment = p_objMessage.Subnode(attachmentRow.Id);
                    Dictionary<ushort, Prop> props = attachment.ReadPC();
                    DataRow row = table.NewRow();
                    foreach (KeyValuePair<ushort, string> column in m_AttachColumns)
                    {
                        Prop prop;
                        object value;
                        if (props.TryGetValue(column.Key, out prop) && (value = ToValue(prop)) != null)
                            row[column.Value] = value;
                    }
                    Prop data;
                    if (props.TryGetValue(0x3701, out data) && data.Type == 0x000D)
                    {
                        // The object's subnode: the HNID itself, or the NID at the start of its heap item.
                        uint uNid = (data.Hnid & 0x1F) != 0 ? data.Hnid : BitConverter.ToUInt32(attachment.Item(data.Hnid), 0);
                        if (Convert.ToString(row["Attach Method"]) == "5")
                        {
                            HeapNode embedded = attachment.Subnode(uNid);
                            DataTable messages = NewMessageTable();
                            messages.Rows.Add(ReadMessage(embedded, messages));
                            row["Embedded Message"] = messages.Rows[0];
                            row["Embedded Attachments"] = ReadAttachmentTable(embedded);
                        }
                        else
                        {
                            row["Attach Data"] = attachment.Value(uNid);
                        }
                    }
                    table.Rows.Add(row);
                }
                catch (Exception ex)
                {
                    LogError("ReadAttachmentTable()", ex);
                }
            }
            return table;
        }

        /// <summary>An empty message table: one object column per mapped property.</summary>
        private static DataTable NewMessageTable()
        {
            DataTable table = new DataTable("Messages");
            foreach (string strColumn in PropertyMap.Columns)
                table.Columns.Add(strColumn, typeof(object));
            return table;
        }

        /// <summary>An empty attachment table with the DESIGN.md columns.</summary>
        private static DataTable NewAttachmentTable()
        {
            DataTable table = new DataTable("Attachments");
            foreach (string strColumn in m_AttachColumns.Values)
                table.Columns.Add(strColumn, typeof(object));
            table.Columns.Add("Embedded Message", typeof(object));
            table.Columns.Add("Embedded Attachments", typeof(object));
            return table;
        }

        /// <summary>A property's text value, or "" when it is missing or not text.</summary>
        private static string Text(Dictionary<ushort, Prop> p_Props, ushort p_uId)
        {
            Prop prop;
            return p_Props.TryGetValue(p_uId, out prop) ? ToValue(prop) as string ?? string.Empty : string.Empty;
        }

        /// <summary>
        /// A property's row value: text as string, integers as decimal text, booleans "1"/"0",
        /// times as local DateTime, binaries as byte[]; null for other types or bad data.
        /// </summary>
        private static object ToValue(Prop p_objProp)
        {
            try
            {
                byte[] data = p_objProp.Data;
                switch (p_objProp.Type)
                {
                    case 0x0002: return BitConverter.ToInt16(data, 0).ToString();
                    case 0x0003: return BitConverter.ToInt32(data, 0).ToString();
                    case 0x0014: return BitConverter.ToInt64(data, 0).ToString();
                    case 0x000B: return data[0] != 0 ? "1" : "0";
                    case 0x0040: return DateTime.FromFileTimeUtc(BitConverter.ToInt64(data, 0)).ToLocalTime();
                    case 0x001E: return Ansi.GetString(data).TrimEnd('\0');
                    case 0x001F: return Encoding.Unicode.GetString(data).TrimEnd('\0');
                    case 0x0102: return data;
                    case 0x101E:
                    case 0x101F:
                        // Multiple strings: a count, the offsets, then the strings.
                        List<string> values = new List<string>();
                        int iCount = BitConverter.ToInt32(data, 0);
                        for (int i = 0; i < iCount; i++)
                        {
                            int iStart = BitConverter.ToInt32(data, 4 + i * 4), iEnd = i + 1 < iCount ? BitConverter.ToInt32(data, 8 + i * 4) : data.Length;
                            values.Add((p_objProp.Type == 0x101F ? Encoding.Unicode : Ansi).GetString(data, iStart, iEnd - iStart).TrimEnd('\0'));
                        }
                        return string.Join("; ", values);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>The code page for 8-bit strings (Windows-1252, or Latin-1 where it is missing).</summary>
        private static Encoding Ansi
        {
            get
            {
                if (m_objAnsi == null)
                {
                    try
                    {
                        m_objAnsi = Encoding.GetEncoding(1252);
                    }
                    catch (Exception)
                    {
                        m_objAnsi = Encoding.GetEncoding(28591);
                    }
                }
                return m_objAnsi;
            }
        }

        /// <summary>The encoding of an Internet Code Page value, UTF-8 where there is none.</summary>
        private static Encoding CodePage(object p_objCodePage)
        {
            try
            {
                return Encoding.GetEncoding(int.Parse(p_objCodePage.ToString()));
            }
            catch (Exception)
            {
                return Encoding.UTF8;
            }
        }
    }
}
