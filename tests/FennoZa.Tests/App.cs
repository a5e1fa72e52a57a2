// Test helper: runs the program's windows on one UI thread, as Program does, against the server
// stand-in of stubs/ProxyServer, started on a free loopback port.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FennoZa.Tests
{
    public static class App
    {
        /// <summary>
        /// These must match an "id password" line of the accounts.txt copied into DataDir;
        /// ProxyServer compares pwd with the MD5 hex of the stored password.
        /// </summary>
        public const string Id = "demo";
        public const string Password = "demo1234";
        public const string InternetSettings = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        public static readonly string DataDir;
        public static readonly ProxyServer.ProxyServer Server;
        private static Control ui;

        static App()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // A fresh folder per run, so tests can rewrite the data files without touching the
            // copies beside the test binaries.
            DataDir = Path.Combine(Path.GetTempPath(), "FennoZa.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);
            foreach (string file in Directory.GetFiles(bin, "*.txt"))
            {
                File.Copy(file, Path.Combine(DataDir, Path.GetFileName(file)));
            }
            // Port 0 lets the OS pick a free port; after Start, Server.Port reads the one that was
            // bound.
            Server = new ProxyServer.ProxyServer(0, DataDir);
            Server.Start();
            // What http_proxy does for the started program.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Server.Port);

            ManualResetEvent ready = new ManualResetEvent(false);
            Control created = null;
            Thread thread = new Thread(() =>
            {
                created = new Control();
                // Reading Handle creates the window handle on this thread, and Invoke and
                // BeginInvoke need that handle to send calls here; without it they throw.
                IntPtr handle = created.Handle;
                ready.Set();
                // Application.Run with no form keeps a message loop running for the life of the
                // process, so forms shown through Ui stay responsive.
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            // Blocks until the control exists, so ui is set once the static constructor returns.
            ready.WaitOne();
            ui = created;
        }

        public static T Ui<T>(Func<T> f)
        {
            // Runs f synchronously on the UI thread; an exception thrown there is rethrown to the
            // caller.
            return (T)ui.Invoke(f);
        }

        public static void Ui(Action a)
        {
            ui.Invoke(a);
        }

        /// <summary>For what opens a modal window on the UI thread.</summary>
        public static void Post(Action a)
        {
            // Does not wait, because a modal ShowDialog would hold Invoke until the window closed;
            // the test then drives that window through Answer or SaveAs.
            ui.BeginInvoke(a);
        }

        public static T WaitFor<T>(Func<T> f) where T : class
        {
            T result = null;
            // Keeps the last non-null value, so the caller gets the object that ended the wait.
            WaitUntil(() => (result = f()) != null);
            return result;
        }

        public static void WaitUntil(Func<bool> condition)
        {
            // Polls every 50 ms for at most 20 seconds, checking the condition on the UI thread,
            // and fails the test when time runs out.
            for (DateTime end = DateTime.Now.AddSeconds(20); DateTime.Now < end; Thread.Sleep(50))
            {
                try
                {
                    if (Ui(condition)) return;
                }
                catch (InvalidOperationException)
                {
                    // Application.OpenForms changed while it was read.
                }
            }
            Assert.Fail("timed out");
        }

        public static Form[] OpenForms()
        {
            return Application.OpenForms.Cast<Form>().ToArray();
        }

        /// <summary>Clicks a button of the open message box and gives back its text.</summary>
        public static string Answer(string button)
        {
            // Finds the box by its type name and visibility, waiting up to the WaitUntil limit for
            // it to appear.
            Form box = WaitFor(() => OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible));
            string text = Get<string>(box, "msgbox_text");
            // Calls the box's private handler named after the button ("Ok" gives OkClick), on the
            // box's own thread and with a null sender.
            box.Invoke((Action)(() => box.GetType().GetMethod(button + "Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { null, EventArgs.Empty })));
            // Waits until the box has left Application.OpenForms, so the next Answer cannot find
            // it again.
            WaitUntil(() => !OpenForms().Contains(box));
            return text;
        }

        public static LogInForm Start()
        {
            return Ui(() =>
            {
                LogInForm form = new LogInForm();
                form.Show();
                return form;
            });
        }

        public static MainForm SignIn(LogInForm login, string id = Id, string password = Password)
        {
            Ui(() =>
            {
                login.id_textBox.Text = id;
                login.pw_textBox.Text = password;
                login.LogIn_btn.PerformClick();
            });
            // The main window is looked up by type in Application.OpenForms, not returned by the
            // click.
            MainForm main = WaitFor(() => OpenForms().OfType<MainForm>().FirstOrDefault());
            // Sign-in counts as done once the IP line, the limit label, the notices and both lists
            // have filled, so every test starts from loaded data.
            WaitUntil(() => main.Info_label.Text.StartsWith("현재아이피는") && main.limit_label.Text != "."
                && main.notice_richTextBox.Text != "" && main.proxy_listView.Items.Count > 0
                && Get<ListView>(main, "free_listView").Items.Count > 0);
            return main;
        }

        /// <summary>Runs the action while the program's server answers every request with this body.</summary>
        public static void WithAnswer(string body, Action action)
        {
            // Port 0 gives a free port. Every accepted connection gets the same 200 reply carrying
            // body, and Connection: close ends it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Thread thread = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (NetworkStream stream = client.GetStream())
                        {
                            StreamReader reader = new StreamReader(stream);
                            // Skips the request line and the headers up to the blank line; a
                            // request body is never read.
                            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                            byte[] answer = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nConnection: close\r\nContent-Length: "
                                + Encoding.UTF8.GetByteCount(body) + "\r\n\r\n" + body);
                            stream.Write(answer, 0, answer.Length);
                        }
                    }
                }
                catch (Exception e) when (e is SocketException || e is InvalidOperationException)
                {
                    // Stopped, while or before accepting.
                }
            });
            thread.IsBackground = true;
            thread.Start();
            // Requests made while action runs go through this listener instead of Server.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            try
            {
                action();
            }
            finally
            {
                // Restores the route to Server even if action throws; stopping the listener then
                // ends the accept loop through the exceptions caught above.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Server.Port);
                listener.Stop();
            }
        }

        /// <summary>Closes what a test left open, the login window without its Application.Exit.</summary>
        public static void CloseAll()
        {
            foreach (MainForm main in OpenForms().OfType<MainForm>())
            {
                // Closed one at a time on the UI thread; OpenForms returns a copied array, so
                // closing a form does not disturb the loop.
                Ui(() => main.Close());
            }
            WaitUntil(() => !OpenForms().OfType<MainForm>().Any());
            // Closing signs out twice, each from a thread of its own that reads config.auth_key:
            // they must be done before the next test signs in again.
            Thread.Sleep(500);
            foreach (LogInForm login in OpenForms().OfType<LogInForm>())
            {
                Ui(() => login.Dispose());
            }
        }

        /// <summary>A list's rows as "ip:port".</summary>
        public static string[] Rows(ListView list)
        {
            return Ui(() => list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + ":" + i.SubItems[1].Text).ToArray());
        }

        public static T Get<T>(object o, string field)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class. A name that is never found ends in a NullReferenceException once the
            // walk passes object.
            for (Type type = o.GetType(); ; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (info != null) return (T)info.GetValue(o);
            }
        }

        /// <summary>Raises a control's event through its protected On... method, as Windows Forms does.</summary>
        public static void Raise(Control control, string on, EventArgs e)
        {
            config.dtEnd = DateTime.MinValue; // past the one-second guard against double clicks
            // Picks the one-parameter On method by name, so OnMouseClick, for example, receives
            // the given MouseEventArgs as if Windows had delivered the click.
            control.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == on && m.GetParameters().Length == 1).Invoke(control, new object[] { e });
        }

        public static MouseEventArgs Left(int x = 0, int y = 0)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        public static object InternetSetting(string name)
        {
            // Reads a value under HKEY_CURRENT_USER as a boxed object, so a DWORD value compares
            // equal to an int.
            return Registry.CurrentUser.OpenSubKey(InternetSettings).GetValue(name);
        }

        public static void ProxyEnable(int value)
        {
            Registry.CurrentUser.CreateSubKey(InternetSettings).SetValue("ProxyEnable", value, RegistryValueKind.DWord);
        }
    }

    /// <summary>Each test closes what it opened.</summary>
    public abstract class AppTest : IDisposable
    {
        public void Dispose()
        {
            // xUnit disposes the test class after each test, so windows never carry over into the
            // next test.
            App.CloseAll();
        }
    }
}
