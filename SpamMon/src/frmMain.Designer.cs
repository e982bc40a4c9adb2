namespace SpamMon
{
    partial class frmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn gridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn gridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn gridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn gridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn gridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn gridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn gridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn gridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn3 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            System.Windows.Forms.DataGridViewTextBoxColumn gridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radMenu1 = new Telerik.WinControls.UI.RadMenu();
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem2 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem3 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuItem4 = new Telerik.WinControls.UI.RadMenuItem();
            this.pnlSPAMMAIN = new System.Windows.Forms.Panel();
            this.tcSpam = new Telerik.WinControls.UI.RadTabStrip();
            this.tabSpam = new Telerik.WinControls.UI.TabItem();
            this.dataGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.tabSurespam = new Telerik.WinControls.UI.TabItem();
            this.dataGridView2 = new Telerik.WinControls.UI.RadGridView();
            this.pnlSPAMbottom = new System.Windows.Forms.Panel();
            this.gbSelected = new System.Windows.Forms.GroupBox();
            this.btnTrust = new Telerik.WinControls.UI.RadButton();
            this.btnRelease = new Telerik.WinControls.UI.RadButton();
            this.gbReview = new System.Windows.Forms.GroupBox();
            this.btnReviewed = new Telerik.WinControls.UI.RadButton();
            this.pnlTop = new Telerik.WinControls.UI.RadPanel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pnlSpamSearch = new System.Windows.Forms.Panel();
            this.pbSearch = new System.Windows.Forms.PictureBox();
            this.txtSearch = new Telerik.WinControls.UI.RadTextBox();
            this.pnlDateSearch = new System.Windows.Forms.Panel();
            this.pbCalendar = new System.Windows.Forms.PictureBox();
            this.cbDate = new Telerik.WinControls.UI.RadComboBox();
            this.radComboBoxItem1 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem2 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.radComboBoxItem3 = new Telerik.WinControls.UI.RadComboBoxItem();
            this.btnRefresh = new Telerik.WinControls.UI.RadButton();
            this.pnlTRUSTEDMAIN = new System.Windows.Forms.Panel();
            this.dgvTrustedSenders = new Telerik.WinControls.UI.RadGridView();
            this.btnRemoveUser = new Telerik.WinControls.UI.RadButton();
            this.pnlTrustedTopMain = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pbAddSender = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTrustedUser = new Telerik.WinControls.UI.RadTextBox();
            this.btnTrustSender = new Telerik.WinControls.UI.RadButton();
            this.pnlSTATSMAIN = new System.Windows.Forms.Panel();
            this.wbStats = new System.Windows.Forms.WebBrowser();
            this.pnlSETTINGS = new System.Windows.Forms.Panel();
            this.gbUserSettings = new System.Windows.Forms.GroupBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new Telerik.WinControls.UI.RadTextBox();
            this.pbError1 = new System.Windows.Forms.PictureBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPasswd = new Telerik.WinControls.UI.RadTextBox();
            this.pbError2 = new System.Windows.Forms.PictureBox();
            this.gbAppSettings = new System.Windows.Forms.GroupBox();
            this.chkSuspended = new System.Windows.Forms.CheckBox();
            this.sbtnSubmit = new Telerik.WinControls.UI.RadButton();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemConfigure = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemSuspend = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuItemLA = new Telerik.WinControls.Design.ToolStripAddNewMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrCheck = new System.Windows.Forms.Timer(this.components);
            this.radMenu1.SuspendLayout();
            this.pnlSPAMMAIN.SuspendLayout();
            this.tcSpam.SuspendLayout();
            this.tabSpam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tabSurespam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.pnlSPAMbottom.SuspendLayout();
            this.gbSelected.SuspendLayout();
            this.gbReview.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlSpamSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearch)).BeginInit();
            this.pnlDateSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCalendar)).BeginInit();
            this.pnlTRUSTEDMAIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrustedSenders)).BeginInit();
            this.pnlTrustedTopMain.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddSender)).BeginInit();
            this.pnlSTATSMAIN.SuspendLayout();
            this.pnlSETTINGS.SuspendLayout();
            this.gbUserSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbError1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbError2)).BeginInit();
            this.gbAppSettings.SuspendLayout();
            this.ctxMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // radMenu1
            // 
            this.radMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.radMenuItem1,
            this.radMenuItem2,
            this.radMenuItem3,
            this.radMenuItem4});
            this.radMenu1.Location = new System.Drawing.Point(0, 0);
            this.radMenu1.Name = "radMenu1";
            this.radMenu1.Size = new System.Drawing.Size(700, 24);
            this.radMenu1.TabIndex = 0;
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Image = global::SpamMon.Properties.Resources.virus_zoom_32;
            this.radMenuItem1.Name = "radMenuItem1";
            this.radMenuItem1.Text = "Spam Quarantine";
            this.radMenuItem1.Click += new System.EventHandler(this.radMenuItem1_Click);
            // 
            // radMenuItem2
            // 
            this.radMenuItem2.Image = global::SpamMon.Properties.Resources.mail_list_ok_32;
            this.radMenuItem2.Name = "radMenuItem2";
            this.radMenuItem2.Text = "Trusted Senders";
            this.radMenuItem2.Click += new System.EventHandler(this.radMenuItem2_Click);
            // 
            // radMenuItem3
            // 
            this.radMenuItem3.Image = global::SpamMon.Properties.Resources.column_chart_32;
            this.radMenuItem3.Name = "radMenuItem3";
            this.radMenuItem3.Text = "Statistics";
            this.radMenuItem3.Click += new System.EventHandler(this.radMenuItem3_Click);
            // 
            // radMenuItem4
            // 
            this.radMenuItem4.Image = global::SpamMon.Properties.Resources.gear_32;
            this.radMenuItem4.Name = "radMenuItem4";
            this.radMenuItem4.Text = "Settings";
            this.radMenuItem4.Click += new System.EventHandler(this.radMenuItem4_Click);
            // 
            // pnlSPAMMAIN
            // 
            this.pnlSPAMMAIN.Controls.Add(this.tcSpam);
            this.pnlSPAMMAIN.Controls.Add(this.pnlSPAMbottom);
            this.pnlSPAMMAIN.Controls.Add(this.pnlTop);
            this.pnlSPAMMAIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSPAMMAIN.Location = new System.Drawing.Point(0, 24);
            this.pnlSPAMMAIN.Name = "pnlSPAMMAIN";
            this.pnlSPAMMAIN.Size = new System.Drawing.Size(700, 476);
            this.pnlSPAMMAIN.TabIndex = 1;
            // 
            // tcSpam
            // 
            this.tcSpam.Controls.Add(this.tabSpam);
            this.tcSpam.Controls.Add(this.tabSurespam);
            this.tcSpam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSpam.Location = new System.Drawing.Point(0, 40);
            this.tcSpam.Name = "tcSpam";
            this.tcSpam.SelectedIndex = 0;
            this.tcSpam.Size = new System.Drawing.Size(700, 372);
            this.tcSpam.TabIndex = 1;
            this.tcSpam.TabSelected += new Telerik.WinControls.UI.TabEventHandler(this.tcSpam_TabSelected);
            // 
            // tabSpam
            // 
            this.tabSpam.Controls.Add(this.dataGridView1);
            this.tabSpam.Name = "tabSpam";
            this.tabSpam.Text = "Spam";
            // 
            // dataGridView1
            // 
            gridViewCheckBoxColumn1.DataPropertyName = "Select";
            gridViewCheckBoxColumn1.HeaderText = "";
            gridViewCheckBoxColumn1.Width = 30;
            gridViewTextBoxColumn1.DataPropertyName = "Received";
            gridViewTextBoxColumn1.HeaderText = "Received";
            gridViewTextBoxColumn1.Width = 120;
            gridViewTextBoxColumn2.DataPropertyName = "From";
            gridViewTextBoxColumn2.HeaderText = "From";
            gridViewTextBoxColumn2.Width = 180;
            gridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridViewTextBoxColumn3.DataPropertyName = "Subject";
            gridViewTextBoxColumn3.HeaderText = "Subject";
            gridViewTextBoxColumn4.DataPropertyName = "ID";
            gridViewTextBoxColumn4.HeaderText = "ID";
            gridViewTextBoxColumn4.Visible = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.MasterGridViewTemplate.AutoGenerateColumns = false;
            this.dataGridView1.MasterGridViewTemplate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4});
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // tabSurespam
            // 
            this.tabSurespam.Controls.Add(this.dataGridView2);
            this.tabSurespam.Name = "tabSurespam";
            this.tabSurespam.Text = "Sure Spam";
            // 
            // dataGridView2
            // 
            gridViewCheckBoxColumn2.DataPropertyName = "Select";
            gridViewCheckBoxColumn2.HeaderText = "";
            gridViewCheckBoxColumn2.Width = 30;
            gridViewTextBoxColumn5.DataPropertyName = "Received";
            gridViewTextBoxColumn5.HeaderText = "Received";
            gridViewTextBoxColumn5.Width = 120;
            gridViewTextBoxColumn6.DataPropertyName = "From";
            gridViewTextBoxColumn6.HeaderText = "From";
            gridViewTextBoxColumn6.Width = 180;
            gridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridViewTextBoxColumn7.DataPropertyName = "Subject";
            gridViewTextBoxColumn7.HeaderText = "Subject";
            gridViewTextBoxColumn8.DataPropertyName = "ID";
            gridViewTextBoxColumn8.HeaderText = "ID";
            gridViewTextBoxColumn8.Visible = false;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.MasterGridViewTemplate.AutoGenerateColumns = false;
            this.dataGridView2.MasterGridViewTemplate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            gridViewCheckBoxColumn2,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8});
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dataGridView2_CellClick_1);
            // 
            // pnlSPAMbottom
            // 
            this.pnlSPAMbottom.Controls.Add(this.gbSelected);
            this.pnlSPAMbottom.Controls.Add(this.gbReview);
            this.pnlSPAMbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSPAMbottom.Location = new System.Drawing.Point(0, 412);
            this.pnlSPAMbottom.Name = "pnlSPAMbottom";
            this.pnlSPAMbottom.Size = new System.Drawing.Size(700, 64);
            this.pnlSPAMbottom.TabIndex = 2;
            // 
            // gbSelected
            // 
            this.gbSelected.Controls.Add(this.btnTrust);
            this.gbSelected.Controls.Add(this.btnRelease);
            this.gbSelected.Location = new System.Drawing.Point(6, 3);
            this.gbSelected.Name = "gbSelected";
            this.gbSelected.Size = new System.Drawing.Size(250, 55);
            this.gbSelected.TabIndex = 0;
            this.gbSelected.TabStop = false;
            this.gbSelected.Text = "Selected Messages";
            // 
            // btnTrust
            // 
            this.btnTrust.Location = new System.Drawing.Point(10, 20);
            this.btnTrust.Name = "btnTrust";
            this.btnTrust.Size = new System.Drawing.Size(110, 25);
            this.btnTrust.TabIndex = 0;
            this.btnTrust.Text = "Trust Sender";
            this.btnTrust.Click += new System.EventHandler(this.btnTrust_Click_1);
            // 
            // btnRelease
            // 
            this.btnRelease.Location = new System.Drawing.Point(130, 20);
            this.btnRelease.Name = "btnRelease";
            this.btnRelease.Size = new System.Drawing.Size(110, 25);
            this.btnRelease.TabIndex = 1;
            this.btnRelease.Text = "Release";
            this.btnRelease.Click += new System.EventHandler(this.btnRelease_Click_1);
            // 
            // gbReview
            // 
            this.gbReview.Controls.Add(this.btnReviewed);
            this.gbReview.Location = new System.Drawing.Point(266, 3);
            this.gbReview.Name = "gbReview";
            this.gbReview.Size = new System.Drawing.Size(140, 55);
            this.gbReview.TabIndex = 1;
            this.gbReview.TabStop = false;
            this.gbReview.Text = "All Messages";
            // 
            // btnReviewed
            // 
            this.btnReviewed.Location = new System.Drawing.Point(10, 20);
            this.btnReviewed.Name = "btnReviewed";
            this.btnReviewed.Size = new System.Drawing.Size(120, 25);
            this.btnReviewed.TabIndex = 0;
            this.btnReviewed.Text = "Reviewed";
            this.btnReviewed.Click += new System.EventHandler(this.btnReviewed_Click_1);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pbLogo);
            this.pnlTop.Controls.Add(this.pnlSpamSearch);
            this.pnlTop.Controls.Add(this.pnlDateSearch);
            this.pnlTop.Controls.Add(this.btnRefresh);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(700, 40);
            this.pnlTop.TabIndex = 0;
            // 
            // pbLogo
            // 
            this.pbLogo.Location = new System.Drawing.Point(3, 3);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(100, 34);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabStop = false;
            // 
            // pnlSpamSearch
            // 
            this.pnlSpamSearch.Controls.Add(this.pbSearch);
            this.pnlSpamSearch.Controls.Add(this.txtSearch);
            this.pnlSpamSearch.Location = new System.Drawing.Point(110, 5);
            this.pnlSpamSearch.Name = "pnlSpamSearch";
            this.pnlSpamSearch.Size = new System.Drawing.Size(240, 30);
            this.pnlSpamSearch.TabIndex = 0;
            // 
            // pbSearch
            // 
            this.pbSearch.Image = global::SpamMon.Properties.Resources.zoom_24;
            this.pbSearch.Location = new System.Drawing.Point(3, 3);
            this.pbSearch.Name = "pbSearch";
            this.pbSearch.Size = new System.Drawing.Size(24, 24);
            this.pbSearch.TabStop = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(32, 4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(200, 22);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged_1);
            // 
            // pnlDateSearch
            // 
            this.pnlDateSearch.Controls.Add(this.pbCalendar);
            this.pnlDateSearch.Controls.Add(this.cbDate);
            this.pnlDateSearch.Location = new System.Drawing.Point(360, 5);
            this.pnlDateSearch.Name = "pnlDateSearch";
            this.pnlDateSearch.Size = new System.Drawing.Size(210, 30);
            this.pnlDateSearch.TabIndex = 1;
            // 
            // pbCalendar
            // 
            this.pbCalendar.Image = global::SpamMon.Properties.Resources.calendar_month_24;
            this.pbCalendar.Location = new System.Drawing.Point(3, 3);
            this.pbCalendar.Name = "pbCalendar";
            this.pbCalendar.Size = new System.Drawing.Size(24, 24);
            this.pbCalendar.TabStop = false;
            // 
            // cbDate
            // 
            this.cbDate.Items.AddRange(new object[] {
            this.radComboBoxItem1,
            this.radComboBoxItem2,
            this.radComboBoxItem3});
            this.cbDate.Location = new System.Drawing.Point(32, 4);
            this.cbDate.Name = "cbDate";
            this.cbDate.SelectedIndex = 0;
            this.cbDate.Size = new System.Drawing.Size(170, 22);
            this.cbDate.TabIndex = 0;
            // 
            // radComboBoxItem1
            // 
            this.radComboBoxItem1.Text = "Today";
            // 
            // radComboBoxItem2
            // 
            this.radComboBoxItem2.Text = "Last 7 days";
            // 
            // radComboBoxItem3
            // 
            this.radComboBoxItem3.Text = "Last 30 days";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(590, 7);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 25);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click_1);
            // 
            // pnlTRUSTEDMAIN
            // 
            this.pnlTRUSTEDMAIN.Controls.Add(this.dgvTrustedSenders);
            this.pnlTRUSTEDMAIN.Controls.Add(this.btnRemoveUser);
            this.pnlTRUSTEDMAIN.Controls.Add(this.pnlTrustedTopMain);
            this.pnlTRUSTEDMAIN.Location = new System.Drawing.Point(0, 24);
            this.pnlTRUSTEDMAIN.Name = "pnlTRUSTEDMAIN";
            this.pnlTRUSTEDMAIN.Size = new System.Drawing.Size(700, 476);
            this.pnlTRUSTEDMAIN.TabIndex = 2;
            this.pnlTRUSTEDMAIN.Visible = false;
            // 
            // dgvTrustedSenders
            // 
            gridViewCheckBoxColumn3.DataPropertyName = "Select";
            gridViewCheckBoxColumn3.HeaderText = "";
            gridViewCheckBoxColumn3.Width = 30;
            gridViewTextBoxColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            gridViewTextBoxColumn9.DataPropertyName = "Sender";
            gridViewTextBoxColumn9.HeaderText = "Trusted Sender";
            this.dgvTrustedSenders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTrustedSenders.MasterGridViewTemplate.AutoGenerateColumns = false;
            this.dgvTrustedSenders.MasterGridViewTemplate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            gridViewCheckBoxColumn3,
            gridViewTextBoxColumn9});
            this.dgvTrustedSenders.Name = "dgvTrustedSenders";
            this.dgvTrustedSenders.TabIndex = 1;
            this.dgvTrustedSenders.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgvTrustedSenders_CellClick);
            // 
            // btnRemoveUser
            // 
            this.btnRemoveUser.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnRemoveUser.Location = new System.Drawing.Point(0, 446);
            this.btnRemoveUser.Name = "btnRemoveUser";
            this.btnRemoveUser.Size = new System.Drawing.Size(700, 30);
            this.btnRemoveUser.TabIndex = 2;
            this.btnRemoveUser.Text = "Remove Selected Senders";
            this.btnRemoveUser.Click += new System.EventHandler(this.btnRemoveUser_Click);
            // 
            // pnlTrustedTopMain
            // 
            this.pnlTrustedTopMain.Controls.Add(this.groupBox2);
            this.pnlTrustedTopMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTrustedTopMain.Location = new System.Drawing.Point(0, 0);
            this.pnlTrustedTopMain.Name = "pnlTrustedTopMain";
            this.pnlTrustedTopMain.Size = new System.Drawing.Size(700, 70);
            this.pnlTrustedTopMain.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pbAddSender);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtTrustedUser);
            this.groupBox2.Controls.Add(this.btnTrustSender);
            this.groupBox2.Location = new System.Drawing.Point(6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(560, 62);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Add Trusted Sender";
            // 
            // pbAddSender
            // 
            this.pbAddSender.Image = global::SpamMon.Properties.Resources.account_mail_add_32;
            this.pbAddSender.Location = new System.Drawing.Point(10, 20);
            this.pbAddSender.Name = "pbAddSender";
            this.pbAddSender.Size = new System.Drawing.Size(32, 32);
            this.pbAddSender.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 29);
            this.label2.Name = "label2";
            this.label2.Text = "E-mail address:";
            // 
            // txtTrustedUser
            // 
            this.txtTrustedUser.Location = new System.Drawing.Point(160, 26);
            this.txtTrustedUser.Name = "txtTrustedUser";
            this.txtTrustedUser.Size = new System.Drawing.Size(270, 22);
            this.txtTrustedUser.TabIndex = 0;
            // 
            // btnTrustSender
            // 
            this.btnTrustSender.Location = new System.Drawing.Point(440, 24);
            this.btnTrustSender.Name = "btnTrustSender";
            this.btnTrustSender.Size = new System.Drawing.Size(100, 25);
            this.btnTrustSender.TabIndex = 1;
            this.btnTrustSender.Text = "Trust";
            this.btnTrustSender.Click += new System.EventHandler(this.btnTrustSender_Click);
            // 
            // pnlSTATSMAIN
            // 
            this.pnlSTATSMAIN.Controls.Add(this.wbStats);
            this.pnlSTATSMAIN.Location = new System.Drawing.Point(0, 24);
            this.pnlSTATSMAIN.Name = "pnlSTATSMAIN";
            this.pnlSTATSMAIN.Size = new System.Drawing.Size(700, 476);
            this.pnlSTATSMAIN.TabIndex = 3;
            this.pnlSTATSMAIN.Visible = false;
            // 
            // wbStats
            // 
            this.wbStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbStats.Name = "wbStats";
            this.wbStats.TabIndex = 0;
            // 
            // pnlSETTINGS
            // 
            this.pnlSETTINGS.Controls.Add(this.gbUserSettings);
            this.pnlSETTINGS.Controls.Add(this.gbAppSettings);
            this.pnlSETTINGS.Controls.Add(this.sbtnSubmit);
            this.pnlSETTINGS.Location = new System.Drawing.Point(0, 24);
            this.pnlSETTINGS.Name = "pnlSETTINGS";
            this.pnlSETTINGS.Size = new System.Drawing.Size(700, 476);
            this.pnlSETTINGS.TabIndex = 4;
            this.pnlSETTINGS.Visible = false;
            // 
            // gbUserSettings
            // 
            this.gbUserSettings.Controls.Add(this.lblEmail);
            this.gbUserSettings.Controls.Add(this.txtEmail);
            this.gbUserSettings.Controls.Add(this.pbError1);
            this.gbUserSettings.Controls.Add(this.lblPassword);
            this.gbUserSettings.Controls.Add(this.txtPasswd);
            this.gbUserSettings.Controls.Add(this.pbError2);
            this.gbUserSettings.Location = new System.Drawing.Point(12, 12);
            this.gbUserSettings.Name = "gbUserSettings";
            this.gbUserSettings.Size = new System.Drawing.Size(400, 100);
            this.gbUserSettings.TabIndex = 0;
            this.gbUserSettings.TabStop = false;
            this.gbUserSettings.Text = "User Settings";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(12, 30);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "E-mail:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(100, 27);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(250, 22);
            this.txtEmail.TabIndex = 0;
            // 
            // pbError1
            // 
            this.pbError1.Image = global::SpamMon.Properties.Resources.hijack_16;
            this.pbError1.Location = new System.Drawing.Point(360, 30);
            this.pbError1.Name = "pbError1";
            this.pbError1.Size = new System.Drawing.Size(16, 16);
            this.pbError1.TabStop = false;
            this.pbError1.Visible = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 64);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";
            // 
            // txtPasswd
            // 
            this.txtPasswd.Location = new System.Drawing.Point(100, 61);
            this.txtPasswd.Name = "txtPasswd";
            this.txtPasswd.PasswordChar = '*';
            this.txtPasswd.Size = new System.Drawing.Size(250, 22);
            this.txtPasswd.TabIndex = 1;
            // 
            // pbError2
            // 
            this.pbError2.Image = global::SpamMon.Properties.Resources.hijack_16;
            this.pbError2.Location = new System.Drawing.Point(360, 64);
            this.pbError2.Name = "pbError2";
            this.pbError2.Size = new System.Drawing.Size(16, 16);
            this.pbError2.TabStop = false;
            this.pbError2.Visible = false;
            // 
            // gbAppSettings
            // 
            this.gbAppSettings.Controls.Add(this.chkSuspended);
            this.gbAppSettings.Location = new System.Drawing.Point(12, 124);
            this.gbAppSettings.Name = "gbAppSettings";
            this.gbAppSettings.Size = new System.Drawing.Size(400, 55);
            this.gbAppSettings.TabIndex = 1;
            this.gbAppSettings.TabStop = false;
            this.gbAppSettings.Text = "Application Settings";
            // 
            // chkSuspended
            // 
            this.chkSuspended.AutoSize = true;
            this.chkSuspended.Location = new System.Drawing.Point(12, 24);
            this.chkSuspended.Name = "chkSuspended";
            this.chkSuspended.TabIndex = 0;
            this.chkSuspended.Text = "Suspended";
            // 
            // sbtnSubmit
            // 
            this.sbtnSubmit.Location = new System.Drawing.Point(312, 190);
            this.sbtnSubmit.Name = "sbtnSubmit";
            this.sbtnSubmit.Size = new System.Drawing.Size(100, 28);
            this.sbtnSubmit.TabIndex = 2;
            this.sbtnSubmit.Text = "Submit";
            this.sbtnSubmit.Click += new System.EventHandler(this.sbtnSubmit_Click);
            // 
            // ctxMenu
            // 
            this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.mnuItemConfigure,
            this.mnuItemSuspend,
            this.mnuItemLA,
            this.toolStripSeparator1,
            this.mnuAbout,
            this.toolStripSeparator2,
            this.mnuItemExit});
            this.ctxMenu.Name = "ctxMenu";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::SpamMon.Properties.Resources.virus_zoom_32;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Show";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // mnuItemConfigure
            // 
            this.mnuItemConfigure.Image = global::SpamMon.Properties.Resources.gear_32;
            this.mnuItemConfigure.Name = "mnuItemConfigure";
            this.mnuItemConfigure.Text = "Configure";
            this.mnuItemConfigure.Click += new System.EventHandler(this.mnuItemConfigure_Click_1);
            // 
            // mnuItemSuspend
            // 
            this.mnuItemSuspend.Name = "mnuItemSuspend";
            this.mnuItemSuspend.Text = "Suspend";
            this.mnuItemSuspend.Click += new System.EventHandler(this.mnuItemSuspend_Click_1);
            // 
            // mnuItemLA
            // 
            this.mnuItemLA.Enabled = false;
            this.mnuItemLA.Name = "mnuItemLA";
            this.mnuItemLA.Text = "Live Archive";
            this.mnuItemLA.Click += new System.EventHandler(this.mnuItemLA_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // mnuItemExit
            // 
            this.mnuItemExit.Name = "mnuItemExit";
            this.mnuItemExit.Text = "Exit";
            this.mnuItemExit.Click += new System.EventHandler(this.mnuItemExit_Click_1);
            // 
            // tmrCheck
            // 
            this.tmrCheck.Interval = 600000;
            this.tmrCheck.Tick += new System.EventHandler(this.tmrCheck_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.pnlSPAMMAIN);
            this.Controls.Add(this.pnlTRUSTEDMAIN);
            this.Controls.Add(this.pnlSTATSMAIN);
            this.Controls.Add(this.pnlSETTINGS);
            this.Controls.Add(this.radMenu1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.radMenu1;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spam Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.radMenu1.ResumeLayout(false);
            this.radMenu1.PerformLayout();
            this.pnlSPAMMAIN.ResumeLayout(false);
            this.tcSpam.ResumeLayout(false);
            this.tabSpam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tabSurespam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.pnlSPAMbottom.ResumeLayout(false);
            this.gbSelected.ResumeLayout(false);
            this.gbReview.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlSpamSearch.ResumeLayout(false);
            this.pnlSpamSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbSearch)).EndInit();
            this.pnlDateSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCalendar)).EndInit();
            this.pnlTRUSTEDMAIN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTrustedSenders)).EndInit();
            this.pnlTrustedTopMain.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddSender)).EndInit();
            this.pnlSTATSMAIN.ResumeLayout(false);
            this.pnlSETTINGS.ResumeLayout(false);
            this.gbUserSettings.ResumeLayout(false);
            this.gbUserSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbError1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbError2)).EndInit();
            this.gbAppSettings.ResumeLayout(false);
            this.gbAppSettings.PerformLayout();
            this.ctxMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
