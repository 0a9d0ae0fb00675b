using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Itenso.Rtf.Converter.Html;

namespace EmailRecovery
{
    /// <summary>
    /// Settings of the RTF to HTML conversion. The defaults give the plain conversion: no parser
    /// log, no saved images, no style sheets, and the converter's own default scope.
    /// </summary>
    internal class ProgramSettings
    {
        public string SourceFileNameWithoutExtension { get; set; } = "Message";
        public string ImageFileNamePattern { get; set; } = "{0}{1}";
        public ImageFormat ImageFormat { get; set; } = ImageFormat.Jpeg;
        public string CharacterSet { get; set; }
        public string ImagesPath { get; set; }
        public bool ShowHiddenText { get; set; }
        public bool UseNonBreakingSpaces { get; set; }
        public RtfHtmlConvertScope ConvertScope { get; set; } = RtfHtmlConvertScope.None;
        public string StyleSheets { get; set; }
        public bool ConvertVisualHyperlinks { get; set; }
        public string VisualHyperlinkPattern { get; set; }
        public string SpecialCharsRepresentation { get; set; }
        public bool LogParser { get; set; }
        public string LogDirectory { get; set; }
        public bool SaveImage { get; set; }
        public string DestinationDirectory { get; set; }
        public Color? ImageBackgroundColor { get; set; }
        public bool ExtendedImageScale { get; set; }

        /// <summary>
        /// Joins the folder, the source file name and the extension, e.g. "logs\Message.parser.log".
        /// </summary>
        public string BuildDestinationFileName(string p_strFolder, string p_strExtension)
        {
            return Path.Combine(p_strFolder ?? string.Empty, SourceFileNameWithoutExtension + p_strExtension);
        }
    }
}
