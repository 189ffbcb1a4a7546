using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A text box in the theme's colours that shows its WaterMark while it is empty.
    /// </summary>
    public class MetroTextBox : TextBox
    {
        private readonly Label m_oWaterMark = new Label();
        private readonly MetroTextButton m_oCustomButton = new MetroTextButton();
        private MetroTextBoxSize m_eFontSize = MetroTextBoxSize.Small;

        public MetroTextBox()
        {
            m_oWaterMark.AutoSize = false;
            m_oWaterMark.Dock = DockStyle.Fill;
            m_oWaterMark.BackColor = Color.Transparent;
            m_oWaterMark.ForeColor = Color.FromArgb(109, 109, 109);
            // The label fills the box and takes its clicks, so a click on it must hand focus to
            // the box.
            m_oWaterMark.Click += (sender, e) => Focus();
            Controls.Add(m_oWaterMark);
            // Goes through the setter so Font is built; the field's initial value alone leaves the
            // default font.
            FontSize = MetroTextBoxSize.Small;
            // Mono paints a read-only box in the system colour unless a back colour was set.
            base.BackColor = BackColor;
        }

        public MetroThemeStyle Theme { get; set; }

        public MetroColorStyle Style { get; set; } = MetroDefaults.Style;

        public bool UseSelectable { get; set; }

        public MetroTextButton CustomButton
        {
            get { return m_oCustomButton; }
        }

        public string WaterMark
        {
            get { return m_oWaterMark.Text; }
            // Visibility is recomputed at once, so setting WaterMark on an empty box shows it
            // without a text change.
            set { m_oWaterMark.Text = value; UpdateWaterMark(); }
        }

        public Color WaterMarkColor
        {
            get { return m_oWaterMark.ForeColor; }
            set { m_oWaterMark.ForeColor = value; }
        }

        public Font WaterMarkFont
        {
            get { return m_oWaterMark.Font; }
            set { m_oWaterMark.Font = value; }
        }

        public MetroTextBoxSize FontSize
        {
            get { return m_eFontSize; }
            set
            {
                m_eFontSize = value;
                // Sizes are in pixels: Small 12 px, Medium 14 px, any other value 18 px.
                Font = new Font("Segoe UI", value == MetroTextBoxSize.Small ? 12F : value == MetroTextBoxSize.Medium ? 14F : 18F, FontStyle.Regular, GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// The getter always reports the theme's form colour; a value set here only reaches
        /// base.BackColor.
        /// </summary>
        public override Color BackColor
        {
            get { return MetroPaint.BackColor.Form(Theme); }
            set { base.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return MetroPaint.ForeColor.Label.Normal(Theme); }
            set { base.ForeColor = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The label is updated before TextChanged is raised, so handlers see its final
            // visibility.
            UpdateWaterMark();
            base.OnTextChanged(e);
        }

        private void UpdateWaterMark()
        {
            // Shown only when the box is empty and there is watermark text; a null or empty
            // WaterMark keeps it hidden.
            m_oWaterMark.Visible = TextLength == 0 && !string.IsNullOrEmpty(m_oWaterMark.Text);
        }

        /// <summary>
        /// The button a text box can carry beside its text.
        /// </summary>
        public class MetroTextButton : Button
        {
            public MetroThemeStyle Theme { get; set; }

            public MetroColorStyle Style { get; set; } = MetroDefaults.Style;

            public bool UseSelectable { get; set; }
        }
    }
}
