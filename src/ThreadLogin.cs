/*
 * Authenticates on a background thread with the text from the login window, stores the returned
 * remote IP and auth key in config for later requests, and on success hides the login window and
 * shows or reactivates the main window on the UI thread. A "DuplicateAccess" answer asks whether
 * to replace the other session; on Yes a second request with force=true is sent once the first
 * response has been disposed. When a main window created here closes, the login window reappears
 * showing config.warning_txt, which is then cleared. AuthOK and AuthNO re-enable the login button;
 * the forced attempt calls only AuthOK.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace FennoZa
{
    class ThreadLogIn
    {
        /// <summary>
        /// Login window whose text boxes supply the credentials and whose button and warning label
        /// are updated.
        /// </summary>
        private LogInForm form;
        private delegate void SetFormCallback(string text);

        public ThreadLogIn(LogInForm form)
        {
            this.form = form;
            Thread thread1 = new Thread(loginThread);
            thread1.Name = "ThreadLogin";
            // Background, so a pending request does not keep the process alive.
            thread1.IsBackground = true;
            thread1.Start();
        }

        /// <summary>
        /// Invoke is synchronous: the worker thread waits here until the windows have been
        /// switched.
        /// </summary>
        private void AuthOK(string text)
        {
            if (form.InvokeRequired)
            {
                SetFormCallback d = new SetFormCallback(AuthOK);
                form.Invoke(d, new object[] { text });
            }
            else
            {
                form.LogIn_btn.Enabled = true;
                form.Hide();

                // Windows are matched by their Name property; if a main window is already open it
                // is only brought forward, and no second FormClosed handler is attached.
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Name == "MainForm")
                    {
                        f.Activate();
                        return;
                    }
                }
                MainForm frm = new MainForm();
                frm.Show();
                // Each newly created main window gets exactly one subscription, so closing it
                // brings the login window back once.
                frm.FormClosed += MainForm_FormClosed;
            }
        }

        /// <summary>
        /// Only re-enables the login button; the message for the failure is shown by the caller
        /// before this runs.
        /// </summary>
        public void AuthNO(string text)
        {
            if (form.InvokeRequired)
            {
                SetFormCallback d = new SetFormCallback(AuthNO);
                form.Invoke(d, new object[] { text });
            }
            else
            {
                form.LogIn_btn.Enabled = true;
            }
        }
        /// <summary>
        /// FormClosed is raised on the UI thread, so the login window's controls are touched
        /// directly here.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            form.Show();
            // Opaque pure red: alpha 255, red 255, green 0, blue 0.
            form.warning_label.ForeColor = System.Drawing.Color.FromArgb(0xFF, 0xFF, 0, 0);
            form.warning_label.Text = config.warning_txt;
            // Cleared after display so a later close without a newly set warning shows empty text.
            config.warning_txt = "";

        }
        private void loginThread()
        {
            // Set inside the response handling but acted on after the try block, so the forced
            // request starts only after the first response and reader are disposed.
            bool forceFlag = false;

            // Stored before the request; the logout and list requests reuse this id.
            config.web_id = form.id_textBox.Text;
            // The id is escaped and the password is sent as the result of functions.getMd5Hash,
            // not as typed.
            string URL = config.admin_url + "proxy/api_login.php?id=" + Uri.EscapeDataString(config.web_id) + "&pwd=" + functions.getMd5Hash(form.pw_textBox.Text)
                       + "&rnd=" + functions.getRnd() + "&PC_name=" + config.PC_name + "&ver=" + config.FileVersion;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
            try
            {
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    if (request.HaveResponse && response != null)
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            // A successful body has three lines: "TRUE", then the remote IP, then
                            // the auth key, which are read in that order.
                            string msg = reader.ReadLine();
                            if ("TRUE".Equals(msg))
                            {
                                config.remote_ip = reader.ReadLine();
                                config.auth_key = reader.ReadLine();
                                AuthOK("auth ok!!!");
                            }
                            else if ("DuplicateAccess".Equals(msg))
                            {
                                // The second button, No, is the default, so pressing Enter
                                // declines the forced login.
                                DialogResult result = MessageBox.Show("다른PC에서 연결이 되어있습니다.\n\n기존 연결을 끊고 연결하시겠습니까?","GIGA IP - 중복접속 경고", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                if (result == DialogResult.Yes)
                                {
                                    forceFlag = true;
                                }
                                // Runs on both answers, so the button is re-enabled before any
                                // forced request begins.
                                AuthNO("auth not ok!!!");
                            }
                            else
                            {
                                MessageBox.Show("인증에 실패하였습니다.\n\n아이디와 비번을 확인하세요.");
                                AuthNO("auth not ok!!!");
                            }
                            reader.Close();
                            response.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("인증서버와 통신이 원활하지 않습니다.(로그인)");
                    }
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    using (HttpWebResponse response = (HttpWebResponse)ex.Response)
                    {
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                            Console.WriteLine(streamReader.ReadToEnd());
                    }
                }
                else
                MessageBox.Show("서버접근 실패... 인터넷이 되는지 확인바랍니다.(로그인)");

                // Runs for both kinds of WebException, after either the console log or the message
                // box.
                AuthNO("auth not ok!!!");
            }

            if (forceFlag)
            {
                forceLogin();
            }
        }


        /// <summary>
        /// Repeats the login request with force=true added. "TRUE" is handled like a normal login;
        /// any other first line shows the failure message, and a network error shows a message or
        /// logs the body, without calling AuthNO.
        /// </summary>
        private void forceLogin()
        {
            string URL = config.admin_url + "proxy/api_login.php?id=" + Uri.EscapeDataString(config.web_id) + "&pwd=" + functions.getMd5Hash(form.pw_textBox.Text)
                       + "&rnd=" + functions.getRnd() + "&PC_name=" + config.PC_name + "&ver=" + config.FileVersion + "&force=true";

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
            try
            {
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    if (request.HaveResponse && response != null)
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            string msg = reader.ReadLine();
                            if ("TRUE".Equals(msg))
                            {
                                config.remote_ip = reader.ReadLine();
                                config.auth_key = reader.ReadLine();
                                AuthOK("auth ok!!!");
                            }
                            else
                            {
                                MessageBox.Show("인증에 실패하였습니다.\n\n아이디와 비번을 확인하세요.");
                            }
                            reader.Close();
                            response.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("인증서버와 통신이 원활하지 않습니다.(로그인)");
                    }
                }
            }
            catch (WebException ex)
            {
                if (ex.Response != null)
                {
                    using (HttpWebResponse response = (HttpWebResponse)ex.Response)
                    {
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                            Console.WriteLine(streamReader.ReadToEnd());
                    }
                }
                else
                MessageBox.Show("서버접근 실패... 인터넷이 되는지 확인바랍니다.(로그인)");
            }
        }
    }
}
