// Replacement for the bug site that the error dialog (CommonUILib.frmReportProblem) files cases
// with, which can't be reached from here. It serves api.asp on 127.0.0.1 at the port it is given:
// cmd=logon answers <token><![CDATA[...]]></token> with a token it issues; cmd=new with an issued
// token records the case and answers with its number; any other token is refused.
// Start: mono BugSite.exe PORT, then point BugSiteUrl in the program's config at
// http://127.0.0.1:PORT/api.asp.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading;

namespace BugSite
{
    public class BugCase
    {
        public int Number;
        public string Title;
        public string Project;
        public string Version;
        public string Computer;
        public string Email;
        public string Event;
    }

    public class BugSiteServer
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly HashSet<string> _tokens = new HashSet<string>();
        private readonly List<BugCase> _cases = new List<BugCase>();

        public BugSiteServer(int port)
        {
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>The cases recorded so far, oldest first.</summary>
        public List<BugCase> Cases
        {
            get { lock (_cases) { return new List<BugCase>(_cases); } }
        }

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                byte[] body = Encoding.ASCII.GetBytes(Answer(context.Request.Url.AbsolutePath, context.Request.QueryString));
                context.Response.ContentType = "text/xml";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private string Answer(string path, NameValueCollection query)
        {
            if (!path.EndsWith("/api.asp", StringComparison.OrdinalIgnoreCase))
            {
                return "<response><error code=\"0\">Not found</error></response>";
            }
            lock (_cases)
            {
                // Any cmd=logon request is given a token, whatever else the query holds, whereas
                // the real site issues one only for a valid email and password; tokens are never
                // dropped.
                if (query["cmd"] == "logon")
                {
                    string token = Guid.NewGuid().ToString("N");
                    _tokens.Add(token);
                    return "<response><token><![CDATA[" + token + "]]></token></response>";
                }
                if (query["cmd"] == "new" && query["token"] != null && _tokens.Contains(query["token"]))
                {
                    BugCase bug = new BugCase();
                    // Case numbers count up from 1 within this process only; cases and tokens live
                    // in memory and are gone when it exits.
                    bug.Number = _cases.Count + 1;
                    bug.Title = query["sTitle"];
                    bug.Project = query["sProject"];
                    bug.Version = query["sVersion"];
                    bug.Computer = query["sComputer"];
                    bug.Email = query["sCustomerEmail"];
                    bug.Event = query["sEvent"];
                    _cases.Add(bug);
                    Console.WriteLine("Case " + bug.Number + ": " + bug.Title + " | " + bug.Project + " " + bug.Version + " | " + bug.Computer + " | " + bug.Email + " | " + bug.Event);
                    return "<response><case ixBug=\"" + bug.Number + "\"></case></response>";
                }
                return "<response><error code=\"3\">Not logged on</error></response>";
            }
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8642;
            BugSiteServer server = new BugSiteServer(port);
            server.Start();
            Console.WriteLine("Bug site on http://127.0.0.1:" + port + "/api.asp");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
