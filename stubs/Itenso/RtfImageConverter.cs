// Replaces the Itenso RTF library's image converter (Itenso.Rtf.Converter.Image): writes the document's pictures to files.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Itenso.Rtf.Parser;

namespace Itenso.Rtf.Converter.Image
{
    /// <summary>Where and how the pictures are written.</summary>
    public class RtfImageConvertSettings
    {
        public RtfImageConvertSettings(IRtfVisualImageAdapter p_objImageAdapter)
        {
            ImageAdapter = p_objImageAdapter;
        }

        public IRtfVisualImageAdapter ImageAdapter { get; private set; }

        /// <summary>Folder of the image files.</summary>
        public string ImagesPath { get; set; }

        /// <summary>Color drawn behind each picture, or none.</summary>
        public Color? BackgroundColor { get; set; }

        /// <summary>Extra scale: the pictures are written (1 + ScaleExtension) times their size.</summary>
        public float ScaleExtension { get; set; }
    }

    /// <summary>When told the document, writes each \pict group's picture (leaving out the \nonshppict copies) to ImagesPath, named and formatted by the image adapter; a picture System.Drawing can't read is written as it is.</summary>
    public class RtfImageConverter : IRtfInterpreterListener
    {
        private readonly RtfImageConvertSettings m_objSettings;

        public RtfImageConverter(RtfImageConvertSettings p_objSettings)
        {
            m_objSettings = p_objSettings;
        }

        public void EndDocument(IRtfDocument p_objDocument)
        {
            string strRtf = p_objDocument.RtfText;
            int intIndex = 0;
            for (int i = strRtf.IndexOf('{'); i >= 0 && i < strRtf.Length; i = strRtf.IndexOf('{', i + 1))
            {
                bool bPicture = string.CompareOrdinal(strRtf, i, "{\\pict", 0, 6) == 0;
                if (!bPicture && string.CompareOrdinal(strRtf, i, "{\\nonshppict", 0, 12) != 0)
                    continue;
                int intEnd = RtfParser.GroupEnd(strRtf, i);
                if (intEnd < 0)
                    break;
                if (bPicture)
                    SavePicture(strRtf.Substring(i, intEnd - i + 1), ++intIndex);
                i = intEnd;
            }
        }

        /// <summary>Collects the hex data of a \pict group (control words and inner groups skipped) and writes it.</summary>
        private void SavePicture(string p_strGroup, int p_intIndex)
        {
            StringBuilder objHex = new StringBuilder();
            for (int i = 1; i < p_strGroup.Length - 1; i++)
            {
                char c = p_strGroup[i];
                if (c == '{')
                    i = RtfParser.GroupEnd(p_strGroup, i);
                else if (c == '\\')
                    while (i + 1 < p_strGroup.Length && (char.IsLetterOrDigit(p_strGroup[i + 1]) || p_strGroup[i + 1] == '-')) i++;
                else if (Uri.IsHexDigit(c))
                    objHex.Append(c);
            }
            byte[] arrData = new byte[objHex.Length / 2];
            for (int i = 0; i < arrData.Length; i++)
                arrData[i] = Convert.ToByte(objHex.ToString(i * 2, 2), 16);

            RtfVisualImageFormat enmFormat = p_strGroup.Contains("\\pngblip") ? RtfVisualImageFormat.Png
                : p_strGroup.Contains("\\jpegblip") ? RtfVisualImageFormat.Jpg
                : p_strGroup.Contains("\\emfblip") ? RtfVisualImageFormat.Emf
                : p_strGroup.Contains("\\wmetafile") ? RtfVisualImageFormat.Wmf : RtfVisualImageFormat.Bmp;
            IRtfVisualImageAdapter objAdapter = m_objSettings.ImageAdapter;
            string strFile = Path.Combine(m_objSettings.ImagesPath ?? "", objAdapter.ResolveFileName(p_intIndex, enmFormat));
            try
            {
                float fltScale = 1 + m_objSettings.ScaleExtension;
                using (System.Drawing.Image objImage = System.Drawing.Image.FromStream(new MemoryStream(arrData)))
                using (Bitmap objBitmap = new Bitmap(Math.Max(1, (int)(objImage.Width * fltScale)), Math.Max(1, (int)(objImage.Height * fltScale))))
                {
                    using (Graphics objGraphics = Graphics.FromImage(objBitmap))
                    {
                        if (m_objSettings.BackgroundColor.HasValue)
                            objGraphics.Clear(m_objSettings.BackgroundColor.Value);
                        objGraphics.DrawImage(objImage, 0, 0, objBitmap.Width, objBitmap.Height);
                    }
                    objBitmap.Save(strFile, objAdapter.TargetFormat ?? ImageFormat.Png);
                }
            }
            catch (Exception)
            {
                File.WriteAllBytes(strFile, arrData);
            }
        }
    }
}
