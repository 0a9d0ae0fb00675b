/*
 * Drives the main window's static export methods and its preview handler against the sample OST's
 * Inbox. Exports run in the entry-assembly app domain and report how many messages were written.
 * The preview test calls the handler directly with row indexes and then with the clearing form of
 * ShowPreviewEventArgs.
 */
using System.IO;
using System.Linq;
using PrinoVex.Recovery.Email;
using PrinoVex.UIFramework;
using Xunit;

namespace PrinoVex.Recovery.OST.Tests
{
    /// <summary>
    /// The main window's preview and its EML and MBOX exports of the sample OST's Inbox.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Exports the sample Inbox (run in the entry domain) and returns how many messages were written.
        /// </summary>
        internal static int ExportInbox(string p_strKind, string p_strDestDir)
        {
            PSTReaderManager reader = new PSTReaderManager(ReaderTests.SampleOst);
            try
            {
                Folder inbox = ReaderTests.Inbox(reader);
                // Any kind other than "eml" falls through to the MBOX export.
                return p_strKind == "eml" ? FrmMain.ExportFolderToEml(inbox, p_strDestDir) : FrmMain.ExportFolderToMbox(inbox, p_strDestDir);
            }
            finally
            {
                reader.Close();
            }
        }

        [Fact]
        public void ExportsTheInboxToTenEmlFilesAndOneMbox()
        {
            string strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                // Both runs use the same directory. The EML run creates an Inbox subfolder, and
                // the MBOX run writes Inbox.mbox beside it.
                Assert.Equal(10, EntryDomain.Run(typeof(WindowTests), nameof(ExportInbox), "eml", strDir));
                Assert.Equal(10, Directory.GetFiles(Path.Combine(strDir, "Inbox"), "*.eml").Length);
                Assert.Equal(10, EntryDomain.Run(typeof(WindowTests), nameof(ExportInbox), "mbox", strDir));
                // Each of the ten messages must start with its own "From " separator line.
                Assert.Equal(10, File.ReadAllLines(Path.Combine(strDir, "Inbox.mbox")).Count(l => l.StartsWith("From ")));
            }
            finally
            {
                Directory.Delete(strDir, true);
            }
        }

        [Fact]
        public void PreviewShowsTheSelectedRowAndClears()
        {
            PSTReaderManager reader = new PSTReaderManager(ReaderTests.SampleOst);
            try
            {
                Folder inbox = ReaderTests.Inbox(reader);
                // The cast assumes every Inbox item is an EmailItem. FindIndex gives -1 if the
                // subject is missing.
                int iRow = inbox.Items.FindIndex(item => ((EmailItem)item).Subject == "text, jpg, pdf attachments");
                using (FrmMain form = new FrmMain())
                {
                    form.FrmMain_ShowPreview(form, new ShowPreviewEventArgs(iRow, inbox));
                    Assert.Contains("Subject: text, jpg, pdf attachments", form.txtPreview.Text);
                    foreach (string strName in Directory.GetFiles(Path.Combine(ReaderTests.SampleDir, "attachments")).Select(Path.GetFileName))
                        Assert.Contains(strName, form.txtPreview.Text);
                    // The invitation's HTML body is UTF-8 (code page 65001), not one character a byte.
                    form.FrmMain_ShowPreview(form, new ShowPreviewEventArgs(inbox.Items.FindIndex(item => ((EmailItem)item).Subject == "Invitation: meeting with attachments @ Tue Aug 17, 2021 (pstextractortest@outlook.com)"), inbox));
                    // The bullet must appear, and "Â" must not, since "Â" is what a
                    // byte-per-character reading of certain UTF-8 sequences leaves behind.
                    Assert.Contains("\u2022", form.txtPreview.Text);
                    Assert.DoesNotContain("\u00C2", form.txtPreview.Text);
                    // The clearing overload must empty the preview text.
                    form.FrmMain_ShowPreview(form, new ShowPreviewEventArgs(true));
                    Assert.Equal("", form.txtPreview.Text);
                }
            }
            finally
            {
                reader.Close();
            }
        }
    }
}
