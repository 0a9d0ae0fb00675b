using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EmailRecovery;
using MBoxLibrary;
using PrinoVex.Gadgets;
using PrinoVex.JunkLibrary.ExData;
using PrinoVex.Recovery.Email;
using PrinoVex.Recovery.OST;
using SysEML;
using Message = PrinoVex.Recovery.OST.Message;

namespace PrinoVex.UIFramework
{
    /// <summary>
    /// The main window: opens and scans an OST file in the background, shows its folders, items and a
    /// preview, exports folders to EML files or MBOX files, and asks before closing the file or exiting.
    /// </summary>
    public partial class FrmMain : Form
    {
        private static readonly log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("EmailRecoveryOSTUI");

        /// <summary>Raised when an item is selected, or with ClearValues when the preview must be emptied.</summary>
        public event EventHandler<ShowPreviewEventArgs> ShowPreview;

        private readonly string m_strAppName;
        private PSTReaderManager m_objReader;
        private Folder m_objRootFolder;
        private Func<string> m_objWork;

        /// <summary>
        /// Creates the window and subscribes its own preview handler.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            m_strAppName = Settings.GetSettingValue("AppName");
            Text = m_strAppName;
            ShowPreview += FrmMain_ShowPreview;
        }

        /// <summary>
        /// Asks for an OST file and scans it in the background.
        /// </summary>
        private void mnuOpenOst_Click(object sender, EventArgs e)
        {
            if (IsBusy()) return;
            if (m_objReader != null)
            {
                Util.ShowAlert(m_strAppName, Message.CLOSE_PREV_FILE);
                return;
            }
            if (dlgOpenOst.ShowDialog(this) != DialogResult.OK) return;
            string strPath = dlgOpenOst.FileName;
            PSTReaderManager.m_bRecoverDeletedItems = mnuRecoverDeleted.Checked;
            StartWork("Scanning " + strPath + " ...", () =>
            {
                PSTReaderManager objReader = null;
                try
                {
                    objReader = new PSTReaderManager(strPath);
                    m_objRootFolder = objReader.ReadRootFolder();
                    m_objReader = objReader;
                    return Message.SUCCESS_MESSAGE_1 + strPath + " " + Message.SUCCESS_MESSAGE_2;
                }
                catch (Exception exp)
                {
                    LogError("Scan()", exp);
                    try { objReader?.Close(); } catch { }
                    m_objRootFolder = null;
                    return Message.WRONG_FILE_1 + strPath + " " + Message.WRONG_FILE_2;
                }
            });
        }

        /// <summary>
        /// Asks, then closes the scanned file and empties the window.
        /// </summary>
        private void mnuCloseFile_Click(object sender, EventArgs e)
        {
            if (IsBusy() || m_objReader == null || !Ask(Message.CLOSE_FILE)) return;
            try
            {
                m_objReader.Close();
            }
            catch (Exception exp)
            {
                LogError("CloseFile()", exp);
            }
            m_objReader = null;
            m_objRootFolder = null;
            tvFolders.SelectedNode = null;
            tvFolders.Nodes.Clear();
            lvItems.Items.Clear();
            ShowPreview?.Invoke(this, new ShowPreviewEventArgs(true));
        }

        /// <summary>
        /// Closes the window; FormClosing asks first.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuExportEml_Click(object sender, EventArgs e)
        {
            Export(false);
        }

        private void mnuExportMbox_Click(object sender, EventArgs e)
        {
            Export(true);
        }

