/*
 * Reads a text file line by line. Open wraps a read-only, read-shared FileStream in a
 * StreamReader. ReadLine pulls lines from that reader and sets the end flag that IsEndOfFile
 * reports, and ReadNextLine builds on ReadLine to skip blank and '#' lines. getNextLine reads raw
 * bytes from the same FileStream, and because the StreamReader buffers ahead, the two read paths
 * do not share a position. Open failures are shown in a message box instead of being thrown, and
 * Close releases both streams so that Open can run again.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MetroFramework;

namespace AlveFen
{
    public class CTextFileReader
    {
        //-------------------------------------------------------------
        #region CONSTANTS
        private const char TextFileReaderComment = '#';

        private const int TextFileReaderLF = 0x0A; // LINE FEED
        private const int TextFileReaderCR = 0x0D; // CARRIAGE RETURN
        #endregion

        private FileStream m_ifStream;
        /// <summary>
        /// Guards every StreamReader read; while it is set, a second Open does nothing and returns
        /// false.
        /// </summary>
        private bool m_bIsOpen = false;
        /// <summary>
        /// Set when data runs out; nothing here clears it, not even Close followed by Open.
        /// </summary>
        private bool m_bIsEndOfFile = false;
        private string m_cFileName = String.Empty;
        StreamReader m_fStreamReader = null;

        /*---------------------------------------------------------
		   CONSTRUCTORS
		---------------------------------------------------------*/
        public CTextFileReader(string cFileName)
        {
            this.m_cFileName = cFileName;
        }

        /*---------------------------------------------------------
		    PUBLIC METHODS
		---------------------------------------------------------*/

        public bool Open()
        {
            bool bIsOpen = false;

            if (m_bIsOpen == false)
            {
                try
                {
                    // open file in READ mode and set it shared to support multithread processing
                    m_ifStream = File.Open(m_cFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    // This StreamReader constructor still honours a byte order mark, so a UTF-8
                    // file written by CTextFileWriter decodes as UTF-8. Files without a mark use
                    // Encoding.Default.
                    m_fStreamReader = new StreamReader(m_ifStream, Encoding.Default);

                    if (m_ifStream.CanRead)
                    {
                        m_bIsOpen = true;
                        bIsOpen = true;
                    }
                }
                catch (FileNotFoundException exception)
                {
                    // Both handlers show a modal error box and return false, so no exception
                    // reaches the caller.
                    MetroMessageBox.Show(null, exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exception)
                {
                    MetroMessageBox.Show(null, exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return bIsOpen;
        }

        public void Close()
        {
            if (m_bIsOpen == true)
            {
                m_fStreamReader.Close();
                m_ifStream.Close();
                m_bIsOpen = false;
            }
        }

        /// <summary>
        /// Calls ReadLine until a line that is neither blank nor a comment appears, or the file
        /// ends. The '#' test checks the untrimmed first character, so "  # note" counts as data,
        /// and the returned line keeps its own whitespace. For example, the lines "# c", "", "   ",
        /// " key=1" yield " key=1" and true. At the end, or when the file is not open, it yields an
        /// empty string and false.
        /// </summary>
        public bool ReadNextLine(out string cLine)
        {
            bool bIsLineValid = false;
            bool bLineRead = false;
            string cValue = String.Empty;
            string cBuffer = String.Empty;

            if (m_bIsOpen)
            {
                do
                {
                    bLineRead = ReadLine(ref cBuffer);
                    if (bLineRead)
                    {
                        if (cBuffer.Length > 0)
                        {
                            if (cBuffer[0] != CTextFileReader.TextFileReaderComment)
                            {
                                cValue = cBuffer.Trim();
                                if (cValue.Length > 0)
                                {
                                    bIsLineValid = true;
                                } // >0
                            } // endif CTextFileReader.TextFileReaderComment
                        }
                    }
                    else
                    {
                        // endfile
                        bIsLineValid = true;
                    }
                }
                while (bIsLineValid == false);
            }

            if (bLineRead == false)
            {
                cLine = String.Empty;
            }
            else
            {
                cLine = cBuffer;
            }
            return bLineRead;
        }
        
        /// <summary>
        /// Casts each byte to a char, so a multi-byte UTF-8 character becomes several chars. LF
        /// ends the line and CR is dropped wherever it occurs, so "ab\r\n" gives "ab". A blank line
        /// also returns false, and only IsEndOfFile tells it apart from the end. Open must already
        /// have succeeded.
        /// </summary>
        public bool getNextLine(ref string cLine)
        {
            bool bEndOfLine = false;
            bool bLineValid = true;

            StringBuilder sbLine = new StringBuilder();

            while (bEndOfLine == false && bLineValid == true)
            {
                int iChar = m_ifStream.ReadByte();

                if (iChar != -1)
                {
                    switch (iChar)
                    {
                        case CTextFileReader.TextFileReaderLF:
                            bEndOfLine = true;
                            break;

                        case CTextFileReader.TextFileReaderCR:
                            // do nothing
                            break;

                        default:
                            sbLine.Append((char)iChar);
                            break;
                    }
                }
                else
                {
                    m_bIsEndOfFile = true;
                    bLineValid = false;
                }
            }

            cLine = sbLine.ToString();

            // The result depends on length alone, so a final line without LF still counts if it
            // has text.
            if (cLine.Length == 0)
            {
                bLineValid = false;
            }
            else
            {
                bLineValid = true;
            }

            return bLineValid;
        }

        public bool IsEndOfFile()
        {
            return this.m_bIsEndOfFile;
        }

        public bool ReadLine(ref string cLine)
        {
            bool bFilled = false;
            if (m_bIsOpen)
            {
                // If Peek is below zero, no characters remain, and cLine keeps its prior content.
                // When the file is closed, false is returned and the end flag is not touched.
                if (m_fStreamReader.Peek() >= 0)
                {
                    cLine = m_fStreamReader.ReadLine();
                    bFilled = true;
                }
                else
                {
                    m_bIsEndOfFile = true;
                }
            }
            return bFilled;
        }
    } // End of class CTextFileReader
}
