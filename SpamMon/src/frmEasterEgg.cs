using System.Windows.Forms;

namespace SpamMon
{
    public partial class frmEasterEgg : Form
    {
        public frmEasterEgg()
        {
            this.InitializeComponent();
        }
    }
}
