/*
 * Fills the About dialog's title, version line and company line from the application's product
 * details as the dialog is built.
 */
using System.Windows.Forms;

namespace dummyReader
{
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();
            Text = string.Format("About {0}", Application.ProductName);
            labelProduct.Text = string.Format("{0}  Version {1}", Application.ProductName, Application.ProductVersion);
            labelCompany.Text = Application.CompanyName;
        }
    }
}