        /// <summary>
        /// Asks EXIT_APP, or CANCEL_PREV while work runs; Yes cancels the work and lets the window close.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool bBusy = bgwWorker.IsBusy;
            if (!Ask(bBusy ? Message.CANCEL_PREV : Message.EXIT_APP))
            {
                e.Cancel = true;
                return;
            }
            if (bBusy)
            {
                bgwWorker.CancelAsync();
            }
            else if (m_objReader != null)
            {
                try { m_objReader.Close(); } catch (Exception exp) { LogError("FormClosing()", exp); }
            }
        }

        /// <summary>
        /// Asks for a destination and exports the selected folder (the root when none is selected) with
        /// its subfolders.
        /// </summary>
        private void Export(bool p_bMbox)
        {
            if (IsBusy()) return;
            if (m_objRootFolder == null)
            {
                Util.ShowAlert(m_strAppName, Message.SELECT_FILE);
                return;
            }
            Folder objFolder = tvFolders.SelectedNode?.Tag as Folder ?? m_objRootFolder;
            if (dlgDestination.ShowDialog(this) != DialogResult.OK) return;
            string strDest = dlgDestination.SelectedPath;
            StartWork("Exporting " + objFolder.Name + " to " + strDest + " ...", () =>
            {
                int iCount = p_bMbox ? ExportFolderToMbox(objFolder, strDest) : ExportFolderToEml(objFolder, strDest);
                return iCount + " message(s) written to " + strDest + ".";
            });
        }

        /// <summary>
        /// Asks a Yes/No question with the AppName title.
        /// </summary>
        private bool Ask(string p_strQuestion)
        {
            return MessageBox.Show(this, p_strQuestion, m_strAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Shows BUSY_MESSAGE and returns true while background work runs.
        /// </summary>
        private bool IsBusy()
        {
            if (!bgwWorker.IsBusy) return false;
            Util.ShowAlert(m_strAppName, Message.BUSY_MESSAGE);
            return true;
        }

        /// <summary>
        /// Runs p_objWork in the worker; the text it returns is shown when it ends.
        /// </summary>
        private void StartWork(string p_strStatus, Func<string> p_objWork)
        {
            m_objWork = p_objWork;
            lblStatus.Text = p_strStatus;
            splMain.Enabled = false;
            bgwWorker.RunWorkerAsync();
        }

        private void bgwWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = m_objWork();
        }

        private void bgwWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed) return;
            lblStatus.Text = "Ready";
            splMain.Enabled = true;
            if (m_objRootFolder != null && tvFolders.Nodes.Count == 0)
            {
                tvFolders.Nodes.Add(CreateNode(m_objRootFolder));
                tvFolders.Nodes[0].Expand();
            }
            if (e.Error != null)
            {
                LogError("Work", e.Error);
            }
            else if (!e.Cancelled)
            {
                Util.ShowAlert(m_strAppName, (string)e.Result);
            }
        }

        /// <summary>
        /// Builds the tree node of a folder and its subfolders.
        /// </summary>
        private static TreeNode CreateNode(Folder p_objFolder)
        {
            TreeNode objNode = new TreeNode(p_objFolder.Name + " (" + p_objFolder.ItemCount + ")") { Tag = p_objFolder };
            foreach (Folder objSub in p_objFolder.SubFolders)
            {
                objNode.Nodes.Add(CreateNode(objSub));
            }
            return objNode;
        }

        /// <summary>
        /// Lists the items of the selected folder and clears the preview.
        /// </summary>
        private void tvFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            lvItems.BeginUpdate();
            lvItems.Items.Clear();
            try
            {
                Folder objFolder = e.Node?.Tag as Folder;
                if (objFolder != null)
                {
                    for (int i = 0; i < objFolder.Items.Count; i++)
                    {
                        GenericMessageItem objItem = objFolder.Items[i];
                        ContactItem objContact = objItem as ContactItem;
                        EmailItem objMail = objItem as EmailItem;
                        string[] arrText = objContact != null
                            ? new[] { objContact.FullName, OSTEMLMapper.TrimString(objContact.Subject), DateText(objContact.ReceivedTime) }
                            : new[] { objMail?.SenderName, OSTEMLMapper.TrimString(objMail?.Subject), DateText(objMail?.ReceivedTime ?? DateTime.MinValue) };
                        lvItems.Items.Add(new ListViewItem(arrText) { Tag = i });
                    }
                }
            }
            catch (Exception exp)
            {
                LogError("ListItems()", exp);
            }
            lvItems.EndUpdate();
            ShowPreview?.Invoke(this, new ShowPreviewEventArgs(true));
        }

        /// <summary>
        /// Raises ShowPreview for the selected item, or to clear when nothing is selected.
        /// </summary>
        private void lvItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            Folder objFolder = tvFolders.SelectedNode?.Tag as Folder;
            if (lvItems.SelectedItems.Count == 0 || objFolder == null)
                ShowPreview?.Invoke(this, new ShowPreviewEventArgs(true));
            else
                ShowPreview?.Invoke(this, new ShowPreviewEventArgs((int)lvItems.SelectedItems[0].Tag, objFolder));
        }

        /// <summary>
        /// Shows the requested item in the preview pane, or empties it.
        /// </summary>
        internal void FrmMain_ShowPreview(object sender, ShowPreviewEventArgs e)
        {
            if (e.ClearValues || e.SelectedFolder == null)
            {
                txtPreview.Clear();
                return;
            }
            StringBuilder objText = new StringBuilder();
            try
            {
                GenericMessageItem objItem = e.SelectedFolder.Items[e.RowID];
                if (objItem is ContactItem objContact)
                {
                    AddLines(objText, "Name", objContact.FullName, "Company", objContact.CompanyName, "Job Title", objContact.JobTitle,
                        "E-mail", objContact.Email1Address, "E-mail 2", objContact.Email2Address, "E-mail 3", objContact.Email3Address,
                        "Business Phone", objContact.BusinessTelephoneNumber, "Home Phone", objContact.HomeTelephoneNumber,
                        "Mobile Phone", objContact.MobileTelephoneNumber, "Business Fax", objContact.BusinessFaxNumber,
                        "Business Address", objContact.BusinessAddress, "Home Address", objContact.HomeAddress, "Other Address", objContact.OtherAddress);
                    objText.Append("\r\n").Append(BodyText(objContact.Body, HtmlText(objContact.HTMLBody == null ? null : Encoding.GetEncoding("iso-8859-1").GetBytes(objContact.HTMLBody), objContact.InternetCodepage, objContact.HTMLBody), objContact.RTFBody));
                }
                else if (objItem is EmailItem objMail)
                {
                    string strFrom = string.IsNullOrEmpty(objMail.SenderEmailAddress) ? objMail.SenderName : objMail.SenderName + " <" + objMail.SenderEmailAddress + ">";
                    AddLines(objText, "From", strFrom, "To", objMail.To, "CC", objMail.CC, "Subject", OSTEMLMapper.TrimString(objMail.Subject),
                        "Date", DateText(objMail.ReceivedTime),
                        "Attachments", string.Join("; ", objMail.Attachments.Select(objAttachment => objAttachment.FileName)));
                    objText.Append("\r\n").Append(BodyText(objMail.Body, HtmlText(objMail.ByteArrHtmlBody, objMail.InternetCodepage, objMail.HTMLBody), objMail.RTFBody));
                }
            }
            catch (Exception exp)
            {
                LogError("ShowPreview()", exp);
            }
            txtPreview.Text = objText.ToString();
        }

        /// <summary>
        /// The body as plain text: the text body, else the HTML without tags, else the RTF as text.
        /// </summary>
        private static string BodyText(string p_strBody, string p_strHtml, string p_strRtf)
        {
            string strText = p_strBody;
            if (string.IsNullOrEmpty(strText) && !string.IsNullOrEmpty(p_strHtml))
            {
                strText = Regex.Replace(p_strHtml, @"(?is)<(head|style|script)\b.*?</\1\s*>", "");
                strText = Regex.Replace(strText, @"(?i)<br\s*/?>|</(p|div|tr|li|h\d)\s*>", "\n");
                strText = WebUtility.HtmlDecode(Regex.Replace(strText, "<[^>]*>", ""));
            }
            else if (string.IsNullOrEmpty(strText) && !string.IsNullOrEmpty(p_strRtf))
            {
                try
                {
                    using (RichTextBox objRtf = new RichTextBox())
                    {
                        objRtf.Rtf = p_strRtf;
                        strText = objRtf.Text;
                    }
                }
                catch (Exception exp)
                {
                    LogError("BodyText()", exp);
                }
            }
            return (strText ?? "").Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
        }

        /// <summary>
        /// The HTML bytes decoded with the item's code page, UTF-8 where it has none; p_strHtml where
        /// there are no bytes or the code page is unknown.
        /// </summary>
        private static string HtmlText(byte[] p_arrHtml, int p_iCodepage, string p_strHtml)
        {
            if (p_arrHtml == null) return p_strHtml;
            try
            {
                return (p_iCodepage > 0 ? Encoding.GetEncoding(p_iCodepage) : Encoding.UTF8).GetString(p_arrHtml);
            }
            catch (Exception exp)
            {
                LogError("HtmlText()", exp);
                return p_strHtml;
            }
        }

        /// <summary>
        /// Logs an exception with the place it came from.
        /// </summary>
        private static void LogError(string p_strWhere, Exception p_exp)
        {
            m_objLogFile.Error("FrmMain -> " + p_strWhere + " :: " + p_exp.Message);
            m_objLogFile.Error("Stack Trace :: " + p_exp.StackTrace);
        }

        /// <summary>
        /// Appends "label: value" lines from label/value pairs, leaving out empty values.
        /// </summary>
        private static void AddLines(StringBuilder p_objText, params string[] p_arrPairs)
        {
            for (int i = 0; i < p_arrPairs.Length; i += 2)
            {
                if (!string.IsNullOrEmpty(p_arrPairs[i + 1])) p_objText.Append(p_arrPairs[i]).Append(": ").Append(p_arrPairs[i + 1]).Append("\r\n");
            }
        }

        private static string DateText(DateTime p_dtValue)
        {
            return p_dtValue == DateTime.MinValue ? "" : p_dtValue.ToString("g");
        }

        /// <summary>
        /// Writes every EmailItem of the folder and its subfolders as .eml files into one directory per
        /// folder under p_strDestDir; returns the number of files written.
        /// </summary>
        internal static int ExportFolderToEml(Folder p_objFolder, string p_strDestDir)
        {
            int iCount = 0;
            string strDir = Path.Combine(p_strDestDir, SafeName(p_objFolder.Name));
            try
            {
                Directory.CreateDirectory(strDir);
                foreach (GenericMessageItem objItem in p_objFolder.Items)
                {
                    EmailItem objMail = objItem as EmailItem;
                    if (objMail == null) continue;
                    string strPath = UniquePath(strDir, SafeName(OSTEMLMapper.TrimString(objMail.Subject)), ".eml");
                    if (OSTEMLMapper.EmailItemToEMLMail(objMail, new Mail(), strPath))
                        iCount++;
                    else
                        m_objLogFile.Error("FrmMain -> ExportFolderToEml() :: not written: " + strPath);
                }
            }
            catch (Exception exp)
            {
                LogError("ExportFolderToEml()", exp);
            }
            foreach (Folder objSub in p_objFolder.SubFolders)
            {
                iCount += ExportFolderToEml(objSub, strDir);
            }
            return iCount;
        }

        /// <summary>
        /// Writes the folder's EmailItems into "&lt;folder name&gt;.mbox" under p_strDestDir, its
        /// subfolders into a directory of the same name; returns the number of messages written.
        /// </summary>
        internal static int ExportFolderToMbox(Folder p_objFolder, string p_strDestDir)
        {
            int iCount = 0;
            string strMbox = UniquePath(p_strDestDir, SafeName(p_objFolder.Name), ".mbox");
            try
            {
                Directory.CreateDirectory(p_strDestDir);
                MBoxWriter objWriter = new MBoxWriter(strMbox, MBoxMode.Create);
                foreach (GenericMessageItem objItem in p_objFolder.Items)
                {
                    EmailItem objMail = objItem as EmailItem;
                    if (objMail == null) continue;
                    string strTemp = Path.GetTempFileName();
                    try
                    {
                        string strError = OSTEMLMapper.EmailItemToEMLMail(objMail, new Mail(), strTemp) ? objWriter.AddMailFromPath(strTemp) : "EML not written";
                        if (string.IsNullOrEmpty(strError))
                            iCount++;
                        else
                            m_objLogFile.Error("FrmMain -> ExportFolderToMbox() :: " + objMail.Subject + " :: " + strError);
                    }
                    finally
                    {
                        File.Delete(strTemp);
                    }
                }
                objWriter.SaveMBox();
            }
            catch (Exception exp)
            {
                LogError("ExportFolderToMbox()", exp);
            }
            string strSubDir = strMbox.Substring(0, strMbox.Length - ".mbox".Length);
            foreach (Folder objSub in p_objFolder.SubFolders)
            {
                iCount += ExportFolderToMbox(objSub, strSubDir);
            }
            return iCount;
        }

        /// <summary>
        /// A file or directory name made from p_strName: characters Windows or Linux refuse are
        /// replaced by "_", and an empty name becomes "Untitled".
        /// </summary>
        internal static string SafeName(string p_strName)
        {
            string strName = Regex.Replace(p_strName ?? "", @"[\\/:*?""<>|\x00-\x1f]", "_").Trim(' ', '.');
            if (strName.Length > 100) strName = strName.Substring(0, 100).Trim(' ', '.');
            return strName.Length == 0 ? "Untitled" : strName;
        }

        /// <summary>
        /// p_strDir/p_strName + p_strExt, or with " (1)", " (2)" … added until no such file exists.
        /// </summary>
        private static string UniquePath(string p_strDir, string p_strName, string p_strExt)
        {
            string strPath = Path.Combine(p_strDir, p_strName + p_strExt);
            for (int i = 1; File.Exists(strPath); i++)
            {
                strPath = Path.Combine(p_strDir, p_strName + " (" + i + ")" + p_strExt);
            }
            return strPath;
        }

    }
}
