/*
 * Turns a recovered EmailItem into a saved EML file. EmailItemToEMLMail copies the body,
 * recipients, sender, subject, date and attachments onto a Mail and saves it. GetMail does the
 * same copying without saving, and it calls itself for each embedded message, so nested messages
 * at any depth become attached .eml content. RTF bodies become HTML by going through ParseRtf,
 * InterpretRtf and ConvertHtml in that order, and one shared ProgramSettings instance drives each
 * of those steps. A static counter shared by both mapping methods names the temporary .eml files,
 * and every temporary file goes into a temp folder beside the entry assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Itenso.Rtf;
using Itenso.Rtf.Converter.Html;
using Itenso.Rtf.Converter.Image;
using Itenso.Rtf.Interpreter;
using Itenso.Rtf.Parser;
using Itenso.Rtf.Support;
using SysEML;
using PrinoVex.Recovery.Email;
using Attachment = PrinoVex.Recovery.Email.Attachment;

namespace EmailRecovery
{
	internal class OSTEMLMapper
	{
		/// <summary>
		/// Removes control characters from the start of the string only, so trailing ones and any
		/// in the middle stay: "\r\nHello\t" becomes "Hello\t". A null input comes back as null. An
		/// all-control string gives an empty string, because intStart reaches Length and zero
		/// characters are kept.
		/// </summary>
		internal static string TrimString(string p_strToTrim)
		{
			int intStart = 0;
			char[] arrChars = null;
			string result;
			try
			{
				if (p_strToTrim != null)
				{
					arrChars = p_strToTrim.ToCharArray();
					while (intStart < arrChars.Length && char.IsControl(arrChars[intStart]))
					{
						intStart++;
					}
					if (intStart < arrChars.Length)
					{
						// Shifts the kept characters to the front in place, so the first Length -
						// intStart characters make up the result.
						Array.Copy(arrChars, intStart, arrChars, 0, arrChars.Length - intStart);
					}
					result = new string(arrChars, 0, arrChars.Length - intStart);
				}
				else
				{
					result = p_strToTrim;
				}
			}
			catch (Exception)
			{
				result = p_strToTrim;
			}
			return result;
		}

		/// <summary>
		/// Fills p_objEMLMail from p_objMail, saves it to p_strDestPath and returns whether Save
		/// succeeded. An exception outside the per-attachment try, such as an unknown charset name,
		/// leaves the result false and nothing is saved. Each field is copied only when its source
		/// value is non-empty; otherwise the Mail keeps what it already had.
		/// </summary>
		internal static bool EmailItemToEMLMail(EmailItem p_objMail, Mail p_objEMLMail, string p_strDestPath)
		{
			bool result = false;
			try
			{
				if (p_objMail.ByteArrHtmlBody != null && p_objMail.ByteArrHtmlBody.Length != 0)
				{
					string strHtml = new UTF8Encoding().GetString(p_objMail.ByteArrHtmlBody);
					string strCharset = "";
					string strCharsetKey = "charset=";
					int intStart = strHtml.IndexOf(strCharsetKey, StringComparison.OrdinalIgnoreCase);
					int intEnd = -1;
					int count = 0;
					Encoding encoding = null;
					if (intStart != -1)
					{
						// The value ends at the first quote, then the first ';', then the first
						// space. An opening quote is skipped, so in charset="iso-8859-1" the
						// value found is iso-8859-1. Each search starts one character past the
						// value start, so a one-character value can't be cut off.
						intStart += strCharsetKey.Length;
						if (intStart < strHtml.Length && strHtml[intStart] == '"')
						{
							intStart++;
						}
						intEnd = strHtml.IndexOf("\"", intStart + 1);
						if (intEnd == -1)
						{
							intEnd = strHtml.IndexOf(";", intStart + 1);
						}
						if (intEnd == -1)
						{
							intEnd = strHtml.IndexOf(" ", intStart + 1);
						}
						if (intEnd != -1 && intEnd > intStart)
						{
							count = intEnd - intStart;
						}
						if (count > 0)
						{
							strCharset = strHtml.Substring(intStart, count);
						}
					}
					// A codepage other than -1 wins over the declared charset. The bytes were read
					// as UTF-8 only to find the charset text, and here they are decoded again with
					// the chosen encoding. With no codepage, a page declaring iso-8859-1 therefore
					// has its bytes read as Latin-1.
					if (p_objMail.InternetCodepage != -1)
					{
						encoding = Encoding.GetEncoding(p_objMail.InternetCodepage);
					}
					else
					{
						// An empty charset, or one containing lowercase "unicode", falls back to
						// UTF-8. Only a charset taken from the HTML is copied to the Mail's
						// Charset.
						if (strCharset.Contains("unicode") || strCharset.Trim() == "")
						{
							encoding = Encoding.GetEncoding("utf-8");
						}
						else
						{
							encoding = Encoding.GetEncoding(strCharset);
							p_objEMLMail.Charset = strCharset;
						}
					}
					p_objEMLMail.HTMLBody = encoding.GetString(p_objMail.ByteArrHtmlBody);
				}
				else
				{
					// Without HTML bytes the plain-text Body is used. The RTF body is converted
					// only when Body is empty, so a message with both keeps only the plain text.
					if (!string.IsNullOrEmpty(p_objMail.Body))
					{
						p_objEMLMail.Body = p_objMail.Body;
					}
					else
					{
						if (!string.IsNullOrEmpty(p_objMail.RTFBody))
						{
							// The temp folder is the entry assembly's directory plus "temp": for
							// C:\App\tool.exe, removing the file name leaves C:\App\ and the
							// result is C:\App\temp. The RTF is written to Temp.rtf there because
							// ParseRtf reads from a file path, and the file is deleted after
							// conversion.
							string strTempDir = Assembly.GetEntryAssembly().Location;
							FileInfo fileInfo = new FileInfo(strTempDir);
							strTempDir = strTempDir.Remove(strTempDir.IndexOf(fileInfo.Name));
							strTempDir += "temp";
							if (!Directory.Exists(strTempDir))
							{
								Directory.CreateDirectory(strTempDir);
							}
							StreamWriter streamWriter = new StreamWriter(strTempDir + "\\Temp.rtf");
							streamWriter.Write(p_objMail.RTFBody);
							streamWriter.Close();
							// InterpretRtf and ConvertHtml get the same image adapter, so both
							// steps use one image file name pattern and format. If conversion
							// fails, ConvertHtml returns null and HTMLBody is set to null.
							IRtfVisualImageAdapter imageAdapter = new RtfVisualImageAdapter(OSTEMLMapper.settings.ImageFileNamePattern, OSTEMLMapper.settings.ImageFormat);
							IRtfGroup structure = OSTEMLMapper.ParseRtf(strTempDir + "\\Temp.rtf");
							IRtfDocument rtfDocument = OSTEMLMapper.InterpretRtf(structure, imageAdapter);
							string html = OSTEMLMapper.ConvertHtml(rtfDocument, imageAdapter);
							p_objEMLMail.HTMLBody = html;
							if (File.Exists(strTempDir + "\\Temp.rtf"))
							{
								File.Delete(strTempDir + "\\Temp.rtf");
							}
						}
					}
				}
				if (p_objMail.BCC != null && p_objMail.BCC.Length != 0 && !string.IsNullOrEmpty(p_objMail.BCC))
				{
					p_objEMLMail.MultipleBcc = p_objMail.BCC;
				}
				if (p_objMail.CC != null && p_objMail.CC.Length != 0 && !string.IsNullOrEmpty(p_objMail.CC))
				{
					p_objEMLMail.MultipleCC = p_objMail.CC;
				}
				if (p_objMail.To != null && p_objMail.To.Length != 0 && !string.IsNullOrEmpty(p_objMail.To))
				{
					p_objEMLMail.MultipleTo = p_objMail.To;
				}
				if (!string.IsNullOrEmpty(p_objMail.SenderEmailAddress))
				{
					p_objEMLMail.FromAddress = p_objMail.SenderEmailAddress;
				}
				if (!string.IsNullOrEmpty(p_objMail.SenderName))
				{
					p_objEMLMail.From = p_objMail.SenderName;
				}
				if (!string.IsNullOrEmpty(p_objMail.Subject))
				{
					p_objEMLMail.Subject = OSTEMLMapper.TrimString(p_objMail.Subject);
				}
				if (!string.IsNullOrEmpty(p_objMail.SentOn.ToString()))
				{
					p_objEMLMail.LocalDate = p_objMail.SentOn;
				}
				if (p_objMail.Attachments != null && p_objMail.Attachments.Count > 0)
				{
					foreach (Attachment attachment in p_objMail.Attachments)
					{
						if (attachment != null)
						{
							// An attachment is kept only if it has bytes or is an embedded
							// message, so a file attachment whose AsArray is null is dropped.
							if (attachment.AsArray != null || attachment.IsEmbedded)
							{
								// The name test is a case-sensitive substring match: "driver.sys"
								// and "a.sys.txt" are skipped, while "DRIVER.SYS" is kept.
								if (!attachment.FileName.Contains(".vxd") && !attachment.FileName.Contains(".sys") && !attachment.FileName.Contains(".lib"))
								{
									// Because of this inner try, an attachment that fails is
									// dropped while the rest are still added and the mail is still
									// saved.
									try
									{
										if (attachment.IsEmbedded)
										{
											// GetMail maps the embedded message into its own Mail.
											// That Mail is saved as a temporary .eml, read back as
											// bytes and attached, and then its temp file is
											// deleted.
											Mail mail = new Mail();
											OSTEMLMapper.GetMail(ref mail, attachment.EmbeddedMessage, p_strDestPath);
											string strTempPath = Assembly.GetEntryAssembly().Location;
											FileInfo exeFileInfo = new FileInfo(strTempPath);
											// The counter is incremented before use, so the first
											// name is RecoveredMail_1 and no number repeats within
											// the process.
											string strFileName = string.Concat("RecoveredMail_", ++OSTEMLMapper.m_intCount);
											strTempPath = strTempPath.Remove(strTempPath.IndexOf(exeFileInfo.Name));
											strTempPath += "temp";
											if (!Directory.Exists(strTempPath))
											{
												Directory.CreateDirectory(strTempPath);
											}
											strTempPath = strTempPath + "\\" + strFileName + ".eml";
											mail.Save(strTempPath);
											byte[] content = mail.GetContent(strTempPath);
											p_objEMLMail.AttachMessage(content);
											if (File.Exists(strTempPath))
											{
												File.Delete(strTempPath);
											}
										}
										else
										{
											p_objEMLMail.AddAttachmentFile(attachment.FileName, attachment.AsArray);
										}
									}
									catch (Exception)
									{
									}
								}
							}
						}
					}
				}
				if (p_objEMLMail.Save(p_strDestPath))
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Does the same mapping as EmailItemToEMLMail onto the Mail passed by ref but does not
		/// save it; the caller saves. Every exception is swallowed, so a failure leaves the Mail
		/// partly filled. It adds one body source: when there are no HTML bytes and no plain Body,
		/// a non-empty HTMLBody string is used.
		/// </summary>
		private static void GetMail(ref Mail p_objEMLMail, EmailItem p_objMail, string p_strDestPath)
		{
			try
			{
				if (p_objMail.ByteArrHtmlBody != null && p_objMail.ByteArrHtmlBody.Length != 0)
				{
					string strHtml = new UTF8Encoding().GetString(p_objMail.ByteArrHtmlBody);
					string strCharsetKey = "charset=";
					string strCharset = "";
					int intStart = strHtml.IndexOf(strCharsetKey, StringComparison.OrdinalIgnoreCase);
					int intEnd = -1;
					int count = 0;
					if (intStart != -1)
					{
						intStart += strCharsetKey.Length;
						if (intStart < strHtml.Length && strHtml[intStart] == '"')
						{
							intStart++;
						}
						intEnd = strHtml.IndexOf("\"", intStart + 1);
						if (intEnd == -1)
						{
							intEnd = strHtml.IndexOf(";", intStart + 1);
						}
						if (intEnd == -1)
						{
							intEnd = strHtml.IndexOf(" ", intStart + 1);
						}
						if (intEnd != -1 && intEnd > intStart)
						{
							count = intEnd - intStart;
						}
						if (count > 0)
						{
							strCharset = strHtml.Substring(intStart, count);
						}
					}
					// The HTML bytes are decoded as in EmailItemToEMLMail: the internet codepage
					// first, then the declared charset, UTF-8 when that is empty or "unicode".
					Encoding encoding = p_objMail.InternetCodepage != -1 ? Encoding.GetEncoding(p_objMail.InternetCodepage) : (strCharset.Contains("unicode") || strCharset.Trim() == "" ? Encoding.UTF8 : Encoding.GetEncoding(strCharset));
					p_objEMLMail.HTMLBody = encoding.GetString(p_objMail.ByteArrHtmlBody);
				}
				else
				{
					if (!string.IsNullOrEmpty(p_objMail.Body))
					{
						p_objEMLMail.Body = p_objMail.Body;
					}
					else
					{
						if (!string.IsNullOrEmpty(p_objMail.HTMLBody))
						{
							p_objEMLMail.HTMLBody = p_objMail.HTMLBody;
						}
						else
						{
							if (!string.IsNullOrEmpty(p_objMail.RTFBody))
							{
								string strTempDir = Assembly.GetEntryAssembly().Location;
								FileInfo fileInfo = new FileInfo(strTempDir);
								strTempDir = strTempDir.Remove(strTempDir.IndexOf(fileInfo.Name));
								strTempDir += "temp";
								if (!Directory.Exists(strTempDir))
								{
									Directory.CreateDirectory(strTempDir);
								}
								StreamWriter streamWriter = new StreamWriter(strTempDir + "\\Temp.rtf");
								streamWriter.Write(p_objMail.RTFBody);
								streamWriter.Close();
								IRtfVisualImageAdapter imageAdapter = new RtfVisualImageAdapter(OSTEMLMapper.settings.ImageFileNamePattern, OSTEMLMapper.settings.ImageFormat);
								IRtfGroup structure = OSTEMLMapper.ParseRtf(strTempDir + "\\Temp.rtf");
								IRtfDocument rtfDocument = OSTEMLMapper.InterpretRtf(structure, imageAdapter);
								string html = OSTEMLMapper.ConvertHtml(rtfDocument, imageAdapter);
								p_objEMLMail.HTMLBody = html;
								if (File.Exists(strTempDir + "\\Temp.rtf"))
								{
									File.Delete(strTempDir + "\\Temp.rtf");
								}
							}
						}
					}
				}
				if (p_objMail.BCC != null && p_objMail.BCC.Length != 0 && !string.IsNullOrEmpty(p_objMail.BCC))
				{
					p_objEMLMail.MultipleBcc = p_objMail.BCC;
				}
				if (p_objMail.CC != null && p_objMail.CC.Length != 0 && !string.IsNullOrEmpty(p_objMail.CC))
				{
					p_objEMLMail.MultipleCC = p_objMail.CC;
				}
				if (p_objMail.To != null && p_objMail.To.Length != 0 && !string.IsNullOrEmpty(p_objMail.To))
				{
					p_objEMLMail.MultipleTo = p_objMail.To;
				}
				if (!string.IsNullOrEmpty(p_objMail.SenderEmailAddress))
				{
					p_objEMLMail.FromAddress = p_objMail.SenderEmailAddress;
				}
				if (!string.IsNullOrEmpty(p_objMail.SenderName))
				{
					p_objEMLMail.From = p_objMail.SenderName;
				}
				if (!string.IsNullOrEmpty(p_objMail.Subject))
				{
					p_objEMLMail.Subject = OSTEMLMapper.TrimString(p_objMail.Subject);
				}
				if (!string.IsNullOrEmpty(p_objMail.SentOn.ToString()))
				{
					p_objEMLMail.LocalDate = p_objMail.SentOn;
				}
				if (p_objMail.Attachments != null && p_objMail.Attachments.Count > 0)
				{
					foreach (Attachment attachment in p_objMail.Attachments)
					{
						if (attachment != null)
						{
							if (attachment.AsArray != null || attachment.IsEmbedded)
							{
								if (!attachment.FileName.Contains(".vxd") && !attachment.FileName.Contains(".sys") && !attachment.FileName.Contains(".lib"))
								{
									try
									{
										if (attachment.IsEmbedded)
										{
											Mail mail = new Mail();
											OSTEMLMapper.GetMail(ref mail, attachment.EmbeddedMessage, p_strDestPath);
											string strTempPath = Assembly.GetEntryAssembly().Location;
											FileInfo exeFileInfo = new FileInfo(strTempPath);
											// These names use "Recovered Mail_" with a space but
											// draw on the same m_intCount, so numbers stay unique
											// across both methods.
											string strFileName = string.Concat("Recovered Mail_", ++OSTEMLMapper.m_intCount);
											strTempPath = strTempPath.Remove(strTempPath.IndexOf(exeFileInfo.Name));
											strTempPath += "temp";
											if (!Directory.Exists(strTempPath))
											{
												Directory.CreateDirectory(strTempPath);
											}
											strTempPath = strTempPath + "\\" + strFileName + ".eml";
											mail.Save(strTempPath);
											byte[] content = mail.GetContent(strTempPath);
											p_objEMLMail.AttachMessage(content);
											if (File.Exists(strTempPath))
											{
												File.Delete(strTempPath);
											}
										}
										else
										{
											p_objEMLMail.AddAttachmentFile(attachment.FileName, attachment.AsArray);
										}
									}
									catch (Exception)
									{
									}
								}
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Builds converter settings from the shared ProgramSettings, runs the RTF-to-HTML
		/// converter, and returns the HTML, or null on any exception. CharacterSet, ConvertScope
		/// and VisualHyperlinkPattern are copied only when set (non-null, not None, non-empty), so
		/// otherwise the converter's own defaults stay.
		/// </summary>
		private static string ConvertHtml(IRtfDocument rtfDocument, IRtfVisualImageAdapter imageAdapter)
		{
			string result = null;
			try
			{
				RtfHtmlConvertSettings rtfHtmlConvertSettings = new RtfHtmlConvertSettings(imageAdapter);
				if (OSTEMLMapper.settings.CharacterSet != null)
				{
					rtfHtmlConvertSettings.CharacterSet = OSTEMLMapper.settings.CharacterSet;
				}
				rtfHtmlConvertSettings.Title = OSTEMLMapper.settings.SourceFileNameWithoutExtension;
				rtfHtmlConvertSettings.ImagesPath = OSTEMLMapper.settings.ImagesPath;
				rtfHtmlConvertSettings.IsShowHiddenText = OSTEMLMapper.settings.ShowHiddenText;
				rtfHtmlConvertSettings.UseNonBreakingSpaces = OSTEMLMapper.settings.UseNonBreakingSpaces;
				if (OSTEMLMapper.settings.ConvertScope != RtfHtmlConvertScope.None)
				{
					rtfHtmlConvertSettings.ConvertScope = OSTEMLMapper.settings.ConvertScope;
				}
				if (!string.IsNullOrEmpty(OSTEMLMapper.settings.StyleSheets))
				{
					// Style sheets are a comma-separated list with no trimming: "a.css,b.css"
					// gives two links, and "a.css, b.css" keeps the leading space in the second
					// link.
					string[] collection = OSTEMLMapper.settings.StyleSheets.Split(new char[]
					{
						','
					});
					rtfHtmlConvertSettings.StyleSheetLinks.AddRange(collection);
				}
				rtfHtmlConvertSettings.ConvertVisualHyperlinks = OSTEMLMapper.settings.ConvertVisualHyperlinks;
				if (!string.IsNullOrEmpty(OSTEMLMapper.settings.VisualHyperlinkPattern))
				{
					rtfHtmlConvertSettings.VisualHyperlinkPattern = OSTEMLMapper.settings.VisualHyperlinkPattern;
				}
				rtfHtmlConvertSettings.SpecialCharsRepresentation = OSTEMLMapper.settings.SpecialCharsRepresentation;
				RtfHtmlConverter rtfHtmlConverter = new RtfHtmlConverter(rtfDocument, rtfHtmlConvertSettings);
				result = rtfHtmlConverter.Convert();
			}
			catch (Exception)
			{
				return null;
			}
			return result;
		}

		/// <summary>
		/// Reads the RTF file into a group tree through a structure-builder listener and returns
		/// null on any failure. When LogParser is on, a file logger is added as a second listener,
		/// writing to a .parser.log name built from LogDirectory.
		/// </summary>
		private static IRtfGroup ParseRtf(string p_strRtfPath)
		{
			IRtfGroup result;
			try
			{
				RtfParserListenerFileLogger listener = null;
				if (OSTEMLMapper.settings.LogParser)
				{
					string destinationFileName = OSTEMLMapper.settings.BuildDestinationFileName(OSTEMLMapper.settings.LogDirectory, ".parser.log");
					listener = new RtfParserListenerFileLogger(destinationFileName);
				}
				using (FileStream fileStream = File.Open(p_strRtfPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					RtfParserListenerStructureBuilder rtfParserListenerStructureBuilder = new RtfParserListenerStructureBuilder();
					RtfParser rtfParser = new RtfParser(new IRtfParserListener[]
					{
						rtfParserListenerStructureBuilder
					});
					// Parsing stops at the end of the first root group, so any content after its
					// closing brace is ignored.
					rtfParser.IgnoreContentAfterRootGroup = true;
					if (listener != null)
					{
						rtfParser.AddParserListener(listener);
					}
					rtfParser.Parse(new RtfSource(fileStream));
					result = rtfParserListenerStructureBuilder.StructureRoot;
				}
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Turns the parsed tree into an RTF document, or returns null if building fails. When
		/// SaveImage is on, an image converter listener saves pictures into DestinationDirectory
		/// through the shared adapter, with ScaleExtension 0.5 when ExtendedImageScale is set. When
		/// SaveImage is off, that listener is null.
		/// </summary>
		private static IRtfDocument InterpretRtf(IRtfGroup rtfStructure, IRtfVisualImageAdapter imageAdapter)
		{
			IRtfDocument result = null;
			RtfInterpreterListenerFileLogger rtfInterpreterListenerFileLogger = null;
			try
			{
				RtfImageConverter rtfImageConverter = null;
				if (OSTEMLMapper.settings.SaveImage)
				{
					RtfImageConvertSettings rtfImageConvertSettings = new RtfImageConvertSettings(imageAdapter);
					rtfImageConvertSettings.ImagesPath = OSTEMLMapper.settings.DestinationDirectory;
					rtfImageConvertSettings.BackgroundColor = OSTEMLMapper.settings.ImageBackgroundColor;
					if (OSTEMLMapper.settings.ExtendedImageScale)
					{
						rtfImageConvertSettings.ScaleExtension = 0.5f;
					}
					rtfImageConverter = new RtfImageConverter(rtfImageConvertSettings);
				}
				result = RtfInterpreterTool.BuildDoc(rtfStructure, new IRtfInterpreterListener[]
				{
					rtfInterpreterListenerFileLogger,
					rtfImageConverter
				});
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Numbers the temporary embedded-message files for both mapping methods. It is static and
		/// never reset in this class, so numbering climbs from 1 for the life of the process.
		/// </summary>
		private static int m_intCount = 0;

		/// <summary>
		/// One ProgramSettings is created when the class is first used. The image adapter,
		/// ParseRtf, InterpretRtf and ConvertHtml all read it, so changing it affects every RTF
		/// conversion.
		/// </summary>
		private static ProgramSettings settings = new ProgramSettings();
	}
}
