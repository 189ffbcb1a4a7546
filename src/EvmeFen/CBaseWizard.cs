using MetroFramework.Controls;
using System;
using System.Windows.Forms;

namespace EvmeFen
{
    /// <summary>
    /// Tab control for the wizard whose tab headers cannot be shown.
    /// </summary>
    class CBaseWizard : MetroTabControl
    {
        protected override void WndProc(ref Message m)
        {
            // At run time, message 0x1328 is answered with 1 and not passed on. In the designer it
            // is handled normally.
            if (m.Msg == 0x1328 && !this.DesignMode)
                m.Result = (IntPtr)1;
            else
                base.WndProc(ref m);
        }
      
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        public CBaseWizard()
        {
            // Mono does not send the message above, so the headers are also shrunk to nothing.
            this.Appearance = TabAppearance.FlatButtons;
            this.ItemSize = new System.Drawing.Size(0, 1);
            this.SizeMode = TabSizeMode.Fixed;
        }
    }
}
