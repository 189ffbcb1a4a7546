/*
 * Checks colour customisation: a CustomColors XML is parsed, its values are copied into
 * CustomTheme and the MetroPaint colour tables, bitmaps are recoloured, and a message box takes
 * its colour and returns the pressed button. Theme colours are static and shared between tests.
 * Each test that changes them resets them in finally by applying the colours of a new parser,
 * which holds the defaults.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AlveFen;
using MetroFramework;
using MetroFramework.Drawing;
using Xunit;

namespace Tests
{
    public class MetroFrameworkTests
    {
        [Fact]
        public void CustomColorsXmlRecoloursThemeAndPaint()
        {
            string sXml = Path.Combine(TestSupport.NewFolder(), "CustomColors.xml");
            // Each colour is an "R,G,B" decimal string keyed by ColorName.
            File.WriteAllText(sXml, "<Colors><Color ColorName=\"BackgroundColor\" ColorValue=\"10,20,30\"/>" +
                "<Color ColorName=\"BorderColor_Unselected\" ColorValue=\"200,201,202\"/>" +
                "<Color ColorName=\"Error_BackColor\" ColorValue=\"90,1,2\"/></Colors>");
            CCustomColorXMLParser parser = new CCustomColorXMLParser();
            try
            {
                Assert.True(parser.ParseCustomColorXml(sXml));
                parser.OverwriteMetroColorValues();

                Assert.Equal(Color.FromArgb(10, 20, 30), CustomTheme.Element_BackgroundColor);
                Assert.Equal(Color.FromArgb(10, 20, 30), MetroPaint.BackColor.Form(MetroThemeStyle.OBTATO));
                Assert.Equal(Color.FromArgb(200, 201, 202), MetroPaint.ForeColor.Label.Normal(MetroThemeStyle.OBTATO));
                Assert.Equal(Color.FromArgb(90, 1, 2), CustomTheme.MessageBox_Error_BackColor);
                // Each component is padded to three digits and colours are separated by ';' in
                // file order, so 10,20,30 becomes 010,020,030.
                Assert.Equal("010,020,030;200,201,202;090,001,002", parser.ColorValuesListing);

                // a table with a slot for a further theme name, left unfilled, still gives the filled colours
                MetroDefaults.ColorArray[] aFilled = MetroDefaults.ColorArrays.m_ColorArrays;
                // An empty ColorArray is added after the first table, and the OBTATO lookup must
                // still return the first table's value.
                MetroDefaults.ColorArrays.m_ColorArrays = new[] { aFilled[0], new MetroDefaults.ColorArray() };
                try
                {
                    Assert.Equal(Color.FromArgb(10, 20, 30), MetroPaint.BackColor.Form(MetroThemeStyle.OBTATO));
                }
                finally
                {
                    MetroDefaults.ColorArrays.m_ColorArrays = aFilled;
                }
            }
            finally
            {
                // A new parser carries the default colours, so applying it undoes this test's
                // changes to the shared theme.
                new CCustomColorXMLParser().OverwriteMetroColorValues();
            }
        }

        [Fact]
        public void MalformedColourValueIsIgnored()
        {
            CCustomColorXMLParser parser = new CCustomColorXMLParser();
            // "1,2" has only two parts and "a,b,c" is not numeric, so both keep their defaults
            // (0,102,153 and 57,179,215), while "1,2,3" is applied.
            parser.SetColor("BackgroundColor", "1,2");
            parser.SetColor("Info_BackColor", "a,b,c");
            parser.SetColor("Success_BackColor", "1,2,3");

            Assert.Equal(Color.FromArgb(0, 102, 153), parser.BackgroundColor);
            Assert.Equal(Color.FromArgb(57, 179, 215), parser.Info_BackColor);
            Assert.Equal(Color.FromArgb(1, 2, 3), parser.Success_BackColor);
        }

        [Fact]
        public void ResourceToCurrentStyleRecoloursToTheme()
        {
            CustomTheme.Element_BorderColor_Selected = Color.FromArgb(40, 100, 200);
            try
            {
                Bitmap image = new Bitmap(2, 1);
                image.SetPixel(0, 0, Color.FromArgb(51, 204, 255));
                image.SetPixel(1, 0, Color.FromArgb(0, 50, 50));

                // Pixels of (51,204,255) become Element_BorderColor_Selected and other colours
                // such as (0,50,50) stay. The source pixel is unchanged afterwards, so the result
                // is a separate bitmap.
                Bitmap result = CCustomColorUtilities.ResourceToCurrentSyle(image);

                Assert.Equal(Color.FromArgb(40, 100, 200).ToArgb(), result.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(0, 50, 50).ToArgb(), result.GetPixel(1, 0).ToArgb());
                Assert.Equal(Color.FromArgb(51, 204, 255).ToArgb(), image.GetPixel(0, 0).ToArgb());
            }
            finally
            {
                new CCustomColorXMLParser().OverwriteMetroColorValues();
            }
        }

        [Fact]
        public void MessageBoxReturnsButtonPressed()
        {
            Color backColor = Color.Empty;
            // When the form titled "Question" opens, the handler records its back colour and
            // clicks Retry, so Show returns without user input.
            using (TestSupport.AnswerForm("Question", form => { backColor = form.BackColor; TestSupport.Click(form, "Retry"); }))
            {
                DialogResult result = MetroMessageBox.Show(null, "Try again?", "Question", MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);

                Assert.Equal(DialogResult.Retry, result);
                // The Warning icon selects the warning back colour.
                Assert.Equal(CustomTheme.MessageBox_Warning_BackColor, backColor);
            }
        }
    }
}
