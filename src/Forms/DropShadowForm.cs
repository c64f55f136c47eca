using System.Drawing;
using System.Windows.Forms;

namespace WinAppLauncher.Forms
{
    /// <summary>
    /// A narrow, dark, partly transparent strip that stands along one edge of its parent and is as
    /// tall as the parent. It has no task-bar button and never takes the focus.
    /// </summary>
    public partial class DropShadowForm : Form
    {
        public enum eShadowPosition
        {
            eShadowRightOfParent, eShadowLeftOfParent
        }

        private Form m_parentForm = null;

        private eShadowPosition m_eShadowPosition = eShadowPosition.eShadowRightOfParent;
        public eShadowPosition ShadowPosition
        {
            get { return m_eShadowPosition; }
            set { m_eShadowPosition = value; }
        }

        public DropShadowForm(Form parentForm)
        {
            InitializeComponent();

            m_parentForm = parentForm;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_TOOLWINDOW and WS_EX_NOACTIVATE
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x00000080 | 0x08000000;
                return createParams;
            }
        }

        public void ShowDropShadow()
        {
            int nX = (m_eShadowPosition == eShadowPosition.eShadowRightOfParent) ? m_parentForm.Right : m_parentForm.Left - this.Width;
            this.Bounds = new Rectangle(nX, m_parentForm.Top, this.Width, m_parentForm.Height);
            this.Show();
        }

        public void HideDropShadow()
        {
            this.Hide();
        }
    }
}
