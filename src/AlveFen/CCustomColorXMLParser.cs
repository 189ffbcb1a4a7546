/*
 * Keeps eight theme colors, which start as built-in defaults and can be replaced from an XML file
 * whose elements carry ColorName and ColorValue attributes. ParseCustomColorXml reads the file and
 * applies each pair through SetColor as it goes. It also builds a listing string of the values
 * read, with each component padded to three digits. OverwriteMetroColorValues copies the current
 * colors into MetroFramework.CustomTheme, so the file's colors only take effect if a parse ran
 * first. If it is called earlier, it pushes the defaults.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

namespace AlveFen
{
    /// <summary>
    /// Class to parse custom color values from its XML file
    /// This class is used by its instance in main().
    /// </summary>
    public class CCustomColorXMLParser
    {
        // class constants
        private const string c_sCustomColorXmlFileName = @"..\Tools\CustomColors.xml";

        /// <summary>
        /// These attributes are looked up on every element, whatever the element's own name is.
        /// </summary>
        private const string c_sXmlColorNameTag = "ColorName";
        private const string c_sXmlColorValueTag = "ColorValue";

        /// <summary>
        /// A ColorValue holds "R,G,B" and is split on ','. The listing joins these triples with
        /// ';'.
        /// </summary>
        private const char c_cColorValueSeparator = ',';
        private const char c_cColorValuePairSeparator = ';';

        /// <summary>
        /// These are the ColorName values that SetColor recognizes. Matching is exact and
        /// case-sensitive, as a C# switch on strings is.
        /// </summary>
        private const string c_sBackgroundColor_ItemName = "BackgroundColor";
        private const string c_sBorderColor_Selected_ItemName = "BorderColor_Selected";
        private const string c_sBorderColor_Unselected_ItemName = "BorderColor_Unselected";
        private const string c_sColor_Disabled_ItemName = "Color_Disabled";
        private const string c_sError_BackColor_ItemName = "Error_BackColor";
        private const string c_sInfo_BackColor_ItemName = "Info_BackColor";
        private const string c_sSuccess_BackColor_ItemName = "Success_BackColor";
        private const string c_sWarning_BackColor_ItemName = "Warning_BackColor";

        //Store default color values as class fields, to avoid reading issues
        private Color m_oBackgroundColor;
        private Color m_oBorderColor_Selected;
        private Color m_oBorderColor_Unselected;
        private Color m_oColor_Disabled;
        private Color m_oError_BackColor;
        private Color m_oInfo_BackColor;
        private Color m_oSuccess_BackColor;
        private Color m_oWarning_BackColor;
        /// <summary>
        /// Listing of colors as three-digit triples, for example "000,102,153;051,204,255;...". The
        /// constructor seeds it in field order. After a successful parse it follows the file's
        /// element order instead and holds only the entries that were read.
        /// </summary>
        private string m_sColorValues;

        public CCustomColorXMLParser()
        {
            m_oBackgroundColor = Color.FromArgb(000, 102, 153);
            m_oBorderColor_Selected = Color.FromArgb(051, 204, 255);
            m_oBorderColor_Unselected = Color.FromArgb(235, 235, 235);
            m_oColor_Disabled = Color.FromArgb(025, 025, 050);
            m_oError_BackColor = Color.FromArgb(210, 050, 045);
            m_oInfo_BackColor = Color.FromArgb(057, 179, 215);
            m_oSuccess_BackColor = Color.FromArgb(071, 164, 071);
            m_oWarning_BackColor = Color.FromArgb(237, 156, 040);
            // This string must be kept in step with the eight defaults above, because
            // ColorValuesListing returns it as is when no file has been parsed.
            m_sColorValues = "000,102,153;051,204,255;235,235,235;025,025,050;210,050,045;057,179,215;071,164,071;237,156,040";
        }

        /// <summary>
        /// use the current values of this parser to replace the UI theme colors
        /// </summary>
        public void OverwriteMetroColorValues()
        {
            MetroFramework.CustomTheme.Element_BackgroundColor = m_oBackgroundColor;
            MetroFramework.CustomTheme.Element_BorderColor_Selected = m_oBorderColor_Selected;
            MetroFramework.CustomTheme.Element_BorderColor_Unselected = m_oBorderColor_Unselected;
            MetroFramework.CustomTheme.Element_Color_Disabled = m_oColor_Disabled;
            MetroFramework.CustomTheme.MessageBox_Error_BackColor = m_oError_BackColor;
            MetroFramework.CustomTheme.MessageBox_Info_BackColor = m_oInfo_BackColor;
            MetroFramework.CustomTheme.MessageBox_Success_BackColor = m_oSuccess_BackColor;
            MetroFramework.CustomTheme.MessageBox_Warning_BackColor = m_oWarning_BackColor;
        }

        /// <summary>
        /// Try to read the custom color values and to prepare the writing string with these colors at the same time
        /// </summary>
        /// <param name="sXmlFile"></param>
        /// <returns></returns>
        public bool ParseCustomColorXml(string sXmlFile = c_sCustomColorXmlFileName)
        {
            bool bSuccess = false;
            // variables to store the result while reading
            string sColorName = string.Empty;
            string sColorValue = string.Empty;
            string sColorValues = string.Empty;
            // determine the current path
            string sCurrentPath = string.Empty;
            // A path that exists relative to the working directory is used as is. Otherwise it is
            // appended to the entry assembly's folder. For example, the default
            // "..\Tools\CustomColors.xml" then points to a Tools folder in the parent of the
            // executable's folder. If the file exists in neither place, the method returns false
            // and nothing changes.
            if (File.Exists(sXmlFile))
            {
                sCurrentPath = sXmlFile;
            }
            else
            {
                sCurrentPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\" + sXmlFile;
            }
            // Every exception is swallowed, whether it comes from malformed XML, a failed read or
            // the Remove below, and the caller only sees false. Colors are applied while reading,
            // so an error late in the file leaves the earlier colors changed even though the
            // result is false.
            try
            {
                // try reading in the current directory
                if (File.Exists(sCurrentPath))
                {
                    // alright, read ya XML
                    using (XmlTextReader reader = new XmlTextReader(sCurrentPath))
                    {
                        // This stops the reader from resolving external DTDs and entities that the
                        // file references.
                        reader.XmlResolver = null;
                        while (reader.Read())
                        {
                            // Any element at any depth counts. An element without ColorName, or
                            // with a blank ColorValue, is skipped.
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                if (reader.HasAttributes)
                                {
                                    sColorName = reader.GetAttribute(c_sXmlColorNameTag);
                                    sColorValue = string.Empty;
                                    if (!string.IsNullOrWhiteSpace(sColorName))
                                    {
                                        sColorValue = reader.GetAttribute(c_sXmlColorValueTag);
                                        if (!string.IsNullOrWhiteSpace(sColorValue))
                                        {
                                            // The listing entry is appended even when SetColor
                                            // ignores or rejects the pair, for example for an
                                            // unknown name, a wrong component count or an
                                            // unparsable number. A name that appears twice is
                                            // applied twice, so the last one wins, and it is
                                            // listed twice.
                                            SetColor(sColorName, sColorValue);
                                            // three digits at least!
                                            sColorValues += EnsureThreeDigits(sColorValue) + c_cColorValuePairSeparator;
                                        }
                                    }
                                }
                            }
                        }
                        // This drops the trailing ';'. If no element produced a pair, the string
                        // is empty, Remove throws, and the method returns false with
                        // m_sColorValues unchanged.
                        sColorValues = sColorValues.Remove(sColorValues.Length - 1);
                        m_sColorValues = sColorValues;
                        bSuccess = true;
                    }
                }
            }
            catch (Exception oException)
            {
                oException.ToString();
            }
            return bSuccess;
        }

        /// <summary>
        /// Left-pads each comma-separated component with zeros to at least three characters and
        /// rejoins them with ','. For example, "0,51,7" becomes "000,051,007". Longer components
        /// and the number of components are left as they are.
        /// </summary>
        private string EnsureThreeDigits(string sValues)
        {
            string[] saValues = sValues.Split(c_cColorValueSeparator);
            string sExtendedColorValues = string.Empty;
            for (int i = 0; i < saValues.Length; i++)
            {
                while (saValues[i].Length < 3)
                {
                    saValues[i] = "0" + saValues[i];
                }
                sExtendedColorValues += saValues[i] + c_cColorValueSeparator;
            }
            // Split always yields at least one part, so the string holds at least one ',' here and
            // Remove cannot fail.
            sExtendedColorValues = sExtendedColorValues.Remove(sExtendedColorValues.Length - 1);
            return sExtendedColorValues;
        }

        /// <summary>
        /// Find the field that matches the parameter 'Color' and set its value by the values given in 'Values'
        /// </summary>
        /// <param name="sColor"></param>
        /// <param name="sValues"></param>
        public void SetColor(string sColor, string sValues)
        {
            string[] saValues = sValues.Split(c_cColorValueSeparator);
            try
            {
                // make sure we only 3 values per color
                if (saValues.Length == 3)
                {
                    int iRed = int.Parse(saValues[0]);
                    int iGreen = int.Parse(saValues[1]);
                    int iBlue = int.Parse(saValues[2]);
                    // An unknown name matches no case and changes nothing.
                    switch (sColor)
                    {
                        case c_sBackgroundColor_ItemName:
                            m_oBackgroundColor = Color.FromArgb(iRed, iGreen, iBlue);
                            break;

                        case c_sBorderColor_Selected_ItemName:
                            m_oBorderColor_Selected = Color.FromArgb(iRed, iGreen, iBlue);
                            break;

                        case c_sBorderColor_Unselected_ItemName:
                            m_oBorderColor_Unselected = Color.FromArgb(iRed, iGreen, iBlue);
                            break;

                        case c_sColor_Disabled_ItemName:
                            m_oColor_Disabled = Color.FromArgb(iRed, iGreen, iBlue);
                            break;

                        case c_sError_BackColor_ItemName:
                            m_oError_BackColor = Color.FromArgb(iRed, iGreen, iBlue);
                            break;

                        case c_sInfo_BackColor_ItemName:
                            m_oInfo_BackColor = Color.FromArgb(iRed, iGreen, iBlue);
                            break;

                        case c_sSuccess_BackColor_ItemName:
                            m_oSuccess_BackColor = Color.FromArgb(iRed, iGreen, iBlue);
                            break;

                        case c_sWarning_BackColor_ItemName:
                            m_oWarning_BackColor = Color.FromArgb(iRed, iGreen, iBlue);
                            break;
                    }
                }
            }
            catch (Exception oException)
            {
                // The exception text is discarded, so the caller gets no signal that a value was
                // rejected.
                oException.ToString();
            }
        }

        /// <summary>
        /// These getters return the defaults until SetColor replaces a value.
        /// </summary>
        public Color BackgroundColor
        {
            get { return m_oBackgroundColor; }
        }

        public Color BorderColor_Selected
        {
            get { return m_oBorderColor_Selected; }
        }

        public Color BorderColor_Unselected
        {
            get { return m_oBorderColor_Unselected; }
        }

        public Color Color_Disabled
        {
            get { return m_oColor_Disabled; }
        }

        public Color Error_BackColor
        {
            get { return m_oError_BackColor; }
        }

        public Color Info_BackColor
        {
            get { return m_oInfo_BackColor; }
        }

        public Color Success_BackColor
        {
            get { return m_oSuccess_BackColor; }
        }

        public Color Warning_BackColor
        {
            get { return m_oWarning_BackColor; }
        }

        // additional to store the colors for overwriting the custom colors
        public string ColorValuesListing
        {
            get { return m_sColorValues; }
        }
    }
}
