using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MetroFramework;

namespace AlveFen
{
    public class CTextFileWriter
    {
        private FileStream m_fStream;
        private bool m_bIsOpen = false;
        private string m_sFileName = String.Empty;
        StreamWriter m_fStreamWriter = null;

        /*---------------------------------------------------------
		CONSTRUCTOR(S)
		---------------------------------------------------------*/
        public CTextFileWriter(String cFileName)
        {
            this.m_sFileName = cFileName;
        }

        /*---------------------------------------------------------
		PUBLIC METHODS
		---------------------------------------------------------*/
        public bool Open()
        {
            if (this.m_bIsOpen == false)
            {
                try
                {
                    m_fStream = File.Open(this.m_sFileName, FileMode.Create, FileAccess.Write, FileShare.None);
                    m_fStreamWriter = new StreamWriter(m_fStream, System.Text.Encoding.UTF8);

                    m_bIsOpen = true;
                }
                catch { }
            }
            return this.m_bIsOpen;
        }

        public void Close()
        {
            if (m_bIsOpen == true)
            {
                m_fStreamWriter.Close();
                m_fStream.Close();
                m_bIsOpen = false;
            }
        }

        public bool WriteLine(string sParameter, string sValue)
        {

            bool bState = false;
            if (m_bIsOpen == true)
            {
                if (String.IsNullOrWhiteSpace(sParameter) && String.IsNullOrWhiteSpace(sValue))
                {
                    bState = false;
                }
                else
                {
                    m_fStreamWriter.Write(sParameter);
                    m_fStreamWriter.Write(CStringTokenizer.c_chTokenizerAssignment);
                    m_fStreamWriter.WriteLine(sValue);
                    bState = true;
                }
            }
            return bState;
        }

        public bool WriteLine(string sValue)
        {

            bool bState = false;
            if (m_bIsOpen == true)
            {
                if (String.IsNullOrWhiteSpace(sValue))
                {
                    bState = false;
                }
                else
                {
                    m_fStreamWriter.WriteLine(sValue);
                    bState = true;
                }
            }
            return bState;
        }

        public bool WriteHeader()
        {

            bool bState = false;
            if (m_bIsOpen == true)
            {
                m_fStreamWriter.WriteLine("#---------------------------------------------");
                m_fStreamWriter.WriteLine("# TSE Veldanix");
                m_fStreamWriter.WriteLine("# Do NOT Edit, file is generated automatically!");
                m_fStreamWriter.WriteLine("#---------------------------------------------");
                m_fStreamWriter.WriteLine();
                bState = true;
            }
            return bState;
        }

        public bool CreateFile()
        {
            bool bState = false;
            try
            {
                if (File.Exists(m_sFileName) == false)
                {
                    StreamWriter newUserinfoFileStream = new StreamWriter(m_sFileName);
                    newUserinfoFileStream.Close();
                    bState = File.Exists(m_sFileName);
                }
            }
            catch (Exception)
            {
                MetroMessageBox.Show(null, "Create file is failed!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return bState;
        }

        public bool WriteSection(string sSection)
        {
            bool bState = false;
            if (m_bIsOpen == true)
            {
                m_fStreamWriter.Write(CStringTokenizer.c_chSquaredBracketOpen);
                m_fStreamWriter.Write(sSection);
                m_fStreamWriter.WriteLine(CStringTokenizer.c_chSquaredBracketClose);
                bState = true;
            }
            return bState;
        }

    } // End of class CTextFileWriter
}
