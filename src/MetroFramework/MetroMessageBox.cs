/*
 * Builds a modal dialog from a plain Form on each call: a message label over a right-to-left flow
 * panel with one button per DialogResult that Results picks. IconColor sets the back colour from
 * the icon. The static ThemeStyle gives the text colour, the button colour and the fallback back
 * colour. A call made off the owner control's thread is first run on that thread.
 */
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Drawing;

namespace MetroFramework
{
    /// <summary>
    /// A modal message box in the theme's colours; its back colour follows the icon.
    /// </summary>
    public static class MetroMessageBox
    {
        public static MetroThemeStyle ThemeStyle { get; set; }

        public static DialogResult Show(IWin32Window owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Control ownerControl = owner as Control;
            // A null owner, or an owner that is not a Control, is not marshalled, so the form is
            // built on the calling thread.
            if (ownerControl != null && ownerControl.InvokeRequired)
            {
                return (DialogResult)ownerControl.Invoke((System.Func<DialogResult>)(() => Show(owner, message, title, buttons, icon)));
            }
            // ShowDialog does not dispose a modal form, so the using block frees it once the
            // result has been read.
            using (Form box = new Form())
            {
                box.Text = title;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                box.ShowInTaskbar = false;
                box.MinimizeBox = box.MaximizeBox = false;
                // The client area is 500 pixels wide, so the 460-pixel label and button row keep
                // 20 pixels on each side.
                box.ClientSize = new Size(500, 170);
                box.BackColor = IconColor(icon);
                box.ForeColor = MetroPaint.ForeColor.Label.Normal(ThemeStyle);

                Label text = new Label();
                text.Text = message;
                text.Font = new Font(box.Font.FontFamily, 11F);
                text.SetBounds(20, 15, 460, 100);
                box.Controls.Add(text);

                FlowLayoutPanel panel = new FlowLayoutPanel();
                panel.FlowDirection = FlowDirection.RightToLeft;
                panel.SetBounds(20, 120, 460, 40);
                box.Controls.Add(panel);
                DialogResult[] results = Results(buttons);
                // Walking the array backwards into a right-to-left panel keeps array order on
                // screen: for YesNoCancel, Cancel is added first and sits rightmost, then No, then
                // Yes at the left.
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    Button button = new Button();
                    button.Text = results[i].ToString();
                    button.Name = results[i].ToString();
                    button.DialogResult = results[i];
                    button.BackColor = MetroPaint.BackColor.Form(ThemeStyle);
                    panel.Controls.Add(button);
                }
                // The last control added is results[0], so Enter picks OK, Yes, Retry or Abort;
                // the index is valid because Results never returns an empty array.
                box.AcceptButton = (IButtonControl)panel.Controls[panel.Controls.Count - 1];
                return box.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Question has no case and falls to the theme colour, while None gets the success colour.
        /// </summary>
        private static Color IconColor(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return CustomTheme.MessageBox_Error_BackColor;
                case MessageBoxIcon.Warning:
                    return CustomTheme.MessageBox_Warning_BackColor;
                case MessageBoxIcon.Information:
                    return CustomTheme.MessageBox_Info_BackColor;
                case MessageBoxIcon.None:
                    return CustomTheme.MessageBox_Success_BackColor;
                default:
                    return MetroPaint.BackColor.Form(ThemeStyle);
            }
        }

        /// <summary>
        /// Results come in left-to-right order; OK and any other value give a lone OK button.
        /// </summary>
        private static DialogResult[] Results(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default:
                    return new[] { DialogResult.OK };
            }
        }
    }
}
