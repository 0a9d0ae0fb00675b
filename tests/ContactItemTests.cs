/*
 * Checks how ContactItem reads a one-row DataTable of named properties, how its IsDeleted depends
 * on PSTReaderManager's static deleted-id set and recovery switch, and how LzfuDecoderVersion2
 * turns compressed RTF bytes into text. The export tests reuse Row and SpecExampleRtf. Parallel
 * runs are off for the assembly because tests set those static fields.
 */
using System;
using System.Data;
using PrinoVex.Recovery.Email;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrinoVex.Recovery.OST.Tests
{
    /// <summary>
    /// ContactItem's rules on a message row, and the compressed RTF decoder the items share.
    /// </summary>
    public class ContactItemTests
    {
        /// <summary>The compressed example of [MS-OXRTFCP].</summary>
        internal static readonly byte[] SpecExampleRtf =
        {
            0x2d, 0x00, 0x00, 0x00, 0x2b, 0x00, 0x00, 0x00, 0x4c, 0x5a, 0x46, 0x75, 0xf1, 0xc5, 0xc7, 0xa7,
            0x03, 0x00, 0x0a, 0x00, 0x72, 0x63, 0x70, 0x67, 0x31, 0x32, 0x35, 0x42, 0x32, 0x0a, 0xf3, 0x20,
            0x68, 0x65, 0x6c, 0x09, 0x00, 0x20, 0x62, 0x77, 0x05, 0xb0, 0x6c, 0x64, 0x7d, 0x0a, 0x80, 0x0f, 0xa0
        };

        /// <summary>
        /// Arguments alternate name and value. Each column is typed by its value's runtime type, so
        /// the count must be even and no value may be null, since GetType is called on every value.
        /// The row is added to its table before being returned.
        /// </summary>
        internal static DataRow Row(params object[] p_namesAndValues)
        {
            DataTable table = new DataTable();
            for (int i = 0; i < p_namesAndValues.Length; i += 2)
                table.Columns.Add((string)p_namesAndValues[i], p_namesAndValues[i + 1].GetType());
            DataRow row = table.NewRow();
            for (int i = 0; i < p_namesAndValues.Length; i += 2)
                row[i / 2] = p_namesAndValues[i + 1];
            table.Rows.Add(row);
            return row;
        }

        [Fact]
        public void ReadsARowByItsRules()
        {
            // Flags "9" comes back as 9 and reads as read and not sent. The hex ContactItemData is
            // taken as little-endian 32-bit values, 01000000 as 1 and 02000000 as 2, joined as "1,
            // 2". A callto: name splits into host and alias.
            ContactItem contact = new ContactItem(7, Row(
                "Flags", "9", "Has Picture", "1", "No Aging", "True", "Full Name", "Ann Lee",
                "ContactItemData", "0100000002000000", "Contact Conf Server Names", "callto://meet.example/ann",
                "IPM Class", "IPM.Contact"), null);

            Assert.Equal(9, contact.Flags);
            Assert.True(contact.Read);
            Assert.False(contact.Sent);
            Assert.True(contact.HasPicture);
            Assert.False(contact.NoAging);
            Assert.Equal("Ann Lee", contact.FileAs);
            Assert.Equal("1, 2", contact.ContactItemData);
            Assert.Equal("meet.example", contact.NetMeetingServer);
            Assert.Equal("ann", contact.NetMeetingAlias);
            Assert.Empty(contact.Attachments);
        }

        [Fact]
        public void KeepsOnlyTheReadAndUnsentBitsAndSkipsBadGroupsAndServers()
        {
            // Flags "2" comes back as 0 and reads as sent. The group 00000100 leaves an empty
            // entry, "1, ". An http: server name leaves both conference fields null.
            ContactItem contact = new ContactItem(7, Row(
                "Flags", "2", "ContactItemData", "0100000000000100", "Contact Conf Server Names", "http://meet.example/ann"), null);

            Assert.Equal(0, contact.Flags);
            Assert.False(contact.Read);
            Assert.True(contact.Sent);
            Assert.Equal("1, ", contact.ContactItemData);
            Assert.Null(contact.ConfServerNames);
            Assert.Null(contact.NetMeetingServer);
        }

        [Fact]
        public void IsDeletedOnlyWhenRecoveryIsOnAndTheReaderFoundItOutsideItsFolder()
        {
            // These fields are static, so they are reset in finally. Id 7 is in the set but counts
            // as deleted only while recovery is on.
            PSTReaderManager.m_DeletedMessageIds.Clear();
            PSTReaderManager.m_DeletedMessageIds.Add(7);
            try
            {
                PSTReaderManager.m_bRecoverDeletedItems = false;
                Assert.False(new ContactItem(7, Row("Full Name", "A"), null).IsDeleted);
                Assert.False(new ContactItem(8, Row("Full Name", "A"), null).IsDeleted);
                PSTReaderManager.m_bRecoverDeletedItems = true;
                Assert.True(new ContactItem(7, Row("Full Name", "A"), null).IsDeleted);
                Assert.False(new ContactItem(8, Row("Full Name", "A"), null).IsDeleted);
            }
            finally
            {
                PSTReaderManager.m_bRecoverDeletedItems = false;
                PSTReaderManager.m_DeletedMessageIds.Clear();
            }
        }

        [Fact]
        public void DecodesCompressedRtfAndRefusesABadCrc()
        {
            string strRtf;
            Assert.True(GenericMessageItem.LzfuDecoderVersion2(SpecExampleRtf, out strRtf));
            Assert.Equal("{\\rtf1\\ansi\\ansicpg1252\\pard hello world}\r\n", strRtf);

            // Flipping every bit of byte 20, which lies past the 16-byte header, must make the
            // decoder return false.
            byte[] broken = (byte[])SpecExampleRtf.Clone();
            broken[20] ^= 0xFF;
            Assert.False(GenericMessageItem.LzfuDecoderVersion2(broken, out strRtf));

            // The header holds the size less 4 (21), the text length 9 and the MELA tag, with
            // bytes 12 to 15 left zero. The 9 text bytes must come back unchanged.
            byte[] stored = new byte[16 + 9];
            BitConverter.GetBytes(stored.Length - 4).CopyTo(stored, 0);
            BitConverter.GetBytes(9).CopyTo(stored, 4);
            System.Text.Encoding.ASCII.GetBytes("MELA").CopyTo(stored, 8);
            System.Text.Encoding.ASCII.GetBytes("{\\rtf1 x}").CopyTo(stored, 16);
            Assert.True(GenericMessageItem.LzfuDecoderVersion2(stored, out strRtf));
            Assert.Equal("{\\rtf1 x}", strRtf);
        }
    }
}
