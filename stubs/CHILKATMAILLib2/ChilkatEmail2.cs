// Replaces the Chilkat e-mail COM component (CHILKATMAILLib2: ChilkatEmail2 / ChilkatEmail2Class), built on MimeKit.
using System;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace CHILKATMAILLib2
{
    /// <summary>A loaded e-mail: sender, date, bodies and the whole MIME text.</summary>
    public interface ChilkatEmail2
    {
        int LoadEml(string p_strPath);
        string LastErrorText { get; }
        string FromAddress { get; set; }
        DateTime LocalDate { get; }
        int HasHtmlBody();
        string GetHtmlBody();
        void SetHtmlBody(string p_strHtml);
        string Body { get; set; }
        string GetMime();
    }

    /// <summary>The e-mail object: LoadEml reads an .eml file, the members read or change it, GetMime writes it back.</summary>
    public class ChilkatEmail2Class : ChilkatEmail2
    {
        private MimeMessage m_objMessage = new MimeMessage();

        /// <summary>Why the last LoadEml failed.</summary>
        public string LastErrorText { get; private set; } = "";

        /// <summary>Loads the .eml file; 1 on success, 0 (with LastErrorText) on failure.</summary>
        public int LoadEml(string p_strPath)
        {
            try
            {
                m_objMessage = MimeMessage.Load(p_strPath);
                LastErrorText = "";
                return 1;
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return 0;
            }
        }

        /// <summary>Address of the first sender mailbox ("" when none); setting it rewrites From, keeping the name.</summary>
        public string FromAddress
        {
            get
            {
                MailboxAddress objSender = m_objMessage.From.Mailboxes.FirstOrDefault();
                return objSender == null ? "" : objSender.Address;
            }
            set
            {
                InternetAddress objOld = m_objMessage.From.FirstOrDefault();
                m_objMessage.From.Clear();
                m_objMessage.From.Add(new MailboxAddress(objOld == null ? "" : objOld.Name ?? "", value ?? ""));
            }
        }

        /// <summary>The Date header in local time.</summary>
        public DateTime LocalDate
        {
            get { return m_objMessage.Date.LocalDateTime; }
        }

        /// <summary>1 when the message has an HTML body, else 0.</summary>
        public int HasHtmlBody()
        {
            return TextBodyPart(true) != null ? 1 : 0;
        }

        /// <summary>The HTML body, or null.</summary>
        public string GetHtmlBody()
        {
            TextPart objPart = TextBodyPart(true);
            return objPart == null ? null : objPart.Text;
        }

        /// <summary>Replaces the text of the HTML body part.</summary>
        public void SetHtmlBody(string p_strHtml)
        {
            SetText(TextBodyPart(true), p_strHtml);
        }

        /// <summary>The plain text body ("" when none); setting it replaces that part's text.</summary>
        public string Body
        {
            get
            {
                TextPart objPart = TextBodyPart(false);
                return objPart == null ? "" : objPart.Text;
            }
            set { SetText(TextBodyPart(false), value); }
        }

        /// <summary>The whole message as MIME text (CRLF line ends).</summary>
        public string GetMime()
        {
            FormatOptions objOptions = FormatOptions.Default.Clone();
            objOptions.NewLineFormat = NewLineFormat.Dos;
            using (MemoryStream objStream = new MemoryStream())
            {
                m_objMessage.WriteTo(objOptions, objStream);
                return Encoding.UTF8.GetString(objStream.ToArray());
            }
        }

        /// <summary>First text/html (or text/plain) part of the message itself that is not an attachment.</summary>
        private TextPart TextBodyPart(bool p_bHtml)
        {
            return m_objMessage.BodyParts.OfType<TextPart>().FirstOrDefault(p => !p.IsAttachment && (p_bHtml ? p.IsHtml : p.IsPlain));
        }

        /// <summary>Sets a part's text in its own charset (UTF-8 when that one is unknown).</summary>
        private static void SetText(TextPart p_objPart, string p_strText)
        {
            if (p_objPart == null)
                return;
            try { p_objPart.SetText(p_objPart.ContentType.Charset ?? "utf-8", p_strText ?? ""); }
            catch (Exception) { p_objPart.SetText(Encoding.UTF8, p_strText ?? ""); }
        }
    }
}
