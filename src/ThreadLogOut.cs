/*
 * Signs the user out on a background thread by sending the stored id, auth key and remote IP to
 * the logout endpoint, then closes the main window on the UI thread. Creating an instance starts
 * the work at once, so the constructor is the whole call; the config values written by a
 * successful login must already be set. The window is closed when the first line of the answer is
 * "TRUE" and also when no HTTP response arrives at all. A FALSE answer shows a message box and
 * leaves the window open, and an HTTP error body is only written to the console.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace FennoZa
{
    class ThreadLogOut
    {
        /// <summary>
        /// Window that LogOutOK closes; its InvokeRequired and BeginInvoke move the close onto the
        /// UI thread.
        /// </summary>
        private MainForm form;
        /// <summary>
        /// Same signature as LogOutOK, so the method can pass itself to BeginInvoke.
        /// </summary>
        private delegate void SetFormCallback(string text);

        public ThreadLogOut(MainForm form)
        {
            this.form = form;
            Thread thread1 = new Thread(logoutThread);
            thread1.Name = "ThreadLogOut";
            // A background thread does not keep the process alive if the last window closes while
            // the request is pending.
            thread1.IsBackground = true;
            thread1.Start();
        }

        private void logoutThread()
        {
            // Only the id is escaped; the auth key and remote IP are placed in the query as
            // stored.
            string URL = config.admin_url + "proxy/api_logout.php?id=" + Uri.EscapeDataString(config.web_id) + "&auth_flag=" + config.auth_key + "&remote_ip=" + config.remote_ip + "&rnd=" + functions.getRnd();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
            try
            {
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    if (request.HaveResponse && response != null)
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            // Only the first line of the body is compared, case-sensitively:
                            // "TRUE" closes the window, while "true", an empty body (null) or
                            // anything else shows the FALSE box.
                            string msg = reader.ReadLine();
                            if ("TRUE".Equals(msg))
                            {
                                LogOutOK("logout ok!!!");
                            }
                            else
                            {
                                MessageBox.Show("로그아웃 접속 : FALSE");
                            }
                            reader.Close();
                            response.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("서버와 통신이 원활하지 않습니다.(로그아웃)");
                    }
                }
            }
            catch (WebException ex)
            {
                // An error with a response, such as HTTP 500, only logs the body and leaves the
                // window open; a failure with no response, such as a timeout, still closes it
                // through LogOutOK.
                if (ex.Response != null)
                {
                    using (HttpWebResponse response = (HttpWebResponse)ex.Response)
                    {
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                            Console.WriteLine(streamReader.ReadToEnd() + "(로그아웃)");
                    }
                }
                else
                LogOutOK("logout fail!!!");
            }
        }

        /// <summary>
        /// Entered on the worker thread, it queues itself onto the UI thread and returns at once,
        /// because BeginInvoke does not wait for Close to finish.
        /// </summary>
        private void LogOutOK(string text)
        {
            if (form.InvokeRequired)
            {
                SetFormCallback d = new SetFormCallback(LogOutOK);
                // The second sign-out, from FormClosed, may find the window gone already.
                try { form.BeginInvoke(d, new object[] { text }); }
                catch (InvalidOperationException) { }
            }
            else
            {
                form.Close();
            }
        }

    }
}
