/*
 * Declares contracts for CSS style entries and text-to-HTML style conversion, plus a flag set of
 * conversion scopes.
 */
using System;
using System.Collections.Specialized;

namespace Itenso.Rtf.Converter.Html
{
    public interface IRtfHtmlCssStyle
    {
        NameValueCollection Properties
        {
            get;
        }

        string SelectorName
        {
            get;
        }
    }

    public interface IRtfHtmlStyleConverter
    {
        IRtfHtmlStyle TextToHtml(IRtfVisualText visualText);
    }

    [Flags]
    public enum RtfHtmlConvertScope
    {
        None = 0,
        Document = 1,
        Html = 16,
        Head = 256,
        Body = 4096,
        Content = 65536,
        /// <summary>
        /// All is 69905, the sum 1 + 16 + 256 + 4096 + 65536, so it sets every scope flag.
        /// </summary>
        All = 69905,
    }
}
