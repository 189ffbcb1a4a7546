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
      
        // Mono's counterpart of the answer above, which it never asks for: at run time the pages
        // fill the whole control.
        public override System.Drawing.Rectangle DisplayRectangle
        {
            get { return this.DesignMode ? base.DisplayRectangle : this.ClientRectangle; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }

        public CBaseWizard()
        {
        }
    }
}
