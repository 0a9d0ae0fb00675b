/*
 * Builds sample message rows and exports each to an .eml file through OSTEMLMapper and Mail in a
 * separate app domain. The file is then loaded back with MimeKit to check its body, sender,
 * recipients, date and attachments. Each test gets its own temporary directory, which is created
 * in the constructor and removed with its contents in Dispose. The last test writes two hand-made
 * .eml files and a missing path through MBoxWriter and reads the resulting mbox line by line.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using EmailRecovery;
using MBoxLibrary;
using MimeKit;
using PrinoVex.Recovery.Email;
using SysEML;
using Xunit;

namespace PrinoVex.Recovery.OST.Tests
{
    /// <summary>
    /// The EML export through OSTEMLMapper and the MBOX export through MBoxWriter.
    /// </summary>
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps each test's directory apart from the others.
        /// </summary>
        private readonly string m_strDir = Path.Combine(Path.GetTempPath(), "ostexport-" + Guid.NewGuid().ToString("N"));

        public ExportTests()
        {
            Directory.CreateDirectory(m_strDir);
        }

        public void Dispose()
        {
            Directory.Delete(m_strDir, true);
        }

        /// <summary>
        /// Holds two attachment rows. Method "1" carries a named file as bytes. Method "5" carries
        /// a nested message row whose only body is ISO-8859-1 HTML. The test expects these to
        /// become a file part and a message/rfc822 part.
        /// </summary>
        private static DataTable Attachments()
        {
            DataTable table = new DataTable();
            foreach (string name in new[] { "Attach Method", "Attach Long Filename", "Attach Data", "Display Name", "Embedded Message", "Embedded Attachments" })
                table.Columns.Add(name, typeof(object));
            table.Rows.Add("1", "notes.txt", Encoding.ASCII.GetBytes("attached text"), "notes.txt", DBNull.Value, DBNull.Value);
            DataRow nested = ContactItemTests.Row("Email Subject", "Inner", "HTML Email Body", Encoding.GetEncoding("iso-8859-1").GetBytes("<html><head><meta charset=\"iso-8859-1\"></head><body><b>inner caf\u00e9</b></body></html>"));
            table.Rows.Add("5", DBNull.Value, DBNull.Value, "Inner message", nested, DBNull.Value);
            return table;
        }

        /// <summary>
        /// ExportSample must return 1, meaning the mail was saved, before the file it wrote is
        /// parsed.
        /// </summary>
        private MimeMessage Export(string p_strSample)
        {
            string strPath = Path.Combine(m_strDir, p_strSample + ".eml");
            Assert.Equal(1, EntryDomain.Run(typeof(ExportTests), nameof(ExportSample), p_strSample, strPath));
            return MimeMessage.Load(strPath);
        }

        /// <summary>
        /// Exports one sample item through OSTEMLMapper (run in the entry domain); 1 when it is saved.
        /// </summary>
        internal static int ExportSample(string p_strSample, string p_strPath)
        {
            DataRow row;
            DataTable attachments = null;
            if (p_strSample == "html")
            {
                // The bytes are Latin-1 and the HTML declares that charset, so "café" must survive
                // the export intact.
                byte[] html = Encoding.GetEncoding("iso-8859-1").GetBytes("<html><head><meta charset=\"iso-8859-1\"></head><body>caf\u00e9</body></html>");
                row = ContactItemTests.Row("Email Subject", "Html", "HTML Email Body", html,
                    "Second Sender Structure Name", "Ann Lee", "Second Sender Address", "ann@example.com");
                attachments = Attachments();
            }
            else if (p_strSample == "plain")
            {
                // The two leading control characters must be stripped from the subject. "Eve
                // Exchange" as a sender address has no '@', so Mail.Save keeps it only as a name.
                // The ';' between Bob and carol gives two To mailboxes in order.
                row = ContactItemTests.Row("Email Subject", "\u0001\u0002Plain", "Plain Text Email Body", "plain words",
                    "Sent To Address", "Bob <bob@example.com>; carol@example.com", "CC Addresses", "Dan <dan@example.com>",
                    "Submit date", new DateTime(2020, 5, 6, 7, 8, 9, DateTimeKind.Local),
                    "Second Sender Structure Name", "Eve Exchange", "Second Sender Address", "Eve Exchange");
            }
            else
            {
                // With no text or HTML body, only the compressed RTF is left to become the body.
                row = ContactItemTests.Row("Email Subject", "Rtf", "RTF Compressed Body", ContactItemTests.SpecExampleRtf);
            }
            // OSTEMLMapper's bool result becomes the app domain's exit code, 1 or 0.
            return OSTEMLMapper.EmailItemToEMLMail(new EmailItem(1, row, attachments), new Mail(), p_strPath) ? 1 : 0;
        }

        [Fact]
        public void HtmlItemKeepsItsDeclaredCharsetAttachmentAndEmbeddedMessage()
        {
            // The From name and address come from the "Second Sender" columns of the html sample.
            MimeMessage message = Export("html");

            Assert.Contains("caf\u00e9", message.HtmlBody);
            Assert.Equal("ann@example.com", message.From.Mailboxes.Single().Address);
            Assert.Equal("Ann Lee", message.From.Mailboxes.Single().Name);
            MimePart file = message.Attachments.OfType<MimePart>().Single();
            Assert.Equal("notes.txt", file.FileName);
            MemoryStream content = new MemoryStream();
            file.Content.DecodeTo(content);
            Assert.Equal("attached text", Encoding.ASCII.GetString(content.ToArray()));
            MimeMessage inner = message.Attachments.OfType<MessagePart>().Single().Message;
            Assert.Equal("Inner", inner.Subject);
            Assert.Contains("<b>inner caf\u00e9</b>", inner.HtmlBody);
            // The nested row has only an HTML body, so no text part may appear.
            Assert.Null(inner.TextBody);
        }

        [Fact]
        public void PlainItemCarriesItsHeaders()
        {
            MimeMessage message = Export("plain");

            Assert.Equal("Plain", message.Subject);
            Assert.Equal("Eve Exchange", message.From.Single().Name);
            Assert.Contains("plain words", message.TextBody);
            Assert.Equal(new[] { "bob@example.com", "carol@example.com" }, message.To.Mailboxes.Select(m => m.Address).ToArray());
            Assert.Equal("dan@example.com", message.Cc.Mailboxes.Single().Address);
            // Submit date was a local DateTime, and its LocalDateTime must come back equal.
            // DateTime equality ignores Kind.
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9), message.Date.LocalDateTime);
        }

        [Fact]
        public void RtfOnlyItemBecomesHtml()
        {
            Assert.Contains("hello world", Export("rtf").HtmlBody);
        }

        [Fact]
        public void TrimStringDropsOnlyLeadingControlCharacters()
        {
            Assert.Equal("Re: x\u0001", OSTEMLMapper.TrimString("\u0001\u0002Re: x\u0001"));
            Assert.Equal("", OSTEMLMapper.TrimString("\u0001"));
            Assert.Null(OSTEMLMapper.TrimString(null));
        }

        [Fact]
        public void MBoxWriterSeparatesMessagesAndEscapesFromLines()
        {
            string strFirst = Path.Combine(m_strDir, "1.eml"), strSecond = Path.Combine(m_strDir, "2.eml");
            // The first mail has a Date header and a body line that begins with "From ".
            File.WriteAllText(strFirst, "From: a@example.com\r\nSubject: one\r\nDate: Tue, 5 May 2020 10:00:00 +0000\r\n\r\nfirst\r\nFrom here on\r\n");
            File.WriteAllText(strSecond, "From: b@example.com\r\nSubject: two\r\n\r\nsecond\r\n");
            string strMBox = Path.Combine(m_strDir, "out.mbox");

            MBoxWriter writer = new MBoxWriter(strMBox, MBoxMode.Create);
            CultureInfo objCulture = CultureInfo.CurrentCulture;
            // The culture is ja-JP for the first message only. The separator must still show
            // English day and month names, "Tue May 5".
            CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
            try
            {
                Assert.Equal("", writer.AddMailFromPath(strFirst));
            }
            finally
            {
                CultureInfo.CurrentCulture = objCulture;
            }
            Assert.Equal("", writer.AddMailFromPath(strSecond));
            // A missing file gives a non-empty error string instead of an exception, and later
            // writes still proceed.
            Assert.NotEqual("", writer.AddMailFromPath(Path.Combine(m_strDir, "missing.eml")));
            writer.SaveMBox();

            string[] lines = File.ReadAllLines(strMBox);
            string[] separators = lines.Where(l => l.StartsWith("From ")).ToArray();
            Assert.Equal(2, separators.Length);
            Assert.StartsWith("From a@example.com Tue May 5 ", separators[0]);
            Assert.StartsWith("From b@example.com ", separators[1]);
            // The escaped body line must appear as " From here on". Because it no longer starts
            // with "From ", exactly two separator lines are counted.
            Assert.Contains(" From here on", lines);
        }
    }
}
