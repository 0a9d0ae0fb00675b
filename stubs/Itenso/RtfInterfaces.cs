// Replaces the interfaces of the Itenso RTF library (Itenso.Rtf) that are not in src/Itenso; only what the program uses.
using System.Drawing.Imaging;

namespace Itenso.Rtf
{
    /// <summary>A group of the RTF structure; it keeps the RTF text it spans, braces included.</summary>
    public interface IRtfGroup
    {
        string RtfText { get; }
    }

    /// <summary>An RTF control word.</summary>
    public interface IRtfTag
    {
    }

    /// <summary>The interpreted document; it keeps the RTF text of its root group.</summary>
    public interface IRtfDocument
    {
        string RtfText { get; }
    }

    /// <summary>The character format of a visual text.</summary>
    public interface IRtfTextFormat
    {
    }

    /// <summary>Visitor of the visual content.</summary>
    public interface IRtfVisualVisitor
    {
    }

    /// <summary>Told about the parse: its root group on success, or why it failed.</summary>
    public interface IRtfParserListener
    {
        void ParseSuccess(IRtfGroup p_objRoot);

        void ParseFail(string p_strReason);
    }

    /// <summary>Told about the document once the interpreter has built it.</summary>
    public interface IRtfInterpreterListener
    {
        void EndDocument(IRtfDocument p_objDocument);
    }

    /// <summary>Names and formats the image files written from the document's pictures.</summary>
    public interface IRtfVisualImageAdapter
    {
        ImageFormat TargetFormat { get; }

        string ResolveFileName(int p_intIndex, RtfVisualImageFormat p_enmSourceFormat);
    }
}

namespace Itenso.Rtf.Converter.Html
{
    /// <summary>The HTML style of a visual text.</summary>
    public interface IRtfHtmlStyle
    {
    }
}
