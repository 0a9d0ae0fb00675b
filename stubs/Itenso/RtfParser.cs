// Replaces the Itenso RTF library's parser, source, interpreter tool, file loggers and image adapter; the group tree
// is kept minimal: the root group holds the RTF text it spans, which the converters hand to RtfPipe.
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using Itenso.Rtf.Interpreter;
using Itenso.Rtf.Parser;

namespace Itenso.Rtf.Support
{
    /// <summary>RTF text read from a stream.</summary>
    public class RtfSource : IRtfSource
    {
        public RtfSource(Stream p_objStream)
        {
            Reader = new StreamReader(p_objStream);
        }

        public TextReader Reader { get; private set; }
    }

    /// <summary>Builds the document of a parsed root group.</summary>
    public static class RtfInterpreterTool
    {
        /// <summary>Makes the document of p_objGroup and tells each listener (null entries are skipped).</summary>
        public static IRtfDocument BuildDoc(IRtfGroup p_objGroup, params IRtfInterpreterListener[] p_arrListeners)
        {
            if (p_objGroup == null)
                throw new ArgumentNullException("p_objGroup");
            IRtfDocument objDocument = new RtfDocument(p_objGroup.RtfText);
            foreach (IRtfInterpreterListener objListener in p_arrListeners ?? new IRtfInterpreterListener[0])
                if (objListener != null)
                    objListener.EndDocument(objDocument);
            return objDocument;
        }
    }
}

namespace Itenso.Rtf.Parser
{
    internal class RtfGroup : IRtfGroup
    {
        public RtfGroup(string p_strRtf) { RtfText = p_strRtf; }

        public string RtfText { get; private set; }
    }

    /// <summary>Reads the RTF text and finds its root group; text after that group is refused unless IgnoreContentAfterRootGroup. Listeners are told the root group, or why the parse failed.</summary>
    public class RtfParser
    {
        private readonly List<IRtfParserListener> m_lstListeners = new List<IRtfParserListener>();

        public RtfParser(params IRtfParserListener[] p_arrListeners)
        {
            m_lstListeners.AddRange(p_arrListeners);
        }

        public bool IgnoreContentAfterRootGroup { get; set; }

        public void AddParserListener(IRtfParserListener p_objListener)
        {
            m_lstListeners.Add(p_objListener);
        }

        public void Parse(IRtfSource p_objSource)
        {
            try
            {
                string strRtf = p_objSource.Reader.ReadToEnd();
                int intStart = 0;
                while (intStart < strRtf.Length && char.IsWhiteSpace(strRtf[intStart]))
                    intStart++;
                if (intStart == strRtf.Length || strRtf[intStart] != '{')
                    throw new FormatException("RTF does not start with a group");
                int intEnd = GroupEnd(strRtf, intStart);
                if (intEnd < 0)
                    throw new FormatException("RTF root group is not closed");
                if (!IgnoreContentAfterRootGroup && strRtf.Substring(intEnd + 1).Trim('\0', ' ', '\t', '\r', '\n').Length > 0)
                    throw new FormatException("content after the RTF root group");
                IRtfGroup objRoot = new RtfGroup(strRtf.Substring(intStart, intEnd - intStart + 1));
                m_lstListeners.ForEach(l => l.ParseSuccess(objRoot));
            }
            catch (Exception ex)
            {
                m_lstListeners.ForEach(l => l.ParseFail(ex.Message));
                throw;
            }
        }

        /// <summary>Index of the '}' closing the group opened at p_intStart, or -1; escaped braces are skipped.</summary>
        internal static int GroupEnd(string p_strRtf, int p_intStart)
        {
            int intDepth = 0;
            for (int i = p_intStart; i < p_strRtf.Length; i++)
            {
                if (p_strRtf[i] == '\\') i++;
                else if (p_strRtf[i] == '{') intDepth++;
                else if (p_strRtf[i] == '}' && --intDepth == 0) return i;
            }
            return -1;
        }
    }

    /// <summary>Keeps the parsed root group as StructureRoot.</summary>
    public class RtfParserListenerStructureBuilder : IRtfParserListener
    {
        public IRtfGroup StructureRoot { get; private set; }

        public void ParseSuccess(IRtfGroup p_objRoot) { StructureRoot = p_objRoot; }

        public void ParseFail(string p_strReason) { StructureRoot = null; }
    }

    /// <summary>Writes the parse events to a log file.</summary>
    public class RtfParserListenerFileLogger : IRtfParserListener
    {
        private readonly string m_strFileName;

        public RtfParserListenerFileLogger(string p_strFileName) { m_strFileName = p_strFileName; }

        public void ParseSuccess(IRtfGroup p_objRoot)
        {
            File.AppendAllText(m_strFileName, "ParseSuccess: root group of " + p_objRoot.RtfText.Length + " characters" + Environment.NewLine);
        }

        public void ParseFail(string p_strReason)
        {
            File.AppendAllText(m_strFileName, "ParseFail: " + p_strReason + Environment.NewLine);
        }
    }
}

namespace Itenso.Rtf.Interpreter
{
    internal class RtfDocument : IRtfDocument
    {
        public RtfDocument(string p_strRtf) { RtfText = p_strRtf; }

        public string RtfText { get; private set; }
    }

    /// <summary>Writes the interpreter events to a log file.</summary>
    public class RtfInterpreterListenerFileLogger : IRtfInterpreterListener
    {
        private readonly string m_strFileName;

        public RtfInterpreterListenerFileLogger(string p_strFileName) { m_strFileName = p_strFileName; }

        public void EndDocument(IRtfDocument p_objDocument)
        {
            File.AppendAllText(m_strFileName, "EndDocument: " + p_objDocument.RtfText.Length + " characters" + Environment.NewLine);
        }
    }

    /// <summary>Names image files by a pattern ({0} the image index, {1} the extension with its dot) and gives their format.</summary>
    public class RtfVisualImageAdapter : IRtfVisualImageAdapter
    {
        private readonly string m_strPattern;

        public RtfVisualImageAdapter(string p_strPattern, ImageFormat p_objFormat)
        {
            m_strPattern = string.IsNullOrEmpty(p_strPattern) ? "img{0}{1}" : p_strPattern;
            TargetFormat = p_objFormat;
        }

        public ImageFormat TargetFormat { get; private set; }

        /// <summary>File name of image p_intIndex: the target format's extension, else the source format's.</summary>
        public string ResolveFileName(int p_intIndex, RtfVisualImageFormat p_enmSourceFormat)
        {
            string strExtension = TargetFormat == null ? p_enmSourceFormat.ToString()
                : TargetFormat.Equals(ImageFormat.Jpeg) ? "jpg" : TargetFormat.ToString();
            return string.Format(m_strPattern, p_intIndex, "." + strExtension.ToLowerInvariant());
        }
    }
}
