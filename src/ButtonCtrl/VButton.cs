/*
 * Shows a hover image as the button background while the pointer hovers, and restores the earlier
 * image when it leaves. Setting MouseHoverImage saves the current BackgroundImage for restoring,
 * so BackgroundImage must be set first.
 */
namespace VelvoNix.ButtonCtrl
{
    public class VButton : System.Windows.Forms.Button
    {
        private System.ComponentModel.IContainer components;
        System.Drawing.Image m_hoverImage;
        System.Drawing.Image m_originalImage;
        System.Drawing.Color m_borderColor;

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
            this.SuspendLayout();
            // 
            // VButton
            // 
            this.MouseLeave += new System.EventHandler(this.VButton_MouseLeave);
            this.MouseHover += new System.EventHandler(this.VButton_MouseHover);
            this.ResumeLayout(false);
        }


        public VButton()
        {
            InitializeComponent();

            // An alpha of 0 makes this border color fully transparent. It reaches FlatAppearance
            // only when MouseHoverImage is set.
            m_borderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);

        }

        public System.Drawing.Image MouseHoverImage
        {
            get
            {
                return m_hoverImage;
            }
            set
            {
                // The restore image is captured only here, so a later BackgroundImage change is
                // overwritten on the next mouse leave.
                m_originalImage = BackgroundImage;
                FlatAppearance.BorderColor = m_borderColor;
                m_hoverImage = value;
            }
        }

        void VButton_MouseHover(object sender, System.EventArgs e)
        {
            BackgroundImage = m_hoverImage;
        }

        void VButton_MouseLeave(object sender, System.EventArgs e)
        {
            BackgroundImage = m_originalImage;
        }

    }
}
