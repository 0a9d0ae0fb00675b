// Replaces the SysEML e-mail writer library (EML composing and saving), built on MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MimeKit;

namespace SysEML
{
    /// <summary>An e-mail that is filled property by property and saved as one .eml (MIME) file.</summary>
    public class Mail
    {
        private static readonly log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("SysEML");
        private readonly List<MimeEntity> m_lstAttachments = new List<MimeEntity>();

        /// <summary>Charset of the text parts (utf-8 when not set).</summary>
        public string Charset { get; set; }
        /// <summary>Plain text body.</summary>
        public string Body { get; set; }
        /// <summary>HTML body.</summary>
        public string HTMLBody { get; set; }
        /// <summary>To recipients, "Name &lt;address&gt;" or bare entries separated by ';' or ','.</summary>
        public string MultipleTo { get; set; }
        /// <summary>Cc recipients, as MultipleTo.</summary>
        public string MultipleCC { get; set; }
        /// <summary>Bcc recipients, as MultipleTo.</summary>
        public string MultipleBcc { get; set; }
        /// <summary>Sender's display name.</summary>
        public string From { get; set; }
        /// <summary>Sender's address.</summary>
        public string FromAddress { get; set; }
        /// <summary>Subject.</summary>
        public string Subject { get; set; }
        /// <summary>Date of the mail (local time); not written when it is the default value.</summary>
        public DateTime LocalDate { get; set; }

        /// <summary>Adds a file attachment with the given name and contents.</summary>
        public void AddAttachmentFile(string p_strName, byte[] p_arrBytes)
        {
            string strName = string.IsNullOrEmpty(p_strName) ? "attachment" : p_strName;
            m_lstAttachments.Add(new MimePart(MimeTypes.GetMimeType(strName))
            {
                Content = new MimeContent(new MemoryStream(p_arrBytes ?? new byte[0])),
                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment),
                ContentTransferEncoding = ContentEncoding.Base64,
                FileName = strName
            });
        }

        /// <summary>Attaches a whole message (the bytes of an .eml file) as a message/rfc822 part.</summary>
        public void AttachMessage(byte[] p_arrEml)
        {
            MimeMessage objMessage = MimeMessage.Load(new MemoryStream(p_arrEml));
            m_lstAttachments.Add(new MessagePart
            {
                Message = objMessage,
                ContentDisposition = new ContentDisposition(ContentDisposition.Attachment) { FileName = (objMessage.Subject ?? "message") + ".eml" }
            });
        }

        /// <summary>Writes the mail to p_strPath; returns whether the file was written.</summary>
        public bool Save(string p_strPath)
        {
            try
            {
                MimeMessage objMessage = new MimeMessage();
                // A sender address that is no addr-spec (an Exchange or bare name) keeps only the name.
                MailboxAddress objFrom;
                if (!string.IsNullOrEmpty(FromAddress) && MailboxAddress.TryParse(FromAddress, out objFrom) && objFrom.Address.IndexOf('@') > 0)
                    objMessage.From.Add(new MailboxAddress(From ?? "", objFrom.Address));
                else if (!string.IsNullOrEmpty(From) || !string.IsNullOrEmpty(FromAddress))
                    objMessage.From.Add(new GroupAddress(string.IsNullOrEmpty(From) ? FromAddress : From));
                AddRecipients(objMessage.To, MultipleTo);
                AddRecipients(objMessage.Cc, MultipleCC);
                AddRecipients(objMessage.Bcc, MultipleBcc);
                objMessage.Subject = Subject ?? "";
                if (LocalDate != default(DateTime))
                    objMessage.Date = new DateTimeOffset(LocalDate);

                MimeEntity objBody = Body != null ? MakeText("plain", Body) : null;
                if (HTMLBody != null)
                    objBody = objBody == null ? MakeText("html", HTMLBody) : new MultipartAlternative { objBody, MakeText("html", HTMLBody) };
                if (m_lstAttachments.Count > 0)
                {
                    Multipart objMixed = new Multipart("mixed");
                    if (objBody != null)
                        objMixed.Add(objBody);
                    m_lstAttachments.ForEach(objMixed.Add);
                    objBody = objMixed;
                }
                objMessage.Body = objBody ?? MakeText("plain", "");
                objMessage.Prepare(EncodingConstraint.SevenBit);
                FormatOptions objOptions = FormatOptions.Default.Clone();
                objOptions.NewLineFormat = NewLineFormat.Dos;
                using (FileStream objStream = File.Create(p_strPath))
                    objMessage.WriteTo(objOptions, objStream);
                return true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("Mail -> Save() :: " + ex.Message);
                return false;
            }
        }

        /// <summary>Returns the bytes of the file at p_strPath.</summary>
        public byte[] GetContent(string p_strPath)
        {
            return File.ReadAllBytes(p_strPath);
        }

        private TextPart MakeText(string p_strSubtype, string p_strText)
        {
            Encoding objEncoding;
            try { objEncoding = string.IsNullOrEmpty(Charset) ? Encoding.UTF8 : Encoding.GetEncoding(Charset.Trim()); }
            catch (ArgumentException) { objEncoding = Encoding.UTF8; }
            TextPart objPart = new TextPart(p_strSubtype);
            objPart.SetText(objEncoding, p_strText);
            return objPart;
        }

        /// <summary>Splits at ';', then parses each piece as an address list; a piece that does not parse is split at ',' and each entry becomes a mailbox, or an empty named group for a bare name.</summary>
        private static void AddRecipients(InternetAddressList p_objList, string p_strValue)
        {
            if (string.IsNullOrEmpty(p_strValue))
                return;
            foreach (string strPiece in Split(p_strValue, ';'))
            {
                InternetAddressList objParsed;
                if (strPiece.IndexOf('@') >= 0 && InternetAddressList.TryParse(strPiece, out objParsed))
                {
                    p_objList.AddRange(objParsed);
                    continue;
                }
                foreach (string strEntry in Split(strPiece, ','))
                {
                    MailboxAddress objMailbox;
                    if ((strEntry.IndexOf('@') >= 0 || strEntry.IndexOf('<') >= 0) && MailboxAddress.TryParse(strEntry, out objMailbox))
                        p_objList.Add(objMailbox);
                    else
                        p_objList.Add(new GroupAddress(strEntry.Trim('"', '<', '>', ' ')));
                }
            }
        }

        /// <summary>Non-empty trimmed pieces of p_strValue split at p_chSep outside quotes and angle brackets.</summary>
        private static IEnumerable<string> Split(string p_strValue, char p_chSep)
        {
            bool bQuoted = false, bAngle = false;
            int intStart = 0;
            for (int i = 0; i <= p_strValue.Length; i++)
            {
                char c = i < p_strValue.Length ? p_strValue[i] : p_chSep;
                if (c == '"') bQuoted = !bQuoted;
                else if (c == '<' && !bQuoted) bAngle = true;
                else if (c == '>' && !bQuoted) bAngle = false;
                if (i == p_strValue.Length || (c == p_chSep && !bQuoted && !bAngle))
                {
                    string strPiece = p_strValue.Substring(intStart, i - intStart).Trim();
                    if (strPiece.Length > 0)
                        yield return strPiece;
                    intStart = i + 1;
                }
            }
        }
    }
}
