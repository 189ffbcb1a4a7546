using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvmeFen
{
    /// <summary>
    /// The log window of the progress page. ShowLogDialog runs on its own thread and blocks until
    /// the window is closed; UpdateTextBox may be called from any thread while it is open. The
    /// window has its own message loop and is not modal, so the main window stays usable.
    /// </summary>
    public class DialogTextbox : MetroFramework.Forms.MetroForm
    {
        private readonly TextBox m_oTextBox = new TextBox();

        public DialogTextbox()
        {
            Text = CLanguageString.Get(Strings.Log_Head);
            Size = new Size(800, 450);
            StartPosition = FormStartPosition.CenterScreen;
            m_oTextBox.Multiline = true;
            m_oTextBox.ReadOnly = true;
            m_oTextBox.ScrollBars = ScrollBars.Both;
            m_oTextBox.WordWrap = false;
            m_oTextBox.Dock = DockStyle.Fill;
            Controls.Add(m_oTextBox);
        }

        public void ShowLogDialog(List<string> log)
        {
            SetLines(log);
            Application.Run(this);
        }

        public void UpdateTextBox(List<string> log)
        {
            if (IsDisposed || !IsHandleCreated)
            {
                return;
            }
            string[] saLines = log.ToArray();
            BeginInvoke(new Action(() => SetLines(saLines)));
        }

        private void SetLines(IEnumerable<string> lines)
        {
            m_oTextBox.Lines = new List<string>(lines).ToArray();
            m_oTextBox.SelectionStart = m_oTextBox.TextLength;
            m_oTextBox.ScrollToCaret();
        }
    }
}
