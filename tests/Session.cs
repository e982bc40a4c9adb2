using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using MailFilter;
using Microsoft.Win32;
using SpamLib;
using SpamMon;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // Each test: the mail filter stand-in on the address Tests.dll.config names, serving the sample
    // data; an empty registry key; the program's windows closed afterwards.
    public abstract class Session : IDisposable
    {
        protected const string Url = "http://127.0.0.1:18080/";
        protected readonly Service service = new Service(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.xml"));
        protected readonly List<string> messages = new List<string>();
        protected frmMain form;

        protected Session()
        {
            this.service.Start(18080);
            this.Save("", "", false);
            //## Drops what an earlier test's Exit left in this thread's queue.
            Application.DoEvents();
        }

        public void Dispose()
        {
            this.CloseAll();
            this.service.Stop();
        }

        protected void CloseAll()
        {
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Dispose();
            }
            if (this.form != null)
            {
                this.Get<NotifyIcon>("notifyIcon").Dispose();
                this.form.Dispose();
            }
        }

        // Saves a login as a submit would ("": none).
        protected void Save(string email, string password, bool suspended)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\OWN\\ED");
            key.SetValue("email", email);
            key.SetValue("passwd", ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser));
            key.SetValue("suspended", suspended.ToString());
        }

        // Starts the program as Program.Main does, with that login saved.
        protected frmMain Start(string email, string password, bool suspended)
        {
            this.Save(email, password, suspended);
            return this.form = new frmMain();
        }

        // The sample account, suspended, its window shown from the tray.
        protected void Open()
        {
            this.Start("alice@example.com", "secret", true);
            this.Get<ToolStripMenuItem>("toolStripMenuItem1").PerformClick();
        }

        protected T Get<T>(string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.form);
        }

        protected object Call(string name, params object[] args)
        {
            return typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(this.form, args);
        }

        // Runs the action, answering each dialog it opens and noting its text (or its type).
        protected void Answer(DialogResult answer, Action action)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    this.messages.Add(text != null ? (string)text.GetValue(dialog) : dialog.GetType().Name);
                    dialog.DialogResult = answer;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        // A click on a cell of the row, as the grid raises it (-1: the header).
        protected void Click(string grid, int row)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(this.Get<RadGridView>(grid), new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        protected string Quarantine(string query)
        {
            return new WebClient().DownloadString(Url + "quarantineoutlook.php?username=alice@example.com&password=secret&" + query);
        }

        protected SpamPop Pop
        {
            get { return Application.OpenForms.OfType<SpamPop>().LastOrDefault(); }
        }
    }
}
