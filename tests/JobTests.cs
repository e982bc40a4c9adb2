using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using SpamLib;
using SpamMon;
using Telerik.WinControls.UI;
using Xunit;

namespace Tests
{
    // One test a job the program does, through frmMain as Program creates it.
    public class JobTests : Session
    {
        private RegistryKey Saved
        {
            get { return Registry.CurrentUser.OpenSubKey("Software\\OWN\\ED"); }
        }

        [Fact]
        public void StartWithoutLoginOpensSettingsLocked()
        {
            this.form = new frmMain();
            NotifyIcon icon = this.Get<NotifyIcon>("notifyIcon");
            Assert.Equal("Spam Monitor", icon.Text);
            Assert.Same(this.Get<ContextMenuStrip>("ctxMenu"), icon.ContextMenuStrip);
            Assert.True(this.form.Visible);
            Assert.True(this.Get<Panel>("pnlSETTINGS").Visible);
            Assert.False(this.Get<RadMenuItem>("radMenuItem1").Enabled || this.Get<RadMenuItem>("radMenuItem2").Enabled || this.Get<RadMenuItem>("radMenuItem3").Enabled);
            Assert.True(this.Get<PictureBox>("pbError1").Visible && this.Get<PictureBox>("pbError2").Visible);
        }

        [Fact]
        public void StartWithSavedLoginChecksOrFetchesWhenSuspended()
        {
            this.Start("alice@example.com", "secret", false);
            Assert.False(this.form.Visible);
            Assert.True(this.Get<Timer>("tmrCheck").Enabled);
            Assert.NotNull(this.Pop);

            this.CloseAll();
            this.Start("alice@example.com", "secret", true);
            Assert.Null(this.Pop);
            Assert.False(this.Get<Timer>("tmrCheck").Enabled);
            Assert.Contains("<ID>1001</ID>", this.form.SpamInformation);
            Assert.Contains("<ID>2001</ID>", this.form.SureSpamInformation);
            Assert.Contains("boss@example.com", this.form.TrustedSenders);
        }

        [Fact]
        public void SubmitSavesLoginUnlocksAndChecks()
        {
            this.form = new frmMain();
            this.Get<RadTextBox>("txtEmail").Text = "alice@example.com";
            this.Get<RadTextBox>("txtPasswd").Text = "secret";
            this.Get<RadButton>("sbtnSubmit").PerformClick();
            Assert.Equal("alice@example.com", this.Saved.GetValue("email"));
            Assert.Equal("secret", Encoding.UTF8.GetString(ProtectedData.Unprotect((byte[])this.Saved.GetValue("passwd"), null, DataProtectionScope.CurrentUser)));
            Assert.Equal("False", this.Saved.GetValue("suspended"));
            Assert.True(this.Get<RadMenuItem>("radMenuItem1").Enabled);
            Assert.True(this.Get<ToolStripItem>("mnuItemLA").Enabled);
            Assert.True(this.Get<Timer>("tmrCheck").Enabled);
            Assert.NotNull(this.Pop);

            this.CloseAll();
            this.Save("", "", false);
            this.form = new frmMain();
            this.Get<RadTextBox>("txtEmail").Text = "alice@example.com";
            this.Get<RadTextBox>("txtPasswd").Text = "secret";
            this.Get<CheckBox>("chkSuspended").Checked = true;
            this.Get<RadButton>("sbtnSubmit").PerformClick();
            Assert.Null(this.Pop);
            Assert.Contains("<ID>1001</ID>", this.form.SpamInformation);
            Assert.Equal("True", this.Saved.GetValue("suspended"));
        }

        [Fact]
        public void CheckPopsUpCountsPerAddress()
        {
            this.Start("alice@example.com", "secret", true);
            this.Call("tmrCheck_Tick", this.form, null);
            Assert.Equal("alice@example.com\r\nalice@example.com: 1 new of 2 spam, 1 new of 1 sure spam\r\nsales@example.com: 1 new of 2 spam, 1 new of 1 sure spam".Replace("\r\n", Environment.NewLine), this.Pop.Controls[0].Text);
        }

        [Fact]
        public void SpamQuarantineListsBothKinds()
        {
            this.Start("alice@example.com", "secret", true);
            this.Get<RadMenuItem>("radMenuItem1").PerformClick();
            Assert.Equal("SPAM Quarantine", this.form.Text);
            Assert.Equal(2, this.Get<RadGridView>("dataGridView1").Rows.Count);
            Assert.Equal("Urgent transfer", this.Get<RadGridView>("dataGridView2").Rows[0].Cells[3].Value);
        }

