using System.Collections;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SpamLib;
using SpamMon;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    // The rules, branches and error paths the jobs rest on.
    public class RuleTests : Session
    {
        [Fact]
        public void ParseDocumentKeepsWellFormedLinesOnly()
        {
            SpamInfoList items = (SpamInfoList)this.Call("parseDocument", "a@x:1:2:3:4<br>b@x:1:two:3:4<br>c@x:1:2:3<br>");
            SpamInfo item = Assert.Single(items);
            Assert.Equal(new object[] { "a@x", 1, 2, 3, 4 }, new object[] { item.EmailAddress, item.NewSpam, item.TotalSpam, item.NewSureSpam, item.TotalSureSpam });
        }

        [Fact]
        public void SelectedMessagesJoinCheckedRowsOfTheirColumn()
        {
            this.Open();
            Assert.Equal("", this.Call("getSelectedMessages", 1));
            this.Click("dataGridView1", 0);
            this.Click("dataGridView1", 1);
            Assert.Equal("1001<br />1002", this.Call("getSelectedMessages", 1));
            this.Click("dataGridView2", 0);
            Assert.Equal("2001", this.Call("getSelectedMessages", 2));
            this.Get<RadMenuItem>("radMenuItem2").PerformClick();
            this.Click("dgvTrustedSenders", 0);
            Assert.Equal("boss@example.com", this.Call("getSelectedMessages", 3));
        }

        [Fact]
        public void SearchDropsSpecialCharacters()
        {
            this.Open();
            this.Get<RadTextBox>("txtSearch").Text = "lot'te[r]y*";
            Assert.Equal(1, this.Get<RadGridView>("dataGridView1").Rows.Count);
            Assert.Equal("", this.Call("RemoveSpecialCharacters", "!#$%^&*()/\\[]{}~<>'"));
        }

        [Fact]
        public void SubmitRefusesEmptyAndWrongLogins()
        {
            this.form = new frmMain();
            RadTextBox email = this.Get<RadTextBox>("txtEmail");
            RadTextBox password = this.Get<RadTextBox>("txtPasswd");
            password.Text = "secret";
            this.Answer(DialogResult.OK, this.Get<RadButton>("sbtnSubmit").PerformClick);
            email.Text = "alice@example.com";
            password.Text = " ";
            this.Answer(DialogResult.OK, this.Get<RadButton>("sbtnSubmit").PerformClick);
            Assert.Equal(new[] { "Your username cannot be empty!", "Your password cannot be empty!" }, this.messages);

            password.Text = "wrong";
            this.Get<RadButton>("sbtnSubmit").PerformClick();
            Assert.Equal("", Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\OWN\\ED").GetValue("email"));
            Assert.False(this.Get<RadMenuItem>("radMenuItem1").Enabled || this.Get<ToolStripItem>("mnuItemLA").Enabled);
            Assert.True(this.Get<PictureBox>("pbError1").Visible);
            Assert.Null(this.Pop);
        }

        [Fact]
        public void CheckShowsErrorAnswersAndMissingService()
        {
            this.Start("alice@example.com", "wrong", true);
            this.Call("tmrCheck_Tick", this.form, null);
            Assert.StartsWith("Error:", this.Pop.Controls[0].Text);
            Assert.False(this.Get<RadMenuItem>("radMenuItem1").Enabled);

            this.service.Stop();
            this.Call("tmrCheck_Tick", this.form, null);
            Assert.Equal("Error checking Spam Monitor", this.Pop.Controls[0].Text);
        }

        [Fact]
        public void ReleaseRefusedShowsError()
        {
            this.Open();
            this.Click("dataGridView1", 0);
            this.service.Stop();
            this.Answer(DialogResult.Yes, this.Get<RadButton>("btnRelease").PerformClick);
            Assert.Equal("There was an error sending your request, please try again later.", this.messages[1]);
        }

        [Fact]
        public void PostDataSendsFieldsInOrderEncodedOrReturnsEmpty()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18081/");
            listener.Start();
            string body = null;
            Thread server = new Thread(() =>
            {
                HttpListenerContext context = listener.GetContext();
                body = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.OutputStream.Write(Encoding.ASCII.GetBytes("done"), 0, 4);
                context.Response.Close();
            });
            server.Start();
            ArrayList order = new ArrayList { "password", "email" };
            Hashtable fields = new Hashtable { { "email", "a b@x" }, { "password", "p&q=" } };
            Assert.Equal("done", SpamWebRequest.PostData("http://127.0.0.1:18081/agent.php", order, fields));
            server.Join();
            listener.Close();
            Assert.Equal("password=p%26q%3d&email=a+b%40x", body);
            Assert.Equal("", SpamWebRequest.PostData("http://127.0.0.1:18081/agent.php", order, fields));
        }
    }
}
