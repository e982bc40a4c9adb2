/*
 * Runs as a tray application that polls a mail quarantine service and lets the user review held
 * messages, release them, trust their senders and edit a trusted-sender list. The login name and
 * password sit in a per-user registry key, with the password encrypted through DPAPI for the
 * current user. The constructor loads them and then either starts the polling timer or fetches the
 * lists once. Each list is fetched with GetWebData into one of three string properties, and
 * PopulateDataGrids parses that string as XML into the grid's binding source, so a fetch must come
 * before its populate call. Four panels share the client area: the menu handlers dock one and hide
 * the rest, while InvalidateAccess and ValidAccess lock and unlock the menu items that lead to the
 * data panels.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using SpamLib;

namespace SpamMon
{
    public partial class frmMain : Telerik.WinControls.RadForm
    {
        private System.ComponentModel.IContainer components;
        private RadTabStrip tcSpam;
        private TabItem tabSpam;
        private TabItem tabSurespam;
        private RadStatusStrip radStatusStrip1;
        private RadButton btnRefresh;
        private Telerik.WinControls.Themes.TelerikTheme telerikTheme1;
        private Telerik.WinControls.Themes.VistaTheme vistaTheme1;
        private GroupBox gbSelected;
        private RadButton btnTrust;
        private RadButton btnRelease;
        private GroupBox gbReview;
        private RadButton btnReviewed;
        private RadMenu radMenu1;
        private RadMenuItem radMenuItem1;
        private RadMenuItem radMenuItem2;
        private RadMenuItem radMenuItem3;
        private RadMenuItem radMenuItem4;
        private RadPanel pnlTop;
        private Panel pnlBottom;
        private Panel pnlSPAMMAIN;
        private RadTextBox txtSearch;
        private PictureBox pbSearch;
        private Panel pnlSpamSearch;
        private RadMenuItem miSelect;
        private RadMenuItem miExamine;
        private RadGridView dataGridView1;
        private PictureBox pbLogo;
        private RadComboBox cbDate;
        private RadComboBoxItem radComboBoxItem1;
        private RadComboBoxItem radComboBoxItem2;
        private RadComboBoxItem radComboBoxItem3;
        private PictureBox pbCalendar;
        private Panel pnlDateSearch;
        private Panel pnlTRUSTEDMAIN;
        private RadGridView dgvTrustedSenders;
        private Panel pnlTrustedTopMain;
        private GroupBox groupBox2;
        private RadButton btnRemoveUser;
        private PictureBox pbAddSender;
        private Label label2;
        private RadButton btnTrustSender;
        private RadTextBox txtTrustedUser;
        private RadGridView dataGridView2;
        private Panel pnlSTATSMAIN;
        private WebBrowser wbStats;
        private System.Windows.Forms.Timer tmrCheck;
        private ContextMenuStrip ctxMenu;
        private ToolStripMenuItem mnuItemConfigure;
        private ToolStripMenuItem mnuItemSuspend;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuItemExit;
        private Panel pnlSETTINGS;
        private Label lblPassword;
        private Label lblEmail;
        private CheckBox chkSuspended;
        private GroupBox gbAppSettings;
        private GroupBox gbUserSettings;
        private RadButton sbtnSubmit;
        private RadTextBox txtPasswd;
        private RadTextBox txtEmail;
        private PictureBox pbError1;
        private PictureBox pbError2;
        private Panel pnlSPAMbottom;
        private ToolStripMenuItem toolStripMenuItem1;
        private Telerik.WinControls.Design.ToolStripAddNewMenuItem mnuItemLA;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuAbout;

        /// <summary>
        /// Raw service responses for the spam, sure-spam and trusted-sender lists, plus the
        /// credentials used to build every request URL; each holds either the XML returned by the
        /// service or the text "FAIL" from GetWebData.
        /// </summary>
        private string _Username,_Password,_SpamInformation,_SureSpamInformation,_TrustedSenders;
        
	     protected bool suspended;
  
        /// <summary>
        /// One binding source per grid; the search box filters these, not the grids, and
        /// PopulateDataGrids swaps their DataSource on each refresh.
        /// </summary>
        private BindingSource source_spam = new BindingSource();
        private BindingSource source_surespam = new BindingSource();
        private BindingSource source_trusted = new BindingSource();

        /// <summary>
        /// Tray icon shown while the window is hidden; its double click and context menu are the
        /// way back into the form.
        /// </summary>
        private readonly NotifyIcon notifyIcon = new NotifyIcon();

        //## Base address of the mail filter service, from App.config
        private static readonly string ServiceUrl = System.Configuration.ConfigurationManager.AppSettings["ServiceUrl"];

        /// <summary>
        /// Kept so that opening About again closes the previous instance first.
        /// </summary>
        frmAbout AboutForm; 

        /// <summary>
        /// Releases the designer-created components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every string starts empty so the URL builders and length checks below never see null
        /// before the registry is read.
        /// </summary>
        public frmMain()
        {
            _SpamInformation = "";
            _SureSpamInformation = "";
            _TrustedSenders = "";

            _Username = "";
            _Password = "";

            this.InitializeComponent();

            // CreateSubKey opens the key or creates it on first run, so reading never fails for
            // lack of the key; absent values fall back to the defaults given.
            RegistryKey _rkClient = Registry.CurrentUser.CreateSubKey("Software\\OWN\\ED");
            txtEmail.Text = Convert.ToString(_rkClient.GetValue("email", ""));
            byte[] _passwd = _rkClient.GetValue("passwd") as byte[];
            // The password is stored as DPAPI bytes bound to the current Windows user, so only
            // that user can decrypt it; with no stored value the box is left empty.
            txtPasswd.Text = _passwd == null ? "" : Encoding.UTF8.GetString(ProtectedData.Unprotect(_passwd, null, DataProtectionScope.CurrentUser));
            // The flag is stored as the text of a bool, for example "True", which
            // Convert.ToBoolean parses back; with no stored value the default "false" keeps
            // polling on.
            chkSuspended.Checked = Convert.ToBoolean(_rkClient.GetValue("suspended", "false"));
            _rkClient.Close();
            mnuItemSuspend.Checked = chkSuspended.Checked;
            
            this.Visible = false;

            //Notify icon:
	        this.notifyIcon.Icon = this.Icon;
	        this.notifyIcon.Text = "Spam Monitor";
	        this.notifyIcon.Visible = true;
	        this.notifyIcon.ContextMenuStrip = ctxMenu;
	        this.notifyIcon.DoubleClick += showForm;

            // Must run before the timer tick below, because it copies the stored credentials into
            // Username and Password, which every request uses.
            InitializeForm();
                
            //Fire the Timer
            if ((!chkSuspended.Checked && txtEmail.Text.Trim().Length > 0) && (txtPasswd.Text.Trim().Length > 0))
            {
                // Not suspended with both credentials present: start polling and run one check
                // right away instead of waiting for the first interval; the early return skips the
                // one-off fetch below, since the tick already fills the three caches.
                tmrCheck.Enabled = true;
                tmrCheck_Tick(this, null);
                return;
            }

            // Suspended but configured: no polling, so the three lists are fetched once (range 1)
            // so the grids have data when the window is opened.
            if ((txtEmail.Text.Trim().Length > 0) && (txtPasswd.Text.Trim().Length > 0)) 
            {
                SpamInformation = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=viewspam&range={2}", Username, Password, 1));
                SureSpamInformation = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=viewsurespam&range={2}", Username, Password, 1));
                TrustedSenders = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=whitelist", Username, Password));

                // The live archive menu item is enabled only when the service answers exactly
                // "PASS".
                string result = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=livecheck", Username, Password));
                if (result == "PASS") {
                    this.mnuItemLA.Enabled = true;
                }
            }
        }

        // Initializes the form and shows the window if necessary.
       public bool InitializeForm()
       {
            // Reads the same registry values as the constructor but into the Username and Password
            // properties; if either is empty the data panels are locked and the window is brought
            // up on the settings panel so the user can enter them. Any exception is reported in a
            // message box and the method returns false.
            try
            {
                RegistryKey _rkClient = Registry.CurrentUser.CreateSubKey("Software\\OWN\\ED");
                Username = Convert.ToString(_rkClient.GetValue("email", ""));
                byte[] _passwd = _rkClient.GetValue("passwd") as byte[];
                Password = _passwd == null ? "" : Encoding.UTF8.GetString(ProtectedData.Unprotect(_passwd, null, DataProtectionScope.CurrentUser));
                _rkClient.Close();

                if ((Username.Length == 0 || Password.Length == 0) == true)
                {
                    InvalidateAccess();
                    this.Visible = true;

                    this.WindowState = FormWindowState.Normal;
                    this.BringToFront();
                }

                // A null path means the machine-wide install key could not be read, and the logo
                // is left unset.
                string InstallPath = LoadLogo();
                if (InstallPath != null)
                {
                    // The file name is appended with no separator, so the stored path has to end
                    // in one; for example a path ending in a backslash yields that folder's
                    // logo.png.
                    this.pbLogo.ImageLocation = string.Format("{0}logo.png", InstallPath);
                }
            }

            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), "Application Error", MessageBoxButtons.OK);
                return false;
            }

            return true;
       }

       /// <summary>
       /// Reads the install folder from the machine-wide key; a missing key makes OpenSubKey return
       /// null, the following call throws, and the catch turns that into a null result.
       /// </summary>
       private string LoadLogo()
       {
           string InstallPath = "";
           try
           {
               RegistryKey _logoKey = Registry.LocalMachine.OpenSubKey("Software\\OWN\\SPAMMON");
               InstallPath = (string)_logoKey.GetValue("InstallPath");
               _logoKey.Close();
           }
           catch (Exception)
           {
               return null;
           }

           return InstallPath;
       }
       
        //# #################
        //## Context Menu Items
        //# #################
        private void radMenuItem1_Click(object sender, EventArgs e)
        {
            // Shows the quarantine panel; the grids are rebuilt from the cached strings without
            // contacting the service.
            this.Text = "SPAM Quarantine";

            this.pnlSTATSMAIN.Visible = false;
            this.pnlSTATSMAIN.Dock = DockStyle.None;

            this.pnlTRUSTEDMAIN.Visible = false;
            this.pnlTRUSTEDMAIN.Dock = DockStyle.None;

            this.pnlSETTINGS.Visible = false;
            this.pnlSETTINGS.Dock = DockStyle.None;

            // Index 0 fills the spam grid and 1 the sure-spam grid; the same numbering is used by
            // UpdateSpamInformation.
            PopulateDataGrids(0);
            PopulateDataGrids(1);

            this.pnlSPAMMAIN.BringToFront();
            this.pnlSPAMMAIN.Dock = DockStyle.Fill;
            this.pnlSPAMMAIN.Visible = true;

        }

        /// <summary>
        /// Shows the trusted-sender panel, rebuilt from the cached whitelist string.
        /// </summary>
        private void radMenuItem2_Click(object sender, EventArgs e)
        {
            this.Text = "Trusted Senders";

            this.pnlSTATSMAIN.Visible = false;
            this.pnlSTATSMAIN.Dock = DockStyle.None;

            this.pnlSPAMMAIN.Visible = false;
            this.pnlSPAMMAIN.Dock = DockStyle.None;

            this.pnlSETTINGS.Visible = false;
            this.pnlSETTINGS.Dock = DockStyle.None;

            PopulateDataGrids(2);

            this.pnlTRUSTEDMAIN.BringToFront();
            this.pnlTRUSTEDMAIN.Dock = DockStyle.Fill;
            this.pnlTRUSTEDMAIN.Visible = true;

        }

        /// <summary>
        /// Shows the statistics panel, where the embedded browser loads the service's chart page
        /// for the current credentials.
        /// </summary>
        private void radMenuItem3_Click(object sender, EventArgs e)
        {
            this.Text = "Statistics";

            this.pnlSPAMMAIN.Visible = false;
            this.pnlSPAMMAIN.Dock = DockStyle.None;

            this.pnlTRUSTEDMAIN.Visible = false;
            this.pnlTRUSTEDMAIN.Dock = DockStyle.None;

            this.pnlSETTINGS.Visible = false;
            this.pnlSETTINGS.Dock = DockStyle.None;

            wbStats.Url = new Uri(String.Format(ServiceUrl + "agentchart.php?username={0}&password={1}", Username, Password));
            
            this.pnlSTATSMAIN.BringToFront();
            this.pnlSTATSMAIN.Dock = DockStyle.Fill;
            this.pnlSTATSMAIN.Visible = true;

        }

        /// <summary>
        /// Shows the settings panel after re-reading the suspended flag, so the checkbox matches a
        /// change made from the tray menu.
        /// </summary>
        private void radMenuItem4_Click(object sender, EventArgs e)
        {
            this.Text = "Settings";
            RegistryKey _rkClient = Registry.CurrentUser.CreateSubKey("Software\\OWN\\ED");
            chkSuspended.Checked = Convert.ToBoolean(_rkClient.GetValue("suspended", "false"));
            _rkClient.Close();

            this.pnlSPAMMAIN.Visible = false;
            this.pnlSPAMMAIN.Dock = DockStyle.None;

            this.pnlTRUSTEDMAIN.Visible = false;
            this.pnlTRUSTEDMAIN.Dock = DockStyle.None;

            this.pnlSTATSMAIN.Visible = false;
            this.pnlSTATSMAIN.Dock = DockStyle.None;

            this.pnlSETTINGS.BringToFront();
            this.pnlSETTINGS.Dock = DockStyle.Fill;
            this.pnlSETTINGS.Visible = true;
        }
        
        //## Property Getters
        public string SpamInformation
        {
            // Plain accessors over the cached responses and credentials; setting them does not
            // refresh any grid.
            get { return _SpamInformation; }
            set { _SpamInformation = value; }
        }

        public string SureSpamInformation
        {
            get { return _SureSpamInformation; }
            set { _SureSpamInformation = value; }
        }

        public string TrustedSenders
        {
            get { return _TrustedSenders; }
            set { _TrustedSenders = value; }
        }

        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        //## Removes special characters from a string
        string RemoveSpecialCharacters(string newstring)
        {
            // Strips characters that have a meaning in a DataView filter expression before the
            // text is put inside a LIKE pattern: quote ends the string literal, % and * are
            // wildcards and brackets escape. For example "50% off!" becomes "50 off".
            newstring = newstring.Replace("!", "");
            newstring = newstring.Replace("#", "");
            newstring = newstring.Replace("$", "");
            newstring = newstring.Replace("%", "");
            newstring = newstring.Replace("^", "");
            newstring = newstring.Replace("&", "");
            newstring = newstring.Replace("*", "");
            newstring = newstring.Replace("(", "");
            newstring = newstring.Replace(")", "");
            newstring = newstring.Replace("/", "");
            newstring = newstring.Replace("\\", "");
            newstring = newstring.Replace("[", "");
            newstring = newstring.Replace("]", "");
            newstring = newstring.Replace("{", "");
            newstring = newstring.Replace("}", "");
            newstring = newstring.Replace("~", "");
            newstring = newstring.Replace("<", "");
            newstring = newstring.Replace(">", "");
            newstring = newstring.Replace("'", "");

            return newstring;
        }

        //# #################
        //## HTTP Functions ##
        //# #################

        //## GET
        private string GetWebData(string URL)
        {
            // Sends a GET request and returns the body read as UTF-8; any failure while getting or
            // reading the response, including an HTTP error status, returns "FAIL" instead.
            // Building the Uri happens before the try, so a malformed URL throws to the caller.
            HttpWebRequest webReq = null;
            Uri webUri = new Uri(URL);
            webReq = (HttpWebRequest)WebRequest.Create(webUri);
            webReq.Method = "GET";
            string returnData = string.Empty;
            try
            {
                using (HttpWebResponse webRes = (HttpWebResponse)webReq.GetResponse())
                {
                    using (Stream responseStream = webRes.GetResponseStream())
                    {
                        using (StreamReader sr = new StreamReader(responseStream, Encoding.UTF8))
                        {
                            returnData = sr.ReadToEnd();
                        }
                    }
                }
            }
            catch // catch all errors.
            {
                return "FAIL";
            }

            return returnData;
        }

        //## Collects the checked items
        //## of a datagridview.
        private string getSelectedMessages(int spam_type) 
        {
            // Joins the key column of every checked row with "<br />"; for example two checked
            // rows with values a and b give "a<br />b". No checked rows, an empty grid or any type
            // other than 1, 2 or 3 gives an empty string, which callers treat as nothing to do.
            // This numbering is one higher than PopulateDataGrids for the two spam grids.
            StringBuilder _gmList = new StringBuilder();
            Boolean _FirstBreak = true;
            switch (spam_type) 
            {

                //## The messages from Spam
                case 1:
                    GridViewRowCollection spamcollection = this.dataGridView1.Rows;
                    if (spamcollection.Count > 0)
                    {
                        foreach (GridViewRowInfo row in spamcollection)
                        {
                            // The check column is compared as text, matching the "True" and
                            // "False" strings the cell click handlers write.
                            if (row.Cells[0].Value.ToString() == "True")
                            {
                                if (_FirstBreak)
                                {
                                    // Column 4 holds the message identifier sent to the release
                                    // and trust actions.
                                    _gmList.Append(row.Cells[4].Value.ToString());
                                    _FirstBreak = false;
                                }
                                else 
                                {
                                    _gmList.Append("<br />");
                                    _gmList.Append(row.Cells[4].Value.ToString());
                                }
                            }
                        }
                    }
                    break;

                //## The messages from SureSpam
                case 2:
                    GridViewRowCollection surespamcollection = this.dataGridView2.Rows;
                    if (surespamcollection.Count > 0)
                    {
                        foreach (GridViewRowInfo row in surespamcollection)
                        {
                            if (row.Cells[0].Value.ToString() == "True")
                            {
                                if (_FirstBreak)
                                {
                                    _gmList.Append(row.Cells[4].Value.ToString());
                                    _FirstBreak = false;
                                }
                                else
                                {
                                    _gmList.Append("<br />");
                                    _gmList.Append(row.Cells[4].Value.ToString());
                                }
                            }
                        }
                    }
                    break;

                //## The messages from Trusted Senders
                case 3:
                    GridViewRowCollection trustedcollection = this.dgvTrustedSenders.Rows;
                    if (trustedcollection.Count > 0)
                    {
                        foreach (GridViewRowInfo row in trustedcollection)
                        {
                            if (row.Cells[0].Value.ToString() == "True")
                            {
                                if (_FirstBreak)
                                {
                                    // For trusted senders column 1 is sent, as the sender list of
                                    // the delete action.
                                    _gmList.Append(row.Cells[1].Value.ToString());
                                    _FirstBreak = false;
                                }
                                else
                                {
                                    _gmList.Append("<br />");
                                    _gmList.Append(row.Cells[1].Value.ToString());
                                }
                            }
                        }
                    }
                    break;
            }
            return _gmList.ToString();
        }

        //## Populates the DataGridViews with data
        public void PopulateDataGrids(int Type)
        {
            // Parses one cached response as XML and binds its first table, through a DataView, to
            // that grid's binding source; columns are not generated, so the grid keeps its
            // designed columns. A response with no tables unbinds the grid. For the two spam grids
            // a parse failure shows an error only when the cache holds "FAIL" and is otherwise
            // silent, while the trusted grid shows the exception text for any failure.
            switch (Type)
            {
                //## Populates Spam Information
                case 0:
                    try
                    {
                        DataSet ds = new DataSet();
                        // "FAIL" is not XML, so ReadXml throws and control goes to the catch
                        // below.
                        ds.ReadXml(new StringReader(SpamInformation), XmlReadMode.Auto);

                        if (ds.Tables.Count != 0)
                        {
                            DataTableCollection dtc = ds.Tables;
                            DataView dv = new DataView(dtc[0]);
                            source_spam.DataSource = dv;
                            this.dataGridView1.MasterGridViewTemplate.AutoGenerateColumns = false;
                            this.dataGridView1.DataSource = source_spam;
                            this.dataGridView1.GridNavigator.SelectFirstRow();
                        }
                        else
                        {
                            this.dataGridView1.DataSource = null;
                        }
                    }
                    catch (Exception)
                    {
                        if (SpamInformation == "FAIL")
                        {
                            MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    break;

                //## Populates Sure Spam Information   
                case 1:
                    try
                    {
                        DataSet ds = new DataSet();
                        ds.ReadXml(new StringReader(SureSpamInformation), XmlReadMode.Auto);
                        if (ds.Tables.Count != 0)
                        {
                            DataTableCollection dtc = ds.Tables;
                            DataView dv = new DataView(dtc[0]);
                            source_surespam.DataSource = dv;

                            this.dataGridView2.MasterGridViewTemplate.AutoGenerateColumns = false;
                            this.dataGridView2.DataSource = source_surespam;
                            this.dataGridView2.GridNavigator.SelectFirstRow();

                        }
                        else 
                        {
                            this.dataGridView2.DataSource = null;
                        }
                            
                    }
                    catch (Exception)
                    {
                        if (SureSpamInformation == "FAIL")
                        {
                            MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    break;

                //## Populates Trusted Information
                   case 2:
                    try
                    {
                        DataSet ds = new DataSet();
                        ds.ReadXml(new StringReader(TrustedSenders), XmlReadMode.Auto);
                        if (ds.Tables.Count != 0)
                        {
                            DataTableCollection dtc = ds.Tables;
                            DataView dv = new DataView(dtc[0]);
                            source_trusted.DataSource = dv;
                            this.dgvTrustedSenders.MasterGridViewTemplate.AutoGenerateColumns = false;
                            this.dgvTrustedSenders.DataSource = source_trusted;
                            this.dgvTrustedSenders.GridNavigator.SelectFirstRow();
                        }
                        else
                        {
                            this.dgvTrustedSenders.DataSource = null;
                        }
                         
                    }
                    catch (Exception exc) { MessageBox.Show(exc.ToString()); }
                    break;
            }
        }

        //## Updates the value in _SpamInformation or _SureSpamInformation or _TrustedSenders
        public void UpdateSpamInformation(int Range, int Type) 
        {
            // Fetches one list into its cache without rebinding; callers follow it with
            // PopulateDataGrids for the same index. Range is passed as the range parameter for the
            // two spam lists and is ignored for the whitelist, which is why callers pass 0 there.
            switch (Type)
            {
                case 0:
                    SpamInformation = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=viewspam&range={2}", Username, Password, Range));
                    break;
                case 1:
                    SureSpamInformation = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=viewsurespam&range={2}", Username, Password, Range));
                    break;
                case 2:
                    TrustedSenders = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=whitelist", Username, Password));
                    break;
            }
        }

        private void txtSearch_TextChanged_1(object sender, EventArgs e)
        {
            // Typing either of two fixed phrases opens a separate dialog; the filter below is
            // still applied afterwards.
            if (txtSearch.Text.ToLower() == "this shit fucking sucks, alex" || 
                txtSearch.Text.ToLower() == "this shit fucking sucks alex") {
                frmEasterEgg fm = new frmEasterEgg();
                fm.ShowDialog();
            }

            // Filters the grid on the visible tab by matching the cleaned text anywhere in From or
            // Subject; an empty box gives "%%", which matches every row whose column is not null.
            string newstring = RemoveSpecialCharacters(txtSearch.Text);
            if (tabSpam.IsSelected)
            {
                source_spam.Filter = string.Format("From Like '%{0}%' OR Subject Like '%{0}%'", newstring);
            }
            else 
            {
                source_surespam.Filter = string.Format("From Like '%{0}%' OR Subject Like '%{0}%'", newstring);
            }
        }

        private void tcSpam_TabSelected(object sender, Telerik.WinControls.UI.TabEventArgs args)
        {
            // Clearing the box fires TextChanged, which sets a filter on one source, so both
            // filters are nulled only after it to leave both grids unfiltered.
            txtSearch.Text = "";
            source_spam.Filter = null;
            source_surespam.Filter = null;
        }

        private void btnRefresh_Click_1(object sender, EventArgs e)
        {
            // The date combo's index is shifted by one into the service's range, so the first
            // entry requests range 1.
            if (tabSpam.IsSelected)
            {
                UpdateSpamInformation(this.cbDate.SelectedIndex + 1, 0);
                PopulateDataGrids(0);
            }
            else 
            {
                UpdateSpamInformation(this.cbDate.SelectedIndex + 1, 1);
                PopulateDataGrids(1);
            }

        }

        private void btnReviewed_Click_1(object sender, EventArgs e)
        {
            // Stays empty when the user answers No, so the "OK" check below fails and nothing is
            // refreshed; a failed request is not reported.
            string result = "";

            if (tabSpam.IsSelected)
            {
                DialogResult dialogresult = MessageBox.Show("Mark all of the current Spam messages as reviewed?", "Review Messages", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogresult == DialogResult.Yes)
                {
                    // Marks the whole list on the server as reviewed, not just the checked rows.
                    result = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=review&spamtype=viewspam", Username, Password));
                }

                if (result == "OK")
                {
                    UpdateSpamInformation(this.cbDate.SelectedIndex + 1, 0);
                    PopulateDataGrids(0);
                }
            }
            else 
            {
                DialogResult dialogresult = MessageBox.Show("Mark all of the current Sure Spam messages as reviewed?", "Review Messages", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogresult == DialogResult.Yes)
                {
                    result = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=review&spamtype=viewsurespam", Username, Password));
                }

                if (result == "OK")
                {
                    UpdateSpamInformation(this.cbDate.SelectedIndex + 1, 1);
                    PopulateDataGrids(1);
                }
            }
        }

        private void btnRelease_Click_1(object sender, EventArgs e)
        {
            if (tabSpam.IsSelected)
            {
                // Nothing happens unless at least one row is checked.
                string messagelist = getSelectedMessages(1);
                if (messagelist != "")
                {
                    DialogResult dialogresult = MessageBox.Show("Are you sure you want to release the selected messages?", "Release Messages", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogresult == DialogResult.Yes)
                    {
                        // On "OK" the list is fetched and rebound so released messages disappear;
                        // any other answer, including "FAIL", shows an error and leaves the grid
                        // as it was.
                        string result = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=release&mailitems={2}", Username, Password, messagelist));
                        
                        if (result == "OK")
                        {
                            UpdateSpamInformation(this.cbDate.SelectedIndex + 1, 0);
                            PopulateDataGrids(0);
                        } else {
                            MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
            else 
            {
                string messagelist = getSelectedMessages(2);
                if (messagelist != "")
                {
                    DialogResult dialogresult = MessageBox.Show("Are you sure you want to release the selected messages?", "Release Messages", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogresult == DialogResult.Yes)
                    {
                        string result = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=release&mailitems={2}", Username, Password, messagelist));

                        if (result == "OK")
                        {
                            UpdateSpamInformation(this.cbDate.SelectedIndex + 1, 1);
                            PopulateDataGrids(1);
                        }
                        else
                        {
                            MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }

        }

        private void btnTrust_Click_1(object sender, EventArgs e)
        {
            // The second branch tests the sure-spam tab explicitly, so if neither tab reports as
            // selected the click does nothing.
            if (tabSpam.IsSelected)
            {
                string messagelist = getSelectedMessages(1);
                if (messagelist != "")
                {
                    DialogResult dialogresult = MessageBox.Show("Are you sure you want to trust the selected users?", "Trust Users", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogresult == DialogResult.Yes)
                    {
                        // Asks the service to trust the senders of the checked messages, then
                        // reloads that list on "OK".
                        string result = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=trust&mailitems={2}", Username, Password, messagelist));

                        if (result == "OK")
                        {
                            UpdateSpamInformation(this.cbDate.SelectedIndex + 1, 0);
                            PopulateDataGrids(0);
                        }
                        else
                        {
                            MessageBox.Show("There was an error sending your request, please try again later.","Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }

            }
            else if (tabSurespam.IsSelected)
            {
                string messagelist = getSelectedMessages(2);
                if (messagelist != "")
                {
                    DialogResult dialogresult = MessageBox.Show("Are you sure you want to trust the selected users?", "Trust Users", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dialogresult == DialogResult.Yes)
                    {
                        string result = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=trust&mailitems={2}", Username, Password, messagelist));

                        if (result == "OK")
                        {
                            UpdateSpamInformation(this.cbDate.SelectedIndex + 1, 1);
                            PopulateDataGrids(1);
                        }
                        else
                        {
                            MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }

        private void sbtnSubmit_Click(object sender, EventArgs e)
        {
            // Set only after the service accepts the login; every save to the registry and every
            // later fetch depends on it.
            bool Success = false;

            // An empty username or password locks the data panels and hides the live archive item
            // without contacting the service.
            if ((txtEmail.Text.Trim().Length == 0)       ||
                (txtPasswd.Text.Trim().Length == 0))
            {
                if (txtEmail.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Your username cannot be empty!", "Error", MessageBoxButtons.OK);
                } else {
                    MessageBox.Show("Your password cannot be empty!", "Error", MessageBoxButtons.OK);
                }

                InvalidateAccess();

                this.mnuItemLA.Enabled = false;
            }
            else
            {
                // Logs in with the text box values rather than the stored properties, and any
                // answer containing "FAIL", including GetWebData's failure result, counts as
                // rejected.
                string result = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=login", txtEmail.Text, txtPasswd.Text));
                if (result.Contains("FAIL")) 
                {
                   InvalidateAccess();
                   Success = false;
                   this.mnuItemLA.Enabled = false;
                }   
                else
                {
                   // Credentials and the suspended flag are written to the registry only after a
                   // successful login, and the properties are updated so later requests use them.
                   Success = true;
                    RegistryKey rkClient = Registry.CurrentUser.CreateSubKey("Software\\OWN\\ED");
                    rkClient.SetValue("email", txtEmail.Text);
                    this.Username = txtEmail.Text;
                    rkClient.SetValue("passwd", ProtectedData.Protect(Encoding.UTF8.GetBytes(txtPasswd.Text), null, DataProtectionScope.CurrentUser));
                    this.Password = txtPasswd.Text;
                    rkClient.SetValue("suspended", Convert.ToString(chkSuspended.Checked));
                    rkClient.Close();

                    string liveCheck = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=livecheck", Username, Password));
                    if (liveCheck == "PASS")
                    {
                        this.mnuItemLA.Enabled = true;
                    }
                }

            }

            // Accepted and not suspended: start polling and check at once; the tick also calls
            // ValidAccess and fills the caches.
            if ((!chkSuspended.Checked && txtEmail.Text.Trim().Length > 0) && (txtPasswd.Text.Trim().Length > 0))
            {
                if (Success == true)
                {
                    tmrCheck.Enabled = true;
                    tmrCheck_Tick(this, null);
                }
            }

            // Accepted but suspended: no tick runs, so the caches are filled here and access is
            // unlocked directly.
            if ((chkSuspended.Checked && txtEmail.Text.Trim().Length > 0) && (txtPasswd.Text.Trim().Length > 0))
            {
                if (Success == true)
                {
                    SpamInformation = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=viewspam&range={2}", Username, Password, 1));
                    SureSpamInformation = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=viewsurespam&range={2}", Username, Password, 1));
                    TrustedSenders = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=whitelist", Username, Password));

                    ValidAccess();
                }
            }
            
            // Keeps the tray menu's check mark in step with the settings checkbox.
            mnuItemSuspend.Checked = chkSuspended.Checked;
          
            notifyIcon.Visible = true;
        }

        private void btnTrustSender_Click(object sender, EventArgs e)
        {
            // Nothing is sent for an empty box; on "OK" the box is cleared and the whitelist
            // reloaded.
            if (txtTrustedUser.Text.Length > 0)
            {
                DialogResult dialogresult = MessageBox.Show(String.Format("Are you sure you want to add {0} to you trusted list?", txtTrustedUser.Text), "Trust Senders", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogresult == DialogResult.Yes)
                {
                    string result = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=addsender&trustedsender={2}", Username, Password, txtTrustedUser.Text));
                    if (result == "OK")
                    {
                        txtTrustedUser.Clear();
                        UpdateSpamInformation(0, 2);
                        PopulateDataGrids(2);
                    }
                    else 
                    {
                        MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            // Index 3 collects the checked sender addresses, joined with "<br />", for the delete
            // action.
            string messagelist = getSelectedMessages(3);
            if (messagelist != "")
            {
                DialogResult dialogresult = MessageBox.Show("Are you sure you want to remove the selected users from your trusted sender list?", "Removed Trusted Senders", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogresult == DialogResult.Yes)
                {
                    string result = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=deletesenders&senderlist={2}", Username, Password, messagelist));
                    if (result == "OK")
                    {
                        UpdateSpamInformation(0, 2);
                        PopulateDataGrids(2);
                    }
                    else
                    {
                        MessageBox.Show("There was an error sending your request, please try again later.", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Opened from the tray menu: switches to the settings panel, then showForm reveals the
        /// window.
        /// </summary>
        private void mnuItemConfigure_Click_1(object sender, EventArgs e)
        {
            this.Text = "Settings";
            this.pnlSPAMMAIN.Dock = DockStyle.None;
            this.pnlSPAMMAIN.Visible = false;

            this.pnlTRUSTEDMAIN.Dock = DockStyle.None;
            this.pnlTRUSTEDMAIN.Visible = false;

            this.pnlSTATSMAIN.Dock = DockStyle.None;
            this.pnlSTATSMAIN.Visible = false;

            this.pnlSETTINGS.Dock = DockStyle.Fill;
            this.pnlSETTINGS.Visible = true;

            this.showForm(this, null);
        }

        private void mnuItemExit_Click_1(object sender, EventArgs e)
        {
            // The tray icon is disposed before exiting so it does not linger in the notification
            // area; FormClosing does not cancel this exit because the close reason is not a user
            // close.
            this.notifyIcon.Dispose();
            Application.Exit();
        }

        /// <summary>
        /// Tray menu entry that simply reopens the window.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.showForm(this, null);
        }

        /// <summary>
        /// Splits the agent response on "&lt;br&gt;" into records and each record on ':' into
        /// fields; only records with exactly five non-empty fields whose last four parse as
        /// integers are added, others are skipped silently. For example "x:1:2:3:4&lt;br&gt;"
        /// yields one entry of x with 1, 2, 3 and 4. A response with no non-empty segment returns
        /// null rather than an empty list.
        /// </summary>
        private static SpamInfoList parseDocument(string document)
        {
            SpamInfoList info = null;
            foreach (string fields in document.Split(new string[] { "<br>" },
                StringSplitOptions.RemoveEmptyEntries))
            {
                if (info == null) info = new SpamInfoList();

                string[] tfield = fields.Split(new char[] { ':' },
                    StringSplitOptions.RemoveEmptyEntries);

                if (tfield.Length == 5)
                {
                    try
                    {
                        info.Add(new SpamInfo(tfield[0],
                                    Convert.ToInt32(tfield[1]),
                                    Convert.ToInt32(tfield[2]),
                                    Convert.ToInt32(tfield[3]),
                                    Convert.ToInt32(tfield[4])));
                    }
                    catch
                    {
                    }
                }
            }

            return info;
        }
        
	    private void showForm(object sender, EventArgs e)
        {
            // The spam grids are rebuilt from the caches filled by the last tick or fetch before
            // the window appears.
            PopulateDataGrids(0);
            PopulateDataGrids(1);

            // The tray icon is hidden while the window is showing and made visible again when the
            // window is hidden on close.
            notifyIcon.Visible = false;
            this.WindowState = FormWindowState.Normal;
            this.Visible = true;
            this.ShowInTaskbar = true;
        }

	    /// <summary>
	    /// Runs on each timer interval and is also called directly, with a null event argument,
	    /// after startup, login and resuming. It posts the credentials to the agent page, shows a
	    /// popup either way, and on success unlocks access and refreshes all three caches with
	    /// range 1.
	    /// </summary>
	    private void tmrCheck_Tick(object sender, EventArgs e)
	    {
            ArrayList _fieldNames = new ArrayList();
            _fieldNames.Add("email");
		    _fieldNames.Add("password");

		    Hashtable _fieldValues = new Hashtable();
            _fieldValues.Add("email", Username);
		    _fieldValues.Add("password", Password);
		    string result = SpamLib.SpamWebRequest.PostData(ServiceUrl + "agent.php", _fieldNames, _fieldValues);

		    SpamPop sp = new SpamPop();
		    // An empty answer only sets the popup's error text; access is left as it was.
		    if (result.Length == 0)
		    {
			    sp.SetError("Error checking Spam Monitor");
		    }
		    else if (result.Contains("Error:"))
		    {
			    sp.SetError(result);
                InvalidateAccess();
		    }
		    else
		    {
			    ValidAccess();
    			
			    // The parsed entries and credentials are handed to the popup; the entries may be
			    // null when the answer held no records.
			    SpamInfoList items=parseDocument(result);
			    sp.SetData(Username, Password, items);
                SpamInformation = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=viewspam&range={2}", Username, Password, 1));
                SureSpamInformation = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=viewsurespam&range={2}", Username, Password, 1));
                TrustedSenders = GetWebData(String.Format(ServiceUrl + "quarantineoutlook.php?username={0}&password={1}&action=whitelist", Username, Password));

		    }

		    sp.Show();
	    }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only hides the window to the tray; other close reasons, such as
            // Application.Exit, go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                notifyIcon.Visible = true;
                Visible = false;
            }
        }

        //## Locks down options for inactive accounts
        private void InvalidateAccess() 
        {
            // Disables the quarantine, trusted-sender and statistics menu items, shows the two
            // error markers next to the settings fields and forces the settings panel to the
            // front.
            this.radMenuItem1.Enabled = false;
            this.radMenuItem2.Enabled = false;
            this.radMenuItem3.Enabled = false;
            this.pbError1.Visible = true;
            this.pbError2.Visible = true;

            this.Text = "Settings";
            this.pnlSTATSMAIN.Dock = DockStyle.None;
            this.pnlSTATSMAIN.Visible = false;

            this.pnlTRUSTEDMAIN.Dock = DockStyle.None;
            this.pnlTRUSTEDMAIN.Visible = false;

            this.pnlSPAMMAIN.Dock = DockStyle.None;
            this.pnlSPAMMAIN.Visible = false;

            this.pnlSETTINGS.Dock = DockStyle.Fill;
            this.pnlSETTINGS.Visible = true; 
        }

        //## Unlocks it when the account is valid
        private void ValidAccess() 
        {
            // Re-enables the three menu items and hides the error markers, but leaves the current
            // panel in place.
            this.radMenuItem1.Enabled = true;
            this.radMenuItem2.Enabled = true;
            this.radMenuItem3.Enabled = true;
            this.pbError1.Visible = false;
            this.pbError2.Visible = false;
        }

        private void dataGridView1_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {

            // A click on any cell of a row toggles that row's check value between the strings
            // "True" and "False"; a row index of -1 is the header and is ignored.
            if (e.RowIndex > -1)
            {
                if (this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString() == "True")
                {
                    this.dataGridView1.Rows[e.RowIndex].Cells[0].Value = "False";
                }
                else
                {
                    this.dataGridView1.Rows[e.RowIndex].Cells[0].Value = "True";
                }
            }
        }

        private void dgvTrustedSenders_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (this.dgvTrustedSenders.Rows[e.RowIndex].Cells[0].Value.ToString() == "True")
                {
                    this.dgvTrustedSenders.Rows[e.RowIndex].Cells[0].Value = "False";
                }
                else
                {
                    this.dgvTrustedSenders.Rows[e.RowIndex].Cells[0].Value = "True";
                }
            }
        }

        private void dataGridView2_CellClick_1(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (this.dataGridView2.Rows[e.RowIndex].Cells[0].Value.ToString() == "True")
                {
                    this.dataGridView2.Rows[e.RowIndex].Cells[0].Value = "False";
                }
                else
                {
                    this.dataGridView2.Rows[e.RowIndex].Cells[0].Value = "True";
                }
            }
        }

        private void mnuItemSuspend_Click_1(object sender, EventArgs e)
        {
            // Flips the suspended state, mirrors it to the settings checkbox and saves it at once,
            // independently of the settings Submit button.
            mnuItemSuspend.Checked = !mnuItemSuspend.Checked;
            chkSuspended.Checked = mnuItemSuspend.Checked;
            RegistryKey _rkClient = Registry.CurrentUser.CreateSubKey("Software\\OWN\\ED");
            _rkClient.SetValue("suspended", Convert.ToString(chkSuspended.Checked));
            _rkClient.Close();
            // Polling runs only while not suspended, and resuming runs an immediate check.
            tmrCheck.Enabled = !chkSuspended.Checked;
            if (tmrCheck.Enabled) {
                tmrCheck_Tick(this, null);
            }
        }

        private void mnuItemLA_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the live archive page in the default browser; any failure to start it is
                // ignored. The item is enabled only after a "PASS" live check.
                Process.Start("https://livearchive.mailfilter.example/");
            }
            catch (Exception) { }
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            // Only one About window is kept open at a time.
            if (AboutForm != null)
            {
                AboutForm.Close();
            }
            AboutForm = new frmAbout();
            AboutForm.Show();
        }
    }
}
