// Replaces the Itenso RTF library's HTML converter (Itenso.Rtf.Converter.Html); the RTF-to-HTML work is done by RtfPipe.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Itenso.Rtf.Converter.Html
{
    /// <summary>Settings of the HTML conversion.</summary>
    public class RtfHtmlConvertSettings
    {
        public RtfHtmlConvertSettings(IRtfVisualImageAdapter p_objImageAdapter)
        {
            ImageAdapter = p_objImageAdapter;
        }

        public IRtfVisualImageAdapter ImageAdapter { get; private set; }

        /// <summary>Charset named in the head's content-type meta element.</summary>
        public string CharacterSet { get; set; } = "UTF-8";
        /// <summary>Title of the head.</summary>
        public string Title { get; set; }
        /// <summary>Kept for the image adapter's callers; pictures stay embedded in the HTML.</summary>
        public string ImagesPath { get; set; }
        /// <summary>Shows the RTF's hidden text (\v).</summary>
        public bool IsShowHiddenText { get; set; }
        /// <summary>Writes the spaces of the text as non-breaking spaces.</summary>
        public bool UseNonBreakingSpaces { get; set; }
        /// <summary>Parts of the HTML document written.</summary>
        public RtfHtmlConvertScope ConvertScope { get; set; } = RtfHtmlConvertScope.All;
        /// <summary>Style sheets linked in the head.</summary>
        public List<string> StyleSheetLinks { get; } = new List<string>();
        /// <summary>Makes text that matches VisualHyperlinkPattern a link.</summary>
        public bool ConvertVisualHyperlinks { get; set; }
        /// <summary>Regular expression of the text made a link.</summary>
        public string VisualHyperlinkPattern { get; set; } = @"[\w-]+://[\w-]+(\.[\w-]+)*([\w.,@?^=%&:/~+#-]*[\w@?^=%&/~+#-])?";
        /// <summary>Kept as given; special characters are written as RtfPipe writes them.</summary>
        public string SpecialCharsRepresentation { get; set; }
    }

    /// <summary>Converts the document's RTF with RtfPipe and wraps the result in the doctype, html, head and body that ConvertScope asks for.</summary>
    public class RtfHtmlConverter
    {
        private readonly IRtfDocument m_objDocument;
        private readonly RtfHtmlConvertSettings m_objSettings;

        public RtfHtmlConverter(IRtfDocument p_objDocument, RtfHtmlConvertSettings p_objSettings)
        {
            m_objDocument = p_objDocument;
            m_objSettings = p_objSettings;
        }

        public string Convert()
        {
            RtfHtmlConvertSettings s = m_objSettings;
            string strRtf = m_objDocument.RtfText;
            if (s.IsShowHiddenText)
                strRtf = Regex.Replace(strRtf, @"(?<!\\)\\v0?(?![a-zA-Z0-9]) ?", "");
            string strContent = RtfPipe.Rtf.ToHtml(new RtfPipe.RtfSource(new StringReader(strRtf)), new RtfPipe.RtfHtmlSettings());
            if (s.ConvertVisualHyperlinks && !string.IsNullOrEmpty(s.VisualHyperlinkPattern))
                strContent = InText(strContent, s.VisualHyperlinkPattern, m => "<a href=\"" + m.Value + "\">" + m.Value + "</a>");
            if (s.UseNonBreakingSpaces)
                strContent = InText(strContent, " ", m => "&nbsp;");

            StringBuilder objHtml = new StringBuilder();
            if (Has(RtfHtmlConvertScope.Document)) objHtml.Append("<!DOCTYPE html>\r\n");
            if (Has(RtfHtmlConvertScope.Html)) objHtml.Append("<html>\r\n");
            if (Has(RtfHtmlConvertScope.Head))
            {
                objHtml.Append("<head>\r\n");
                if (!string.IsNullOrEmpty(s.CharacterSet))
                    objHtml.Append("<meta http-equiv=\"content-type\" content=\"text/html; charset=" + WebUtility.HtmlEncode(s.CharacterSet) + "\">\r\n");
                if (!string.IsNullOrEmpty(s.Title))
                    objHtml.Append("<title>" + WebUtility.HtmlEncode(s.Title) + "</title>\r\n");
                foreach (string strLink in s.StyleSheetLinks)
                    objHtml.Append("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + WebUtility.HtmlEncode(strLink.Trim()) + "\">\r\n");
                objHtml.Append("</head>\r\n");
            }
            if (Has(RtfHtmlConvertScope.Body)) objHtml.Append("<body>\r\n");
            if (Has(RtfHtmlConvertScope.Content)) objHtml.Append(strContent).Append("\r\n");
            if (Has(RtfHtmlConvertScope.Body)) objHtml.Append("</body>\r\n");
            if (Has(RtfHtmlConvertScope.Html)) objHtml.Append("</html>\r\n");
            return objHtml.ToString();
        }

        private bool Has(RtfHtmlConvertScope p_enmPart)
        {
            return (m_objSettings.ConvertScope & p_enmPart) == p_enmPart;
        }

        /// <summary>Replaces the matches of p_strPattern in the text of p_strHtml, leaving tags and links as they are.</summary>
        private static string InText(string p_strHtml, string p_strPattern, MatchEvaluator p_objReplace)
        {
            return Regex.Replace(p_strHtml, @"(?<tag><a\b.*?</a>|<[^>]*>)|" + p_strPattern,
                m => m.Groups["tag"].Success ? m.Value : p_objReplace(m), RegexOptions.Singleline | RegexOptions.IgnoreCase);
        }
    }
}
