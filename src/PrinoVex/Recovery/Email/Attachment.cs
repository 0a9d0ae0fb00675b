using System;
using System.Data;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// One attachment of a recovered item, read from a row of the item's attachment table: a file
    /// with its data, or an embedded message.
    /// </summary>
    [Serializable]
    public class Attachment
    {
        /// <summary>Attach Method value of an embedded message (afEmbeddedMessage).</summary>
        private const string EMBEDDED_MESSAGE_METHOD = "5";

        private string m_FileName;
        private byte[] m_AsArray;
        private bool m_IsEmbedded;
        private EmailItem m_EmbeddedMessage;

        /// <summary>
        /// Reads the attachment row. The long file name comes first, then the short one, then the
        /// display name; an embedded message takes its display name.
        /// </summary>
        internal Attachment(DataRow p_objDataRow)
        {
            m_IsEmbedded = Text(p_objDataRow, "Attach Method") == EMBEDDED_MESSAGE_METHOD;
            m_FileName = m_IsEmbedded ? Text(p_objDataRow, "Display Name") : Text(p_objDataRow, "Attach Long Filename") ?? Text(p_objDataRow, "Attach Filename") ?? Text(p_objDataRow, "Display Name");
            if (m_FileName == null)
                m_FileName = string.Empty;
            if (m_IsEmbedded)
            {
                m_EmbeddedMessage = new EmailItem(0, Value(p_objDataRow, "Embedded Message") as DataRow, Value(p_objDataRow, "Embedded Attachments") as DataTable);
            }
            else
            {
                m_AsArray = Value(p_objDataRow, "Attach Data") as byte[];
            }
        }

        /// <summary>The attachment's file name; never null.</summary>
        public string FileName
        {
            get { return m_FileName; }
        }

        /// <summary>The attachment's data, or null for an embedded message or a missing one.</summary>
        public byte[] AsArray
        {
            get { return m_AsArray; }
        }

        /// <summary>True when the attachment is an embedded message.</summary>
        public bool IsEmbedded
        {
            get { return m_IsEmbedded; }
        }

        /// <summary>The embedded message, built from its own row and attachment table.</summary>
        public EmailItem EmbeddedMessage
        {
            get { return m_EmbeddedMessage; }
        }

        /// <summary>
        /// The column's value, or null where the table lacks the column or the row holds DBNull.
        /// </summary>
        private static object Value(DataRow p_objDataRow, string p_strColumn)
        {
            if (!p_objDataRow.Table.Columns.Contains(p_strColumn) || p_objDataRow[p_strColumn] == DBNull.Value)
                return null;
            return p_objDataRow[p_strColumn];
        }

        /// <summary>
        /// The column's value as text, or null where it is missing or empty.
        /// </summary>
        private static string Text(DataRow p_objDataRow, string p_strColumn)
        {
            string strValue = Convert.ToString(Value(p_objDataRow, p_strColumn));
            return string.IsNullOrEmpty(strValue) ? null : strValue;
        }
    }
}
