using System;
using System.Collections.Generic;
using System.Data;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// A folder of the file: its display name, subfolders and message rows, and the items built
    /// from those rows when they are first asked for.
    /// </summary>
    public class Folder
    {
        private readonly PSTReaderManager m_objReader;
        private readonly List<Folder> m_SubFolders = new List<Folder>();
        private readonly DataTable m_Messages;
        private List<GenericMessageItem> m_Items;
        internal string m_strName;
        /// <summary>The message NID of each row, in row order.</summary>
        internal readonly List<Int64> m_MessageIds = new List<Int64>();

        internal Folder(PSTReaderManager p_objReader, string p_strName, DataTable p_objMessages)
        {
            m_objReader = p_objReader;
            m_strName = p_strName;
            m_Messages = p_objMessages;
        }

        /// <summary>The folder's display name.</summary>
        public string Name
        {
            get { return m_strName; }
        }

        /// <summary>The folders below this one.</summary>
        public List<Folder> SubFolders
        {
            get { return m_SubFolders; }
        }

        /// <summary>One row a message, one column a mapped property (DBNull where absent).</summary>
        public DataTable Messages
        {
            get { return m_Messages; }
        }

        /// <summary>The number of messages (rows).</summary>
        public int ItemCount
        {
            get { return m_Messages.Rows.Count; }
        }

        /// <summary>
        /// The items, built on first use: item i for row i, a ContactItem for an IPM.Contact
        /// class and an EmailItem otherwise, with the message NID as id.
        /// </summary>
        public List<GenericMessageItem> Items
        {
            get
            {
                lock (m_Messages)
                {
                    if (m_Items == null)
                        m_Items = BuildItems();
                    return m_Items;
                }
            }
        }

        private List<GenericMessageItem> BuildItems()
        {
            List<GenericMessageItem> items = new List<GenericMessageItem>(m_MessageIds.Count);
            for (int i = 0; i < m_MessageIds.Count; i++)
            {
                DataRow row = m_Messages.Rows[i];
                try
                {
                    DataTable attachments = m_objReader.ReadAttachments(m_MessageIds[i]);
                    if (Convert.ToString(row["IPM Class"]).StartsWith("IPM.Contact", StringComparison.OrdinalIgnoreCase))
                        items.Add(new ContactItem(m_MessageIds[i], row, attachments));
                    else
                        items.Add(new EmailItem(m_MessageIds[i], row, attachments));
                }
                catch (Exception ex)
                {
                    PSTReaderManager.LogError("Folder.Items", ex);
                    items.Add(new EmailItem(m_MessageIds[i], row, null));
                }
            }
            return items;
        }
    }
}
