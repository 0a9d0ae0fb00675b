/*
 * Declares the RTF model's shared contracts and enums. Parsed elements are tags, groups and text
 * that accept an IRtfElementVisitor. An interpreter takes a root group and reports to the
 * listeners registered with it. Visual items are text, breaks and special characters that accept
 * an IRtfVisualVisitor. The enums name element, visual, break, special-character, image and
 * property kinds, along with alignment, font pitch and interpreter state.
 */
using System.Drawing;
using System.IO;

namespace Itenso.Rtf
{
    public interface IRtfColor
    {
        int Red
        {
            get;
        }

        int Green
        {
            get;
        }

        int Blue
        {
            get;
        }

        /// <summary>
        /// Gives the same color as the three integer components, as a System.Drawing.Color.
        /// </summary>
        Color AsDrawingColor
        {
            get;
        }
    }

    public interface IRtfElement
    {
        RtfElementKind Kind
        {
            get;
        }

        /// <summary>
        /// The visitor has one method for each RtfElementKind value: Tag, Group and Text.
        /// </summary>
        void Visit(IRtfElementVisitor visitor);
    }

    public interface IRtfElementVisitor
    {
        void VisitTag(IRtfTag tag);

        void VisitGroup(IRtfGroup group);

        void VisitText(IRtfText text);
    }

    public interface IRtfInterpreter
    {
        /// <summary>
        /// Listeners are added and removed on the interpreter itself, so one interpretation can
        /// report to several of them.
        /// </summary>
        void AddInterpreterListener(IRtfInterpreterListener listener);

        void RemoveInterpreterListener(IRtfInterpreterListener listener);

        /// <summary>
        /// The whole document is passed as a single root group, the same element type the visitor
        /// receives in VisitGroup.
        /// </summary>
        void Interpret(IRtfGroup rtfDocument);
    }

    public interface IRtfSource
    {
        /// <summary>
        /// Exposes the RTF input only as a TextReader, so the source decides how bytes are decoded
        /// into characters.
        /// </summary>
        TextReader Reader
        {
            get;
        }
    }

    /// <summary>
    /// Adds only the literal text to the base element; its Kind is expected to be Text.
    /// </summary>
    public interface IRtfText : IRtfElement
    {
        string Text
        {
            get;
        }
    }

    public interface IRtfVisual
    {
        RtfVisualKind Kind
        {
            get;
        }

        /// <summary>
        /// Visuals use a separate visitor from parsed elements, so interpreted output and raw
        /// syntax are traversed independently.
        /// </summary>
        void Visit(IRtfVisualVisitor visitor);
    }

    public interface IRtfVisualBreak : IRtfVisual
    {
        RtfVisualBreakKind BreakKind
        {
            get;
        }
    }

    public interface IRtfVisualSpecialChar : IRtfVisual
    {
        RtfVisualSpecialCharKind CharKind
        {
            get;
        }
    }

    public interface IRtfVisualText : IRtfVisual
    {
        string Text
        {
            get;
        }

        /// <summary>
        /// The text's formatting travels with each text visual rather than as separate state, so a
        /// converter such as IRtfHtmlStyleConverter can work from one item at a time.
        /// </summary>
        IRtfTextFormat Format
        {
            get;
        }
    }

    public enum RtfElementKind
    {
        Tag = 0,
        Group = 1,
        Text = 2,
    }

    public enum RtfFontPitch
    {
        Default = 0,
        Fixed = 1,
        Variable = 2,
    }

    /// <summary>
    /// Interpreter states are listed in document order: Init, InHeader, InDocument, Ended.
    /// </summary>
    public enum RtfInterpreterState
    {
        Init = 0,
        InHeader = 1,
        InDocument = 2,
        Ended = 3,
    }

    public enum RtfPropertyKind
    {
        Unknown = 0,
        IntegerNumber = 1,
        RealNumber = 2,
        Date = 3,
        Boolean = 4,
        Text = 5,
    }

    public enum RtfTextAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2,
        Justify = 3,
    }

    public enum RtfVisualBreakKind
    {
        Line = 0,
        Page = 1,
        Paragraph = 2,
        Section = 3,
    }

    public enum RtfVisualImageFormat
    {
        Emf = 0,
        Png = 1,
        Jpg = 2,
        Wmf = 3,
        Bmp = 4,
    }

    public enum RtfVisualKind
    {
        Text = 0,
        Break = 1,
        Special = 2,
        Image = 3,
    }

    public enum RtfVisualSpecialCharKind
    {
        Tabulator = 0,
        ParagraphNumberBegin = 1,
        ParagraphNumberEnd = 2,
        NonBreakingSpace = 3,
        EmDash = 4,
        EnDash = 5,
        EmSpace = 6,
        EnSpace = 7,
        QmSpace = 8,
        Bullet = 9,
        LeftSingleQuote = 10,
        RightSingleQuote = 11,
        LeftDoubleQuote = 12,
        RightDoubleQuote = 13,
        OptionalHyphen = 14,
        NonBreakingHyphen = 15,
    }
}
