using System;
using System.Reflection;
using System.Windows.Forms;

namespace SpamMon
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            this.InitializeComponent();

            AssemblyName _name = Assembly.GetExecutingAssembly().GetName();
            this.lblName.Text = String.Format("{0} {1}", _name.Name, _name.Version);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
