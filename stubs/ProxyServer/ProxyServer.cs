// Stand-in for the proxy service's own HTTP server (config.admin_url), which can't be had here.
// It listens on 127.0.0.1 only and answers the calls that FennoZa makes, from the plain text files
// beside it: accounts.txt ("id password" a line), free.txt and paid.txt ("ip port" a line) and
// notices.txt. Its billing check always answers unpaid, and the banner (an ad service) is a plain page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace ProxyServer
{
    public class ProxyServer
    {
        private class Session
        {
            public string PC_name;
            public string auth_key;
        }

        private readonly TcpListener listener;
        private readonly string dataDir;
        private readonly Dictionary<string, Session> sessions = new Dictionary<string, Session>();

        public ProxyServer(int port, string dataDir)
        {
            this.dataDir = dataDir;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        static void Main(string[] args)
        {
            ProxyServer server = new ProxyServer(Convert.ToInt32(args[0]), AppDomain.CurrentDomain.BaseDirectory);
            server.Start();
            Console.WriteLine("ProxyServer listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(acceptThread);
            thread.IsBackground = true;
            thread.Start();
        }

        private void acceptThread()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => handle(client));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>Answers the requests of one connection, which the client keeps open.</summary>
        private void handle(TcpClient client)
        {
            try
            {
                serve(client);
            }
            catch (IOException)
            {
                // The client hung up.
            }
        }

        private void serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string requestLine;
                while ((requestLine = reader.ReadLine()) != null)
                {
                    string header;
                    do
                    {
                        header = reader.ReadLine();
                    } while (!string.IsNullOrEmpty(header));

                    // Behind http_proxy the target is the absolute URL, otherwise a path.
                    Uri url = new Uri(new Uri("http://127.0.0.1/"), requestLine.Split(' ')[1]);
                    string caller = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
                    string contentType = "text/plain";
                    string body = answer(url.AbsolutePath, parseQuery(url.Query), caller, ref contentType);

                    byte[] content = Encoding.UTF8.GetBytes(body ?? "Not Found");
                    string head = "HTTP/1.1 " + (body == null ? "404 Not Found" : "200 OK") + "\r\n"
                                + "Content-Type: " + contentType + "; charset=utf-8\r\n"
                                + "Content-Length: " + content.Length + "\r\n\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    stream.Write(content, 0, content.Length);
                }
            }
        }

        private static Dictionary<string, string> parseQuery(string query)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                // As a web server decodes a query: '+' stands for a space.
                if (eq > 0) values[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return values;
        }

        private string answer(string path, Dictionary<string, string> query, string caller, ref string contentType)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (!path.EndsWith("/proxy/" + name)) return null;

            string id = get(query, "id");
            lock (sessions)
            {
                switch (name)
                {
                    case "api_login.php":
                        return login(id, get(query, "pwd"), get(query, "PC_name"), get(query, "force") == "true", caller);
                    case "api_login_chk.php":
                        return isLive(id, query) ? "TRUE" : "FALSE";
                    case "api_logout.php":
                        if (!accounts().ContainsKey(id)) return "FALSE";
                        if (isLive(id, query)) sessions.Remove(id);
                        return "TRUE";
                    case "api_myip.php":
                        return caller;
                    case "api_contract_proxy.php":
                        // Unpaid: state 2, no end date.
                        return isLive(id, query) ? "TRUE\nPAID##2" : "FALSE";
                    case "api_iplist.php":
                        if (!isLive(id, query)) return "FALSE";
                        List<string> list = new List<string>();
                        foreach (string line in lines(get(query, "type") == "0" ? "paid.txt" : "free.txt"))
                        {
                            list.Add(string.Join(":", line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)));
                        }
                        return "TRUE\nlength:" + list.Count + "\n" + string.Join("\n", list);
                    case "api_notice.php":
                        return isLive(id, query) ? "TRUE\n" + string.Join("\n", lines("notices.txt")) : "FALSE";
                    case "banner.php":
                        contentType = "text/html";
                        return "<html><body>banner</body></html>";
                }
            }
            return null;
        }

        private string login(string id, string pwd, string PC_name, bool force, string caller)
        {
            string password;
            if (!accounts().TryGetValue(id, out password) || md5(password) != pwd) return "FALSE";

            Session session;
            if (!force && sessions.TryGetValue(id, out session) && session.PC_name != PC_name) return "DuplicateAccess";

            session = new Session { PC_name = PC_name, auth_key = Guid.NewGuid().ToString("N") };
            sessions[id] = session;
            return "TRUE\n" + caller + "\n" + session.auth_key;
        }

        private bool isLive(string id, Dictionary<string, string> query)
        {
            Session session;
            return sessions.TryGetValue(id, out session) && session.auth_key == get(query, "auth_flag");
        }

        private Dictionary<string, string> accounts()
        {
            Dictionary<string, string> accounts = new Dictionary<string, string>();
            foreach (string line in lines("accounts.txt"))
            {
                string[] fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                accounts[fields[0]] = fields[1];
            }
            return accounts;
        }

        private IEnumerable<string> lines(string file)
        {
            List<string> result = new List<string>();
            foreach (string line in File.ReadAllLines(Path.Combine(dataDir, file), Encoding.UTF8))
            {
                if (line.Trim().Length > 0) result.Add(line.Trim());
            }
            return result;
        }

        private static string get(Dictionary<string, string> query, string key)
        {
            string value;
            return query.TryGetValue(key, out value) ? value : "";
        }

        private static string md5(string text)
        {
            StringBuilder hex = new StringBuilder();
            foreach (byte b in MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text)))
            {
                hex.Append(b.ToString("x2"));
            }
            return hex.ToString();
        }
    }
}
