using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace PrinoVex.Recovery.Email
{
    /// <summary>
    /// Bits of the message flags (PR_MESSAGE_FLAGS) that the items read.
    /// </summary>
    public enum flagValues
    {
        mfRead = 1,
        /// <summary>The message is still being composed, so it has not been sent.</summary>
        mfUnsent = 8
    }

    /// <summary>
    /// A user-defined property of a contact: its name and its value as text. A struct, so each
    /// entry added to a list is its own copy.
    /// </summary>
    [Serializable]
    public struct UDefProp
    {
        public string name;
        public string value;
    }

    /// <summary>
    /// Base of the recovered items: keeps the message's id, row and attachment table, and reads
    /// the attachments and the compressed RTF body that every kind of item shares.
    /// </summary>
    [Serializable]
    public class GenericMessageItem
    {
        #region " Declarations Section "
        protected Int64 m_msgID;
        protected DataRow m_msgDataRowObj;
        protected DataTable m_msgAttachments;
        protected bool m_IsDeleted;
        protected string m_IPMClass;
        private List<Attachment> m_Attachments = new List<Attachment>();

        /// <summary>The dictionary's starting text, as [MS-OXRTFCP] sets it out.</summary>
        private const string LZFU_PREBUF = "{\\rtf1\\ansi\\mac\\deff0\\deftab720{\\fonttbl;}{\\f0\\fnil \\froman \\fswiss \\fmodern \\fscript \\fdecor MS Sans SerifSymbolArialTimes New RomanCourier{\\colortbl\\red0\\green0\\blue0\r\n\\par \\pard\\plain\\f0\\fs20\\b\\i\\u\\tab\\tx";
        private const int LZFU_COMPRESSED = 0x75465A4C;
        private const int LZFU_UNCOMPRESSED = 0x414C454D;
        #endregion

        #region " Properties Section "
        /// <summary>
        /// True only for a message that deleted-item recovery found outside its folder's contents table.
        /// </summary>
        public bool IsDeleted
        {
            get { return m_IsDeleted; }
        }

        /// <summary>
        /// The item's attachments, one for each row of its attachment table.
        /// </summary>
        public List<Attachment> Attachments
        {
            get { return m_Attachments; }
        }
        #endregion

        #region " Methods Section "
        /// <summary>
        /// Tells whether the reader found the message with this node id only outside its folder's
        /// contents table, that is as a deleted item.
        /// </summary>
        protected bool checkIsDeleted(Int64 p_msgID)
        {
            return PSTReaderManager.m_DeletedMessageIds.Contains(p_msgID);
        }

        /// <summary>
        /// Fills Attachments with one Attachment for each row of the attachment table.
        /// </summary>
        protected void readAttachments(DataTable p_objAttachments)
        {
            m_Attachments.Clear();
            if (p_objAttachments == null)
                return;
            foreach (DataRow row in p_objAttachments.Rows)
            {
                m_Attachments.Add(new Attachment(row));
            }
        }

        /// <summary>
        /// Decompresses a compressed RTF body ([MS-OXRTFCP]): the "LZFu" form, whose CRC must match,
        /// and the uncompressed "MELA" form. Returns false, with an empty text, for anything else.
        /// </summary>
        internal static bool LzfuDecoderVersion2(byte[] p_arrCompressed, out string p_strRtf)
        {
            p_strRtf = string.Empty;
            if (p_arrCompressed == null || p_arrCompressed.Length < 16)
                return false;
            int iCompSize = BitConverter.ToInt32(p_arrCompressed, 0);
            int iRawSize = BitConverter.ToInt32(p_arrCompressed, 4);
            int iCompType = BitConverter.ToInt32(p_arrCompressed, 8);
            uint uCrc = BitConverter.ToUInt32(p_arrCompressed, 12);
            // COMPSIZE counts the bytes after its own field, so the data ends at COMPSIZE + 4.
            int iEnd = Math.Min(p_arrCompressed.Length, iCompSize + 4);
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            if (iCompType == LZFU_UNCOMPRESSED)
            {
                p_strRtf = latin1.GetString(p_arrCompressed, 16, Math.Min(iRawSize, p_arrCompressed.Length - 16));
                return true;
            }
            if (iCompType != LZFU_COMPRESSED || Crc32(p_arrCompressed, 16, iEnd) != uCrc)
                return false;

            byte[] dictionary = new byte[4096];
            latin1.GetBytes(LZFU_PREBUF, 0, LZFU_PREBUF.Length, dictionary, 0);
            int iWrite = LZFU_PREBUF.Length;
            MemoryStream output = new MemoryStream(iRawSize);
            int iPos = 16;
            while (iPos < iEnd)
            {
                // Each control byte tells, lowest bit first, whether the next eight tokens are
                // literal bytes (0) or dictionary references (1).
                int iControl = p_arrCompressed[iPos++];
                for (int bit = 0; bit < 8 && iPos < iEnd; bit++)
                {
                    if ((iControl & (1 << bit)) == 0)
                    {
                        byte literal = p_arrCompressed[iPos++];
                        output.WriteByte(literal);
                        dictionary[iWrite] = literal;
                        iWrite = (iWrite + 1) % 4096;
                        continue;
                    }
                    if (iPos + 1 >= iEnd)
                        break;
                    // A reference is 12 bits of offset and 4 bits of length less two, big-endian.
                    int iRef = (p_arrCompressed[iPos] << 8) | p_arrCompressed[iPos + 1];
                    iPos += 2;
                    int iOffset = iRef >> 4;
                    int iLength = (iRef & 0x0F) + 2;
                    // A reference to the current write position marks the end of the data.
                    if (iOffset == iWrite)
                    {
                        p_strRtf = latin1.GetString(output.ToArray());
                        return true;
                    }
                    for (int i = 0; i < iLength; i++)
                    {
                        byte value = dictionary[(iOffset + i) % 4096];
                        output.WriteByte(value);
                        dictionary[iWrite] = value;
                        iWrite = (iWrite + 1) % 4096;
                    }
                }
            }
            p_strRtf = latin1.GetString(output.ToArray());
            return true;
        }

        /// <summary>
        /// The CRC-32 of [MS-OXRTFCP] over bytes p_iStart to p_iEnd: the usual table, with a
        /// starting value of 0 and no final inversion.
        /// </summary>
        private static uint Crc32(byte[] p_arrData, int p_iStart, int p_iEnd)
        {
            uint uCrc = 0;
            for (int i = p_iStart; i < p_iEnd; i++)
            {
                uCrc ^= p_arrData[i];
                for (int k = 0; k < 8; k++)
                {
                    uCrc = (uCrc & 1) != 0 ? (uCrc >> 1) ^ 0xEDB88320 : uCrc >> 1;
                }
            }
            return uCrc;
        }
        #endregion
    }
}
