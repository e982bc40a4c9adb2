// Stand-in for the mail filter web service (agent.php, quarantineoutlook.php, agentchart.php):
// serves the accounts, quarantined messages and trusted senders of a data file on 127.0.0.1,
// keeping its changes in memory while it runs. Usage: MailFilter.exe <port> <data file>
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

namespace MailFilter
{
    public class Service
    {
        private readonly XElement data;
        private readonly DateTime started = DateTime.Today;
        private HttpListener listener;

        public Service(string dataFile)
        {
            this.data = XElement.Load(dataFile);
        }

        public static void Main(string[] args)
        {
            new Service(args[1]).Start(int.Parse(args[0]));
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            this.listener = new HttpListener();
            this.listener.Prefixes.Add(String.Format("http://127.0.0.1:{0}/", port));
            this.listener.Start();
            Thread thread = new Thread(this.Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            this.listener.Close();
        }

        private void Serve()
        {
            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = this.listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                try
                {
                    lock (this.data)
                    {
                        body = this.Answer(context.Request);
                    }
                }
                catch (Exception)
                {
                    body = "FAIL";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = body.StartsWith("<html>") ? "text/html" : "text/plain";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private string Answer(HttpListenerRequest request)
        {
            NameValueCollection query = request.QueryString;
            switch (request.Url.AbsolutePath)
            {
                case "/agent.php":
                    NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                    XElement agent = this.FindAccount(form["email"], form["password"]);
                    if (agent == null)
                    {
                        return "Error: wrong e-mail address or password";
                    }
                    return String.Join("<br>", agent.Elements("address").Select(address => String.Format("{0}:{1}:{2}:{3}:{4}", address.Value,
                        this.Count(agent, address.Value, "spam", true), this.Count(agent, address.Value, "spam", false),
                        this.Count(agent, address.Value, "surespam", true), this.Count(agent, address.Value, "surespam", false))));
                case "/quarantineoutlook.php":
                    return this.Quarantine(this.FindAccount(query["username"], query["password"]), query);
                case "/agentchart.php":
                    return this.Chart(this.FindAccount(query["username"], query["password"]));
            }
            return "FAIL";
        }

        private string Quarantine(XElement account, NameValueCollection query)
        {
            if (account == null)
            {
                return "FAIL";
            }
            switch (query["action"])
            {
                case "login":
                    return "OK";
                case "livecheck":
                    return account.Attribute("livearchive").Value == "true" ? "PASS" : "FAIL";
                case "viewspam":
                case "viewsurespam":
                    int days = new int[] { 1, 7, 30 }[int.Parse(query["range"]) - 1];
                    DataTable messages = this.NewTable("Select", "Received", "From", "Subject", "ID");
                    foreach (XElement message in this.Messages(account, query["action"].Substring(4)))
                    {
                        if (this.Age(message) < days)
                        {
                            messages.Rows.Add("False", this.started.AddDays(-this.Age(message)).ToString("yyyy-MM-dd"),
                                message.Attribute("from").Value, message.Attribute("subject").Value, message.Attribute("id").Value);
                        }
                    }
                    return this.WriteTable(messages);
                case "whitelist":
                    DataTable senders = this.NewTable("Select", "Sender");
                    foreach (XElement trusted in account.Elements("trusted"))
                    {
                        senders.Rows.Add("False", trusted.Value);
                    }
                    return this.WriteTable(senders);
                case "review":
                    foreach (XElement message in this.Messages(account, query["spamtype"].Substring(4)))
                    {
                        message.SetAttributeValue("reviewed", "true");
                    }
                    return "OK";
                case "release":
                case "trust":
                    List<XElement> items = this.Find(account.Elements("message"), query["mailitems"], m => m.Attribute("id").Value);
                    if (items == null)
                    {
                        return "FAIL";
                    }
                    foreach (XElement message in items)
                    {
                        if (query["action"] == "trust")
                        {
                            account.Add(new XElement("trusted", message.Attribute("from").Value));
                        }
                        message.Remove();
                    }
                    return "OK";
                case "addsender":
                    account.Add(new XElement("trusted", query["trustedsender"]));
                    return "OK";
                case "deletesenders":
                    List<XElement> removed = this.Find(account.Elements("trusted"), query["senderlist"], t => t.Value);
                    if (removed == null)
                    {
                        return "FAIL";
                    }
                    removed.ForEach(t => t.Remove());
                    return "OK";
            }
            return "FAIL";
        }

        private string Chart(XElement account)
        {
            if (account == null)
            {
                return "<html><body>Wrong e-mail address or password</body></html>";
            }
            StringBuilder page = new StringBuilder("<html><body><h1>Spam per day</h1><table><tr><th>Day</th><th>Spam</th><th>Sure Spam</th></tr>");
            foreach (IGrouping<int, XElement> day in account.Elements("message").GroupBy(this.Age).OrderBy(g => g.Key))
            {
                page.AppendFormat("<tr><td>{0:yyyy-MM-dd}</td>", this.started.AddDays(-day.Key));
                foreach (string kind in new string[] { "spam", "surespam" })
                {
                    int count = day.Count(m => m.Attribute("kind").Value == kind);
                    page.AppendFormat("<td><div style=\"background:#c33;width:{0}px\">{1}</div></td>", count * 20, count);
                }
                page.Append("</tr>");
            }
            return page.Append("</table></body></html>").ToString();
        }

        private XElement FindAccount(string login, string password)
        {
            return this.data.Elements("account").FirstOrDefault(a => a.Attribute("login").Value == login && a.Attribute("password").Value == password);
        }

        private IEnumerable<XElement> Messages(XElement account, string kind)
        {
            return account.Elements("message").Where(m => m.Attribute("kind").Value == kind).ToList();
        }

        // The messages of that kind to the address: all of them, or those not yet reviewed.
        private int Count(XElement account, string address, string kind, bool onlyNew)
        {
            return this.Messages(account, kind).Count(m => m.Attribute("address").Value == address && !(onlyNew && m.Attribute("reviewed").Value == "true"));
        }

        private int Age(XElement message)
        {
            return int.Parse(message.Attribute("age").Value);
        }

        // The elements named in a "<br />" list, or null when one is unknown.
        private List<XElement> Find(IEnumerable<XElement> elements, string list, Func<XElement, string> key)
        {
            List<XElement> found = new List<XElement>();
            foreach (string name in list.Split(new string[] { "<br />" }, StringSplitOptions.RemoveEmptyEntries))
            {
                XElement element = elements.FirstOrDefault(e => key(e) == name);
                if (element == null)
                {
                    return null;
                }
                found.Add(element);
            }
            return found;
        }

        private DataTable NewTable(params string[] columns)
        {
            DataTable table = new DataTable("Table");
            foreach (string column in columns)
            {
                table.Columns.Add(column);
            }
            return table;
        }

        private string WriteTable(DataTable table)
        {
            DataSet dataSet = new DataSet("NewDataSet");
            if (table.Rows.Count > 0)
            {
                dataSet.Tables.Add(table);
            }
            StringWriter writer = new StringWriter();
            dataSet.WriteXml(writer);
            return writer.ToString();
        }
    }
}
