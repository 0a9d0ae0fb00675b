#region Using directives.

using System;
using System.Data;
using System.Runtime.CompilerServices;

#endregion

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// Represents an e-mail message, or any item that is not a contact. It reads the same column
    /// names as ContactItem for the same properties.
    /// </summary>
    [Serializable]
    public class EmailItem : GenericMessageItem
    {
        #region " Declarations Section "

        private String m_BCC;

        private String m_Body;

        private byte[] m_ByteArrHtmlBody;

        private String m_CC;

        private String m_HTMLBody;

        private int m_InternetCodepage;

        private DateTime m_ReceivedTime;

        private String m_RTFBody;

        private String m_SenderEmailAddress;

        private String m_SenderName;

        private DateTime m_SentOn;

        private String m_Subject;

        private String m_To;

        #endregion

        #region " Properties Section "

        public String BCC { get { return this.m_BCC; } }

        public String Body { get { return this.m_Body; } }

        /// <summary>
        /// The HTML body as the file holds it, before any character set is applied.
        /// </summary>
        public byte[] ByteArrHtmlBody { get { return this.m_ByteArrHtmlBody; } }

        public String CC { get { return this.m_CC; } }

        public String HTMLBody { get { return this.m_HTMLBody; } }

        /// <summary>
        /// The internet code page, or -1 when the row has none.
        /// </summary>
        public int InternetCodepage { get { return this.m_InternetCodepage; } }

        public String MessageClass { get { return this.m_IPMClass; } }

        public DateTime ReceivedTime { get { return this.m_ReceivedTime; } }

        public String RTFBody { get { return this.m_RTFBody; } }

        public String SenderEmailAddress { get { return this.m_SenderEmailAddress; } }

        public String SenderName { get { return this.m_SenderName; } }

        public DateTime SentOn { get { return this.m_SentOn; } }

        public String Subject { get { return this.m_Subject; } }

        public String To { get { return this.m_To; } }

        #endregion

        #region " Methods Section "
        /// <summary>
        /// Initializes a new instance of the <see cref="EmailItem"/>.
        /// </summary>
        /// <param name="p_msgID">The message's node id.</param>
        /// <param name="p_objDataRow">The message's row.</param>
        /// <param name="p_Attachments">The message's attachment table.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal EmailItem(Int64 p_msgID, DataRow p_objDataRow, DataTable p_Attachments)
        {
            // Times that the row lacks default to today, as for contacts.
            this.m_InternetCodepage = -1;
            this.m_IPMClass = "IPM.Note";
            this.m_ReceivedTime = DateTime.Today;
            this.m_SentOn = DateTime.Today;
            this.m_msgID = p_msgID;
            m_msgDataRowObj = p_objDataRow;
            m_msgAttachments = p_Attachments;
            m_IsDeleted = PSTReaderManager.m_bRecoverDeletedItems && checkIsDeleted(p_msgID);

            this.readEmailProperties(this.m_msgDataRowObj);
            this.readAttachments(this.m_msgAttachments);
        }

        /// <summary>
        /// Reads message properties. Each column is read in its own try block, so a value that
        /// fails to cast or parse leaves its default and the rest of the row is still read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void readEmailProperties(DataRow p_objDataRow)
        {
            if (p_objDataRow == null) return;
            foreach (DataColumn col in p_objDataRow.Table.Columns)
            {
                try
                {
                    if ((p_objDataRow[col] == System.DBNull.Value) || (p_objDataRow[col].ToString() == string.Empty))
                        continue;
                    switch (col.ColumnName)
                    {
                        case "BCC Addresses":
                            m_BCC = p_objDataRow[col].ToString();
                            break;
                        case "CC Addresses":
                            m_CC = p_objDataRow[col].ToString();
                            break;
                        case "Sent To Address":
                            m_To = p_objDataRow[col].ToString();
                            break;
                        case "Plain Text Email Body":
                            m_Body = p_objDataRow[col].ToString();
                            break;
                        case "HTML Email Body":
                            // Each byte becomes the character with the same code, as for contacts;
                            // the bytes themselves are kept for the EML export.
                            m_ByteArrHtmlBody = (byte[])p_objDataRow[col];
                            m_HTMLBody = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(m_ByteArrHtmlBody);
                            break;
                        case "RTF Compressed Body":
                            string strRtfBody;
                            LzfuDecoderVersion2((byte[])p_objDataRow[col], out strRtfBody);
                            m_RTFBody = strRtfBody;
                            break;
                        case "Internet Code Page":
                            m_InternetCodepage = int.Parse(p_objDataRow[col].ToString());
                            break;
                        case "IPM Class":
                            m_IPMClass = p_objDataRow[col].ToString();
                            break;
                        case "Second Sender Address":
                            m_SenderEmailAddress = p_objDataRow[col].ToString();
                            break;
                        case "Second Sender Structure Name":
                            m_SenderName = p_objDataRow[col].ToString();
                            break;
                        case "Email Subject":
                            m_Subject = p_objDataRow[col].ToString();
                            break;
                        case "Submit date":
                            m_SentOn = Convert.ToDateTime(p_objDataRow[col]);
                            break;
                        case "Date":
                            m_ReceivedTime = Convert.ToDateTime(p_objDataRow[col]);
                            break;
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
        #endregion
    }
}
