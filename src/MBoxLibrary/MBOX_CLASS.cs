/*
 * Writes e-mail messages into a single mbox file and opens mbox files for reading. MBoxWriter
 * opens the target in create or append mode. When the managed FileStream constructor throws, it
 * retries through Win32 CreateFile with a long-path prefix. AddMailFromPath loads an .eml file
 * through the Chilkat mail object, builds the "From " separator line, escapes body lines that
 * start with From, and writes the MIME text through the shared BinaryWriter. If getting or writing
 * that text fails, WriteBinary copies the raw file instead. Failures are logged and returned
 * rather than thrown. Calls go constructor, then AddMailFromPath any number of times, then
 * SaveMBox.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Security.Permissions;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using System.Runtime.ConstrainedExecution;
/*
 Mail Body in MBOX format
 1. Each message starts with "From" + " Email Address " + date in "ddd MMM d hh:mm:ss yyyy" format
 2. The MIME message follows on the next line
 3. A blank line separates each message from the next "From" line
 */
namespace MBoxLibrary
{
    /// <summary>
    /// Each instance owns one open mbox stream. oMBoxFile and oSW are shared by AddMailFromPath and
    /// WriteBinary, and stay null when neither open attempt succeeds.
    /// </summary>
    public class MBoxWriter
    {
        #region "LOGGER DECLARATION"
        private static readonly log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("MBoxLibrary");
        #endregion
        internal FileStream oMBoxFile;
        internal BinaryWriter oSW;
        /// <summary>
        /// Cleared at the start of each AddMailFromPath call and overwritten by the latest caught
        /// failure, so it only describes the most recent message.
        /// </summary>
        string sErrorMessage;

