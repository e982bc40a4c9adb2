using System;
using System.Text;
using System.Windows.Forms;

namespace SpamLib
{
    //## The notice popped up near the tray after each check
    public partial class SpamPop : Form
    {
        public SpamPop()
        {
            this.InitializeComponent();
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void SetError(string error)
        {
            this.lblMessage.Text = error;
        }

        public void SetData(string username, string password, SpamInfoList items)
        {
            StringBuilder _message = new StringBuilder(username);
            if (items != null)
            {
                foreach (SpamInfo item in items)
                {
                    _message.AppendLine();
                    _message.AppendFormat("{0}: {1} new of {2} spam, {3} new of {4} sure spam",
                        item.EmailAddress, item.NewSpam, item.TotalSpam, item.NewSureSpam, item.TotalSureSpam);
                }
            }
            this.lblMessage.Text = _message.ToString();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Location = new System.Drawing.Point(Screen.PrimaryScreen.WorkingArea.Right - this.Width,
                Screen.PrimaryScreen.WorkingArea.Bottom - this.Height);
        }
    }
}