        [Fact]
        public void RefreshReloadsSelectedTabForRange()
        {
            this.Open();
            this.Get<RadComboBox>("cbDate").SelectedIndex = 2;
            this.Get<RadButton>("btnRefresh").PerformClick();
            Assert.Equal(4, this.Get<RadGridView>("dataGridView1").Rows.Count);
            Assert.Equal(1, this.Get<RadGridView>("dataGridView2").Rows.Count);
            this.Get<RadTabStrip>("tcSpam").SelectedIndex = 1;
            this.Get<RadButton>("btnRefresh").PerformClick();
            Assert.Equal(2, this.Get<RadGridView>("dataGridView2").Rows.Count);
        }

        [Fact]
        public void SearchFiltersSelectedTabAndTabPickClearsIt()
        {
            this.Open();
            RadTextBox search = this.Get<RadTextBox>("txtSearch");
            search.Text = "lottery";
            Assert.Equal("news@lottery.example", this.Get<RadGridView>("dataGridView1").Rows.Cast<GridViewRowInfo>().Single().Cells[2].Value);
            this.Get<RadTabStrip>("tcSpam").SelectedIndex = 1;
            Assert.Equal("", search.Text);
            Assert.Equal(2, this.Get<RadGridView>("dataGridView1").Rows.Count);

            this.Answer(DialogResult.OK, () => search.Text = "this shit fucking sucks alex");
            Assert.Equal(new[] { "frmEasterEgg" }, this.messages);
        }

        [Fact]
        public void CellClickTogglesSelectFlagInEachGrid()
        {
            this.Open();
            this.Get<RadMenuItem>("radMenuItem2").PerformClick();
            foreach (string grid in new[] { "dataGridView1", "dataGridView2", "dgvTrustedSenders" })
            {
                GridViewRowInfo row = this.Get<RadGridView>(grid).Rows[0];
                this.Click(grid, 0);
                Assert.Equal("True", row.Cells[0].Value);
                this.Click(grid, 0);
                Assert.Equal("False", row.Cells[0].Value);
            }
        }

        [Fact]
        public void ReleaseRemovesSelectedFromQuarantine()
        {
            this.Open();
            this.Click("dataGridView1", 1);
            this.Answer(DialogResult.Yes, this.Get<RadButton>("btnRelease").PerformClick);
            Assert.DoesNotContain("<ID>1002</ID>", this.Quarantine("action=viewspam&range=3"));
            Assert.Equal(1, this.Get<RadGridView>("dataGridView1").Rows.Count);
        }

        [Fact]
        public void TrustAddsSendersOfSelectedMessages()
        {
            this.Open();
            this.Get<RadTabStrip>("tcSpam").SelectedIndex = 1;
            this.Click("dataGridView2", 0);
            this.Answer(DialogResult.Yes, this.Get<RadButton>("btnTrust").PerformClick);
            Assert.Contains("prince@scam.example", this.Quarantine("action=whitelist"));
            Assert.Equal(0, this.Get<RadGridView>("dataGridView2").Rows.Count);
        }

        [Fact]
        public void ReviewedClearsNewCountsOfTab()
        {
            this.Open();
            this.Answer(DialogResult.Yes, this.Get<RadButton>("btnReviewed").PerformClick);
            Assert.Equal("alice@example.com:0:2:1:1<br>sales@example.com:0:2:1:1",
                new WebClient().UploadString(Url + "agent.php", "email=alice%40example.com&password=secret"));
        }

        [Fact]
        public void TrustedSendersListed()
        {
            this.Open();
            this.Get<RadMenuItem>("radMenuItem2").PerformClick();
            Assert.True(this.Get<Panel>("pnlTRUSTEDMAIN").Visible);
            Assert.Equal("boss@example.com", this.Get<RadGridView>("dgvTrustedSenders").Rows.Cast<GridViewRowInfo>().Single().Cells[1].Value);
        }

        [Fact]
        public void AddTrustedSenderListsItAndIgnoresEmptyField()
        {
            this.Open();
            this.Get<RadMenuItem>("radMenuItem2").PerformClick();
            this.Answer(DialogResult.Yes, this.Get<RadButton>("btnTrustSender").PerformClick);
            Assert.Empty(this.messages);

            this.Get<RadTextBox>("txtTrustedUser").Text = "pal@example.net";
            this.Answer(DialogResult.Yes, this.Get<RadButton>("btnTrustSender").PerformClick);
            Assert.Equal("pal@example.net", this.Get<RadGridView>("dgvTrustedSenders").Rows[1].Cells[1].Value);
            Assert.Equal("", this.Get<RadTextBox>("txtTrustedUser").Text);
        }

