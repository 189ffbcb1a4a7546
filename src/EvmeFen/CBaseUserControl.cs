/*
 * Base panel for the tool's pages. Each page carries an arrow-button flag, a dialog title, a
 * shared data-model reference and a page id. It also has empty virtual hooks that derived controls
 * may override. The constructor builds a panel that fills the control, is anchored on all four
 * edges and takes its Metro theme from application settings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvmeFen
{
    public class CBaseUserControl : UserControl
    {
        #region Variables

        /// <summary>
        /// Starts as true in the constructor. CUsercontrolGroupHandler.UpdateCurrentUsercontrol
        /// returns this value for the page whose UsercontrolId matches.
        /// </summary>
        private bool m_ArrowbuttonUsageAllowed;
        private string m_sTitle;
        /// <summary>
        /// Stays null until CUsercontrolGroupHandler.SetImageDistributorData assigns one shared
        /// instance to every control in its list.
        /// </summary>
        private CDataModelImageDistributor m_oDataModelImage = null;
        /// <summary>
        /// This class never assigns the id, so it keeps the enum's default value until someone else
        /// sets it. The group handler matches controls to pages by this value.
        /// </summary>
        private eTabPages m_eUsercontrolId;

        #endregion

        #region Designer Variables

        private System.ComponentModel.IContainer components = null;
        public MetroFramework.Controls.MetroPanel metroPanelFullscreen;

        #endregion

        #region Properties

        public bool IsArrowbuttonAllowed
        {
            get { return m_ArrowbuttonUsageAllowed; }
            set { m_ArrowbuttonUsageAllowed = value; }
        }

        public string DialogTitle
        {
            get { return m_sTitle; }
            set { m_sTitle = value; }
        }

        public CDataModelImageDistributor DataModelImageObject
        {
            get { return m_oDataModelImage; }
            set { m_oDataModelImage = value; }
        }

        public eTabPages UsercontrolId
        {
            get { return m_eUsercontrolId; }
            set { m_eUsercontrolId = value; }
        }

        #endregion

        public CBaseUserControl()
        {
            this.InitializeComponent();
            m_ArrowbuttonUsageAllowed = true;
            m_sTitle = "System Remote Update";
        }

        #region Virtuals

        /// <summary>
        /// Each hook is empty here, so any derived control that does not override it does nothing
        /// when the group handler calls it.
        /// </summary>
        public virtual void SetUserControlInit()
        {

        }

        public virtual void SetUserControlDisabled()
        {

        }

        public virtual void SetUserControlEnabled()
        {

        }

        public virtual void SetUserControlUpdate()
        {

        }

        public virtual void SetUserControlTheme()
        {

        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.metroPanelFullscreen = new MetroFramework.Controls.MetroPanel();
            this.SuspendLayout();
            // 
            // metroPanelFullscreen
            // 
            this.metroPanelFullscreen.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.metroPanelFullscreen.BackColor = Color.Transparent;
            this.metroPanelFullscreen.HorizontalScrollbarBarColor = true;
            this.metroPanelFullscreen.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanelFullscreen.HorizontalScrollbarSize = 10;
            this.metroPanelFullscreen.Location = new Point(0, 0);
            this.metroPanelFullscreen.Name = "metroPanelFullscreen";
            this.metroPanelFullscreen.Size = new Size(783, 473);
            this.metroPanelFullscreen.TabIndex = 0;
            this.metroPanelFullscreen.Theme = EvmeFen.Properties.Settings.Default.MetroTheme;
            this.metroPanelFullscreen.VerticalScrollbarBarColor = true;
            this.metroPanelFullscreen.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanelFullscreen.VerticalScrollbarSize = 10;
            // 
            // CBaseUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.metroPanelFullscreen);
            this.Name = "CBaseUserControl";
            this.Size = new Size(729, 470);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
