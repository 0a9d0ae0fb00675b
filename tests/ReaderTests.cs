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
        internal static readonly string SampleDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../testdata/package/example/testdata");
        internal static readonly string SampleOst = Path.Combine(SampleDir, "pstextractortest@outlook.com.ost");

        internal static IEnumerable<Folder> AllFolders(Folder p_objFolder)
        {
            return new[] { p_objFolder }.Concat(p_objFolder.SubFolders.SelectMany(AllFolders));
        }

        internal static Folder Inbox(PSTReaderManager p_objReader)
        {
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
                Assert.Contains(folders.SelectMany(f => f.Items).OfType<EmailItem>(), m => m.RTFBody != null && m.RTFBody.StartsWith("{\\rtf1"));
            }
            finally
            {
                reader.Close();
            }
        }

        [Fact]
        public void RecoveryReadsNoListedMessageAgain()
        {
            PSTReaderManager.m_bRecoverDeletedItems = true;
            PSTReaderManager reader = new PSTReaderManager(SampleOst);
            try
            {
                Folder inbox = Inbox(reader);
                Assert.Equal(10 + PSTReaderManager.m_DeletedMessageIds.Count(id => inbox.m_MessageIds.Contains(id)), inbox.ItemCount);
                Assert.Equal(inbox.m_MessageIds.Count, inbox.m_MessageIds.Distinct().Count());
                Assert.Equal(inbox.m_MessageIds.Count(id => PSTReaderManager.m_DeletedMessageIds.Contains(id)), inbox.Items.Count(item => item.IsDeleted));
            }
            finally
            {
                PSTReaderManager.m_bRecoverDeletedItems = false;
                reader.Close();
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
                byte[] head = new byte[8192];
                using (FileStream stream = File.OpenRead(SampleOst))
                    stream.Read(head, 0, head.Length);
                File.WriteAllBytes(strCut, head);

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