        #region "PROPERTIES"
        /// <summary>
        /// Returns the last error message
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return sErrorMessage;
            }
        }
        #endregion

        #region "METHODS"
        /// <summary>
        /// Constructor function with two different modes
        /// </summary>
        /// <param name="sMBoxFilePath">Complete MBox file path ex. C:\\MBOXInOut\\INBOX.MBOX"</param>
        /// <param name="oMode">MODE.Create </param>
        public MBoxWriter(string sMBoxFilePath, MBoxMode oMode)
        {
            try
            {
                // Create makes a new file or truncates an existing one.
                if (oMode == MBoxMode.Create)
                {
                    oMBoxFile = new FileStream(sMBoxFilePath, System.IO.FileMode.Create);
                }
                // Append opens write-only with the position at the end, creating the file if it
                // does not exist.
                if (oMode == MBoxMode.Append)
                {
                    oMBoxFile = new FileStream(sMBoxFilePath, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                }

                // With any other mode value oMBoxFile is still null, so this line throws and the
                // fallback below runs.
                oSW = new BinaryWriter(oMBoxFile);
            }
            catch (Exception ex)
            {
                try
                {
                    // The \\?\ prefix lets the wide-character CreateFile accept paths longer than
                    // MAX_PATH, and it only works with a fully qualified path.
                    string FilePathWithPrefix = @"\\?\" + sMBoxFilePath;
                    // OpenAlways keeps existing content for appending, while CreateAlways
                    // truncates, matching the two FileMode choices above.
                    FilePathCreation.ECreationDisposition oDisposition = (oMode == MBoxMode.Append) ? FilePathCreation.ECreationDisposition.OpenAlways : FilePathCreation.ECreationDisposition.CreateAlways;

                    // Share mode None blocks other openers while this writer holds the handle, and
                    // the attributes value 0 requests no special flags.
                    Microsoft.Win32.SafeHandles.SafeFileHandle res = FilePathCreation.CreateFile(FilePathWithPrefix, FilePathCreation.EFileAccess.GenericWrite, FilePathCreation.EFileShare.None, IntPtr.Zero, oDisposition, 0, IntPtr.Zero);

                    int err = Marshal.GetLastWin32Error();
                    // An invalid handle is only logged, and the writer is left without a stream.
                    if (res.IsInvalid)
                    {
                        m_objLogFile.Error("MBoxWriter  -> MBoxWriter()  :: " + "FileHandle IsInvalid" );
                    }
                    else
                    {
                        if (oMode == MBoxMode.Create)
                        {
                            oMBoxFile = new FileStream(res, System.IO.FileAccess.Write);
                        }
                        if (oMode == MBoxMode.Append)
                        {
                            oMBoxFile = new FileStream(res, System.IO.FileAccess.Write);
                            // A handle opened with OpenAlways starts at offset 0, so the position
                            // is moved to the end explicitly to append instead of overwrite.
                            oMBoxFile.Seek(0, SeekOrigin.End);
                        }

                        oSW = new BinaryWriter(oMBoxFile);
                    }
                }
                catch (Exception exc)
                {
                    // Failures are only logged and the constructor does not rethrow, so callers
                    // find out through ErrorMessage when they write.
                    m_objLogFile.Error("MBoxWriter  -> MBoxWriter()  :: " + exc.Message);
                    m_objLogFile.Error("Stack Strace :: " + exc.StackTrace);
                  
                }
               
            }
          
        }//end of constructor

        /// <summary>
        /// AddMailFromPath method reads complete eml file and append contents into MBoxFile.flat. Need To Write File Path as Parameter
        /// </summary>
        /// 
        public string AddMailFromPath(string sEMLPath)
        {
           
            // Returns an empty string when the message was written, otherwise the last error text,
            // which also stays in ErrorMessage.
            CHILKATMAILLib2.ChilkatEmail2 oMail = null;
            string sTemp = "";
            string sContent = null;
            try
            {
                sErrorMessage = string.Empty;
                oMail = new CHILKATMAILLib2.ChilkatEmail2Class();
                int Success;

                // LoadEml is tried a second time if the first call throws. A second throw reaches
                // the outermost catch.
                try
                {
                    Success = oMail.LoadEml(sEMLPath);
                }
                catch(Exception ex)
                {
                    Success = oMail.LoadEml(sEMLPath);
                }

                // A zero result counts as a failed load. The thrown exception carries the
                // library's error text into ErrorMessage through the outer catch.
                if (Success == 0)
                {
                    m_objLogFile.Debug("-------------------------------------------------------------------");
                    throw new Exception(oMail.LastErrorText);
                    
                }
                // Builds the separator as From, address, day name and month cut to three letters,
                // day without padding, TimeOfDay text and year. For example, day 5 at 9:07:03
                // gives "Tue Mar 5 09:07:03" before the year.
                StringBuilder sFrom = new StringBuilder("From ");
                // A missing sender, or one without an @, is replaced on the mail object itself so
                // the separator always has an address field.
                if (string.IsNullOrEmpty(oMail.FromAddress))
                {
                    oMail.FromAddress = "???@???.com";
                }
                else if(!oMail.FromAddress.Contains("@"))
                {
                     oMail.FromAddress = "???@???.com";
                }
                sFrom = sFrom.Append(oMail.FromAddress).Append(" ").Append(oMail.LocalDate.DayOfWeek.ToString().Substring(0, 3)).Append(" ");
                sFrom = sFrom.Append(oMail.LocalDate.ToString("MMMM", System.Globalization.CultureInfo.InvariantCulture).Substring(0, 3)).Append(" ").Append(oMail.LocalDate.Day).Append(" ").Append(oMail.LocalDate.TimeOfDay.ToString()).Append(" ").Append(oMail.LocalDate.Year);
             

                try
                {

                    // The HTML body, when one exists, and the plain body are both escaped.
                    if (oMail.HasHtmlBody() == 1)
                    {
                        // A line such as "\nFrom here" becomes "\n From here", so mbox readers do
                        // not take it for the next message's separator.
                        string sHTML = oMail.GetHtmlBody().Replace("\nFrom", "\n From").Replace("\nfrom", "\n from");
                        oMail.SetHtmlBody(sHTML);
                    }
                    oMail.Body = oMail.Body.Replace("\nFrom", "\n From").Replace("\nfrom", "\n from");
                    try
                    {
                        // Cleared so that a null or short result from GetMime also fails the
                        // length check below.
                        sTemp = null;
                        // If GetMime throws, the raw file is copied unescaped by WriteBinary and
                        // the method returns its error, "" when the copy succeeds.
                        sTemp = oMail.GetMime();
                    }
                    catch (Exception exception)
                    {

                     
                        try
                        {
                            // Nothing has been written for this message yet, so the raw copy with
                            // the same separator does not duplicate anything.
                            WriteBinary(sEMLPath, sFrom);
                            return sErrorMessage;
                        }
                        catch (Exception ex)
                        {
                            sErrorMessage =  exception.Message;
                            m_objLogFile.Error("MBoxWriter  -> AddMailFromPath()  :: " + exception.Message);
                            m_objLogFile.Error("Stack Strace :: " + exception.StackTrace);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // When escaping throws, sTemp is still the initial empty string. The Substring
                    // below then throws and sends control to the raw copy.
                    m_objLogFile.Debug("-------------------------------------------------------------------");
                    m_objLogFile.Error("MBoxWriter  -> AddMailFromPath()  :: " + ex.Message);
                    m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                }

                //Write "From" + " Email Address " + date line followed by the MIME message
                try
                {
                    // Drops one trailing CRLF so the message ends with a single blank line. For
                    // example, "...body\r\n" becomes "...body" and then gets "\r\n\r\n". A null or
                    // one-character sTemp throws here and goes to the raw copy.
                    if (sTemp.Substring(sTemp.Length - 2, 2) == "\r\n")
                    {
                        sTemp = sTemp.Substring(0, sTemp.Length - 2);
                    }
                    sContent = sFrom + "\r\n" + sTemp + "\r\n\r\n";
                    // The MIME path is written as UTF-8, while WriteBinary writes the file's lines
                    // through ISO-8859-1.
                    oSW.Write(System.Text.Encoding.UTF8.GetBytes(sContent));
                }
                catch (Exception baseexception)
                {
                    try
                    {
                        // This fallback runs for any failure in the block above, including a
                        // failed write through oSW.
                        WriteBinary(sEMLPath, sFrom);
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Debug("-------------------------------------------------------------------");
                        sErrorMessage = ex.Message;
                        m_objLogFile.Error("MBoxWriter  -> AddMailFromPath()  :: " + ex.Message);
                        m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Debug("-------------------------------------------------------------------");
                sErrorMessage = ex.Message;
                m_objLogFile.Error("MBoxWriter  -> AddMailFromPath()  :: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
    
            }
            finally
            {
                // Releases the message object's COM reference once per call when it is a COM object.
                if (oMail != null && Marshal.IsComObject(oMail)) Marshal.ReleaseComObject(oMail);
                // The local references are dropped after every call, whether it succeeded or not.
                if (oMail != null)
                {
                    oMail = null;
                }
                sTemp = null;
                sContent = null;
            }
            return sErrorMessage;
        }//End of method AddMailFromPath

        /// <summary>
        /// Writes the separator line and CRLF, then the .eml file line by line, then a terminator.
        /// Lines are copied as read, without the From escaping. Failures are stored in ErrorMessage
        /// instead of being thrown.
        /// </summary>
        private void WriteBinary(string sEMLPath,StringBuilder sEML)
        {
            try
            {
                StringBuilder oBuffer = new StringBuilder();
                oSW.Write(System.Text.Encoding.UTF8.GetBytes(sEML.ToString()));//append the from line in the file
                oSW.Write(System.Text.Encoding.UTF8.GetBytes("\r\n"));//appned only carrage return
                String line;
                // Read lines from the file until the end of
                // the file is reached.
                // ISO-8859-1 maps each byte to one character and back, so the lines are copied byte
                // for byte whatever their charset.
                Encoding oLatin1 = Encoding.GetEncoding("iso-8859-1");
                // Byte-order-mark detection is off, so leading BOM bytes are copied too. ReadLine
                // strips CR, LF or CRLF, so every line, including an unterminated last one, is
                // rewritten with CRLF.
                using (StreamReader sr = new StreamReader(sEMLPath, oLatin1, false))
                while ((line = sr.ReadLine()) != null)
                {
                    oSW.Write(oLatin1.GetBytes(line + "\r\n"));

                }
                // The last copied line already ends in CRLF, so this leaves two empty lines before
                // the next separator, one more than the MIME path writes.
                oSW.Write(System.Text.Encoding.UTF8.GetBytes("\r\n\r\n"));
            }
            catch (Exception e)
            {
                // Unlike the other error paths, this message includes the stack trace.
                sErrorMessage = e.Message + e.StackTrace;
                m_objLogFile.Error("MBoxWriter  -> WriteBinary()  :: " + e.Message);
                m_objLogFile.Error("Stack Strace :: " + e.StackTrace);
            }
        }
        //End of Method WriteBinary

        /// <summary>
        /// SaveMBox closes current MBox file
        /// </summary>
        public void SaveMBox()
        {
            try
            {
                // Closing the FileStream flushes its buffered bytes. The field is nulled, so a
                // second call does nothing. oSW still refers to the closed stream, so a later
                // AddMailFromPath fails into its error path.
                if (oMBoxFile != null)
                {
                    oMBoxFile.Close();
                    oMBoxFile = null;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MBoxWriter  -> SaveMBox()  :: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }//End of Method
        #endregion
    }//End of Class MBoxWriter





    /// <summary>
    /// Opens an existing mbox file read-only, with a StreamReader over it. Open failures are logged
    /// and leave both fields null.
    /// </summary>
    internal class MBoxReader
    {
        #region "LOGGER DECLARATION"
        private static readonly log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("MBoxLibrary");
        #endregion

         internal FileStream oMBoxFile;
         internal StreamReader oReader;

        public MBoxReader(string sMBoxFilePath)
        {
            try
            {

                oMBoxFile = new FileStream(sMBoxFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                oReader = new StreamReader(oMBoxFile);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MBoxWriter  -> MBoxWriter()  :: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }

            
        }

    }//End of class MBoxReader
    /// <summary>
    /// Holds the P/Invoke declaration and Win32 enums and structs used by the long-path fallback in
    /// MBoxWriter.
    /// </summary>
    internal class FilePathCreation
    {
        #region "Method to make the file path More than 260 when using Create file"
        #region Fields 

        public static     log4net.ILog m_objLogFile = log4net.LogManager.GetLogger("Filepath CLASS");
        /// <summary>
        /// Also sizes the inline cFileName buffer in WIN32_FIND_DATA.
        /// </summary>
        internal const int MAX_PATH = 260;
        #endregion


        #region CreateFile

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error read the failure code right after the call.
        /// CharSet.Unicode binds the wide-character entry point, the one that accepts the \\?\
        /// prefix.
        /// </summary>
        [DllImport("kernel32.dll",
            EntryPoint = "CreateFile",
            CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern SafeFileHandle CreateFile(
             string lpFileName, //FilePathWithPrefix @"\\?\" + sMBoxFilePath; this will overcome     
             //http://msdn.microsoft.com/en-us/library/aa365247
            //To enable creation file path extend more than 260
            //we need to pass value as following,  value should be "\\?\" 
            EFileAccess dwDesiredAccess,
            EFileShare dwShareMode,
            IntPtr lpSecurityAttributes,
            ECreationDisposition dwCreationDisposition,
            EFileAttributes dwFlagsAndAttributes,
            IntPtr hTemplateFile
            );
        #endregion CreateFile
        #region Flags
        /// <summary>
        /// These are the Win32 GENERIC access bits written in decimal. For example, 1073741824 is
        /// 0x40000000.
        /// </summary>
        [Flags]
        public enum EFileAccess : uint
        {
            GenericRead = 2147483648,
            GenericWrite = 1073741824,
            GenericExecute = 536870912,
            GenericAll = 268435456,
        }


        [Flags]
        public enum EFileShare : uint
        {
            None = 0x00000000,
            Read = 0x00000001,
            Write = 0x00000002,
            Delete = 0x00000004,
        }


        /// <summary>
        /// Not a flag set: CreateFile takes exactly one of these codes, 1 to 5.
        /// </summary>
        public enum ECreationDisposition : uint
        {
            New = 1,
            CreateAlways = 2,
            OpenExisting = 3,
            OpenAlways = 4,
            TruncateExisting = 5,
        }

        /// <summary>
        /// Attributes occupy the low bits and behavior flags the high bits, and both are combined
        /// into the single dwFlagsAndAttributes argument.
        /// </summary>
        [Flags]
        public enum EFileAttributes : uint
        {
            Readonly = 0x00000001,
            Hidden = 0x00000002,
            System = 0x00000004,
            Directory = 0x00000010,
            Archive = 0x00000020,
            Device = 0x00000040,
            Normal = 0x00000080,
            Temporary = 0x00000100,
            SparseFile = 0x00000200,
            ReparsePoint = 0x00000400,
            Compressed = 0x00000800,
            Offline = 0x00001000,
            NotContentIndexed = 0x00002000,
            Encrypted = 0x00004000,
            Write_Through = 0x80000000,
            Overlapped = 0x40000000,
            NoBuffering = 0x20000000,
            RandomAccess = 0x10000000,
            SequentialScan = 0x08000000,
            DeleteOnClose = 0x04000000,
            BackupSemantics = 0x02000000,
            PosixSemantics = 0x01000000,
            OpenReparsePoint = 0x00200000,
            OpenNoRecall = 0x00100000,
            FirstPipeInstance = 0x00080000
        }
        #endregion Flags
        internal static IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
        internal static int FILE_ATTRIBUTE_DIRECTORY = 0x00000010;

        /// <summary>
        /// Splits one 64-bit file time into two 32-bit halves, with the low half first as the
        /// native layout requires.
        /// </summary>
        internal struct FILETIME
        {
            internal uint dwLowDateTime;
            internal uint dwHighDateTime;
        }

        #region Structs

        #region WIN32_FIND_DATA

        /// <summary>
        /// Sequential layout with inline Unicode strings of fixed length, 260 and 14 characters.
        /// The full file size is nFileSizeHigh shifted left 32 bits plus nFileSizeLow.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct WIN32_FIND_DATA
        {
            internal System.IO.FileAttributes dwFileAttributes;
            internal FILETIME ftCreationTime;
            internal FILETIME ftLastAccessTime;
            internal FILETIME ftLastWriteTime;
            internal int nFileSizeHigh;
            internal int nFileSizeLow;
            internal int dwReserved0;
            internal int dwReserved1;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            internal string cFileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
            internal string cAlternate;
        }
        #endregion WIN32_FIND_DATA

        #region SECURITY_ATTRIBUTES
        /// <summary>
        /// Native callers set nLength to the struct size. CreateFile above is passed IntPtr.Zero
        /// instead, which means default security and no handle inheritance.
        /// </summary>
        public struct SECURITY_ATTRIBUTES
        {
            public int nLength;
            public IntPtr lpSecurityDescriptor;
            public int bInheritHandle;
        }
        #endregion SECURITY_ATTRIBUTES
        #endregion Structs
        #endregion
    }

}
