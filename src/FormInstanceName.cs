using System;
using System.Windows.Forms;

namespace dummyReader
{
    /// <summary>
    /// Asks for a new instance's name. OK leaves the trimmed name in Tag.
    /// </summary>
    public partial class FormInstanceName : Form
    {
        public FormInstanceName()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Tag = textBoxName.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
