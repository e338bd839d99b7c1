using System.Windows.Forms;

namespace ReaderUtils
{
    /// <summary>
    /// Shows a document, such as an election event's XML, read-only.
    /// </summary>
    public partial class FormTestElectionEvent : Form
    {
        public FormTestElectionEvent()
        {
            InitializeComponent();
        }

        public void UpdateXML(string xml)
        {
            textBoxXML.Text = xml;
        }
    }
}
