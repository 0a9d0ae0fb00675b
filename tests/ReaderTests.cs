/*
 * Opens the sample OST and PST mailboxes with PSTReaderManager, flattens their folder trees and
 * checks folder counts, subjects, senders, attachment bytes and RTF bodies. Every reader is closed
 * in finally. One test copies the OST and rewrites one node entry in place. It then reads the copy
 * with deleted-item recovery on and off to see where the moved message appears. The last test
 * expects a text file and a truncated OST to throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PrinoVex.Recovery.Email;
using Xunit;

namespace PrinoVex.Recovery.OST.Tests
{
    /// <summary>
    /// PSTReaderManager on the sample mailboxes of the npm package pst-extractor 1.12.0.
    /// </summary>
    public class ReaderTests
    {
        /// <summary>
        /// The path climbs three levels from the test output directory.
        /// </summary>
        internal static readonly string SampleDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../testdata/package/example/testdata");
        internal static readonly string SampleOst = Path.Combine(SampleDir, "pstextractortest@outlook.com.ost");

        /// <summary>
        /// Folders come depth-first, with each folder ahead of its subfolders.
        /// </summary>
        internal static IEnumerable<Folder> AllFolders(Folder p_objFolder)
        {
            return new[] { p_objFolder }.Concat(p_objFolder.SubFolders.SelectMany(AllFolders));
        }

        internal static Folder Inbox(PSTReaderManager p_objReader)
        {
            // First throws if no folder in the tree is named Inbox.
            return AllFolders(p_objReader.ReadRootFolder()).First(f => f.Name == "Inbox");
        }

        [Fact]
        public void OstGivesItsFoldersMessagesAndAttachments()
        {
            PSTReaderManager reader = new PSTReaderManager(SampleOst);
            try
            {
                List<Folder> folders = AllFolders(reader.ReadRootFolder()).ToList();
                Folder inbox = folders.First(f => f.Name == "Inbox");
                Assert.Equal(10, inbox.ItemCount);
                Assert.Equal(10, inbox.Items.Count);
                Assert.All(inbox.Items, item => Assert.False(item.IsDeleted));
                EmailItem message = inbox.Items.OfType<EmailItem>().Single(m => m.Subject == "text, jpg, pdf attachments");
                Assert.Equal(3, message.Attachments.Count);
                foreach (Attachment attachment in message.Attachments)
                    Assert.Equal(File.ReadAllBytes(Path.Combine(SampleDir, "attachments", attachment.FileName)), attachment.AsArray);
                Assert.Contains("@", message.SenderEmailAddress);
                // At least one message in any folder must have an RTF body that begins with the
                // RTF header.
                Assert.Contains(folders.SelectMany(f => f.Items).OfType<EmailItem>(), m => m.RTFBody != null && m.RTFBody.StartsWith("{\\rtf1"));
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Keeps the file offset of each leaf entry of the 4K-page node B-tree below the page at p_lPage, by NID.
        /// </summary>
        private static void FindNodeEntries(FileStream p_objStream, long p_lPage, Dictionary<uint, long> p_Entries)
        {
            // A page is 4096 bytes. Entry count is the UInt16 at 4056, entry size is the byte at
            // 4060, and a byte at 4061 above zero marks a non-leaf page. For example, with size
            // 24, entry 2 starts 48 bytes into the page.
            byte[] page = new byte[4096];
            p_objStream.Position = p_lPage;
            p_objStream.Read(page, 0, page.Length);
            for (int i = 0, iSize = page[4060]; i < BitConverter.ToUInt16(page, 4056); i++)
            {
                // On a non-leaf page the 8 bytes at offset 16 of an entry give the child page,
                // which is searched recursively. On a leaf page the entry's first 4 bytes are the
                // key, and the entry's file offset is stored under it.
                if (page[4061] > 0)
                    FindNodeEntries(p_objStream, BitConverter.ToInt64(page, i * iSize + 16), p_Entries);
                else
                    p_Entries[BitConverter.ToUInt32(page, i * iSize)] = p_lPage + i * iSize;
            }
        }

        [Fact]
        public void RecoveryReadsAMessageThatItsFolderDoesNotList()
        {
            // A copy in which the Inbox message "Get started with OneDrive" (NID 2097380) has Deleted Items for
            // parent, the folder of message NID 2105764, which does not list it.
            string strCopy = Path.GetTempFileName();
            try
            {
                // The copy overwrites the empty file from GetTempFileName. It is patched and
                // closed before any reader opens it.
                File.Copy(SampleOst, strCopy, true);
                using (FileStream stream = new FileStream(strCopy, FileMode.Open, FileAccess.ReadWrite))
                {
                    byte[] header = new byte[8], parent = new byte[4];
                    // The 8 bytes at file offset 224 are used as the file offset of the tree's
                    // root page.
                    stream.Position = 224;
                    stream.Read(header, 0, 8);
                    Dictionary<uint, long> entries = new Dictionary<uint, long>();
                    FindNodeEntries(stream, BitConverter.ToInt64(header, 0), entries);
                    // Offset 24 of each entry is the 4-byte field that this test copies between
                    // messages. Both lookups throw if the node is missing.
                    stream.Position = entries[2105764] + 24;
                    stream.Read(parent, 0, 4);
                    stream.Position = entries[2097380] + 24;
                    stream.Write(parent, 0, 4);
                }
                foreach (bool bRecover in new[] { true, false })
                {
                    // The switch is static and is set before each reader is built. The finally
                    // block puts it back to false.
                    PSTReaderManager.m_bRecoverDeletedItems = bRecover;
                    PSTReaderManager reader = new PSTReaderManager(strCopy);
                    try
                    {
                        List<Folder> folders = AllFolders(reader.ReadRootFolder()).ToList();
                        Folder deleted = folders.First(f => f.Name == "Deleted Items"), inbox = folders.First(f => f.Name == "Inbox");
                        // With recovery on, Deleted Items shows its own item plus the moved
                        // message, which is marked deleted. With recovery off, it shows only its
                        // own item.
                        Assert.Equal(bRecover ? 2 : 1, deleted.Items.Count);
                        // The Inbox still lists the moved message's id, so it keeps ten items
                        // either way.
                        Assert.Equal(10, inbox.m_MessageIds.Distinct().Count());
                        Assert.Equal(10, inbox.Items.Count);
                        Assert.Equal(bRecover ? new[] { "Get started with OneDrive" } : new string[0], deleted.Items.Where(item => item.IsDeleted).Select(item => ((EmailItem)item).Subject));
                        if (!bRecover)
                            Assert.DoesNotContain(folders.SelectMany(f => f.Items), item => item.IsDeleted);
                    }
                    finally
                    {
                        reader.Close();
                    }
                }
            }
            finally
            {
                PSTReaderManager.m_bRecoverDeletedItems = false;
                File.Delete(strCopy);
            }
        }

        [Fact]
        public void PermuteEncodedPstGivesFoldersSubjectsAndSenders()
        {
            PSTReaderManager reader = new PSTReaderManager(Path.Combine(SampleDir, "enron.pst"));
            try
            {
                List<Folder> folders = AllFolders(reader.ReadRootFolder()).ToList();
                Assert.True(folders.Count > 2);
                List<EmailItem> messages = folders.SelectMany(f => f.Items).OfType<EmailItem>().ToList();
                Assert.NotEmpty(messages);
                Assert.Contains(messages, m => !string.IsNullOrEmpty(m.Subject));
                Assert.Contains(messages, m => !string.IsNullOrEmpty(m.SenderName));
            }
            finally
            {
                reader.Close();
            }
        }

        [Fact]
        public void RefusesAFileThatIsNotAPffAndOneCutShort()
        {
            string strText = Path.GetTempFileName(), strCut = Path.GetTempFileName();
            try
            {
                File.WriteAllText(strText, "This is not a mailbox, only a text file renamed to .ost.");
                // The first 8192 bytes of a real OST give a file that starts validly but is cut
                // short.
                byte[] head = new byte[8192];
                using (FileStream stream = File.OpenRead(SampleOst))
                    stream.Read(head, 0, head.Length);
                File.WriteAllBytes(strCut, head);

                // The lambda covers both the constructor and ReadRootFolder, so an exception from
                // either one passes.
                Assert.ThrowsAny<Exception>(() => new PSTReaderManager(strText).ReadRootFolder());
                Assert.ThrowsAny<Exception>(() => new PSTReaderManager(strCut).ReadRootFolder());
            }
            finally
            {
                File.Delete(strText);
                File.Delete(strCut);
            }
        }
    }
}