        [Fact]
        public void RemoveTrustedSendersDropsSelected()
        {
            this.Open();
            this.Get<RadMenuItem>("radMenuItem2").PerformClick();
            this.Click("dgvTrustedSenders", 0);
            this.Answer(DialogResult.Yes, this.Get<RadButton>("btnRemoveUser").PerformClick);
            Assert.DoesNotContain("boss@example.com", this.Quarantine("action=whitelist"));
            Assert.Equal(0, this.Get<RadGridView>("dgvTrustedSenders").Rows.Count);
        }

        [Fact]
        public void StatisticsPointsAtAccountChart()
        {
            this.Open();
            this.Get<RadMenuItem>("radMenuItem3").PerformClick();
            Assert.True(this.Get<Panel>("pnlSTATSMAIN").Visible);
            Assert.Equal("Statistics", this.form.Text);
            //## Mono's WebBrowser keeps no address: the page is read at the address the handler builds.
            Assert.Contains(String.Format("<td>{0:yyyy-MM-dd}</td><td><div style=\"background:#c33;width:40px\">2</div>", DateTime.Today),
                new WebClient().DownloadString(Url + "agentchart.php?username=alice@example.com&password=secret"));
        }

        [Fact]
        public void SettingsShowSavedSuspended()
        {
            this.Open();
            this.Get<CheckBox>("chkSuspended").Checked = false;
            this.Get<RadMenuItem>("radMenuItem4").PerformClick();
            Assert.True(this.Get<Panel>("pnlSETTINGS").Visible);
            Assert.True(this.Get<CheckBox>("chkSuspended").Checked);
            this.Get<RadMenuItem>("radMenuItem1").PerformClick();
            this.Get<ToolStripMenuItem>("mnuItemConfigure").PerformClick();
            Assert.True(this.Get<Panel>("pnlSETTINGS").Visible && !this.Get<Panel>("pnlSPAMMAIN").Visible);
        }

        [Fact]
        public void SuspendFlipsSavesAndStopsOrRestartsChecks()
        {
            this.Start("alice@example.com", "secret", true);
            ToolStripMenuItem suspend = this.Get<ToolStripMenuItem>("mnuItemSuspend");
            Assert.True(suspend.Checked);
            suspend.PerformClick();
            Assert.Equal("False", this.Saved.GetValue("suspended"));
            Assert.True(this.Get<Timer>("tmrCheck").Enabled);
            Assert.NotNull(this.Pop);
            suspend.PerformClick();
            Assert.True(suspend.Checked);
            Assert.Equal("True", this.Saved.GetValue("suspended"));
            Assert.False(this.Get<Timer>("tmrCheck").Enabled);
        }

        [Fact]
        public void LiveArchiveEnabledOnlyWhenLivecheckPasses()
        {
            this.Start("bob@example.com", "hunter2", true);
            Assert.False(this.Get<ToolStripItem>("mnuItemLA").Enabled);
            this.CloseAll();
            this.Start("alice@example.com", "secret", true);
            Assert.True(this.Get<ToolStripItem>("mnuItemLA").Enabled);
            this.Get<ToolStripItem>("mnuItemLA").PerformClick();
        }

        [Fact]
        public void AboutReplacesEarlierWindow()
        {
            this.Open();
            this.Get<ToolStripMenuItem>("mnuAbout").PerformClick();
            this.Get<ToolStripMenuItem>("mnuAbout").PerformClick();
            frmAbout about = Application.OpenForms.OfType<frmAbout>().Single();
            Assert.StartsWith("SpamMon 1.0.0", about.Controls[0].Text);
            ((Button)about.Controls[1]).PerformClick();
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void ShowHideToTrayAndExit()
        {
            this.Start("alice@example.com", "secret", true);
            NotifyIcon icon = this.Get<NotifyIcon>("notifyIcon");
            this.Get<ToolStripMenuItem>("toolStripMenuItem1").PerformClick();
            Assert.True(this.form.Visible && !icon.Visible);
            Assert.Equal(2, this.Get<RadGridView>("dataGridView1").Rows.Count);
            this.form.Close();
            Assert.False(this.form.Visible || this.form.IsDisposed);
            Assert.True(icon.Visible);
            this.Get<ToolStripMenuItem>("mnuItemExit").PerformClick();
            Assert.DoesNotContain(this.form, Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void PostDataReturnsServiceAnswer()
        {
            Assert.Equal("bob@example.com:1:1:0:0", SpamWebRequest.PostData(Url + "agent.php",
                new ArrayList { "email", "password" }, new Hashtable { { "email", "bob@example.com" }, { "password", "hunter2" } }));
        }
    }
}
