/*
 * A small prompt window whose label text can be read and set through a property, with an OK button
 * that is the Enter-key default and closes the window.
 */
using System;
using System.Windows.Forms;

namespace LightSensorTest
{
    public partial class frmLSPrompt : Form
    {
        public frmLSPrompt()
        {
            InitializeComponent();
            AcceptButton = btnOk;
        }

        public string lblLightPromptValue
        {
            get { return lblLightPrompt.Text; }
            set { lblLightPrompt.Text = value; }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
