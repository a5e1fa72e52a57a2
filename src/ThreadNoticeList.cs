/*
 * Fetches the notice text once, on a background thread started from the constructor, and puts it
 * into the main window's notice box. The first reply line must be TRUE, and every line after it is
 * joined with newlines. Other replies and network failures are reported in message boxes or on the
 * console. Because the request runs off the UI thread, the text reaches the box through Invoke.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace FennoZa
{
    class ThreadNoticeList
    {
        private MainForm form;
        private delegate void SetNoticeCallback(string text);

        public ThreadNoticeList(MainForm form)
        {
            this.form = form;
            Thread thread1 = new Thread(getNoticeThread);
            thread1.Name = "ThreadNoticeList";
            // A background thread, so a pending request does not keep the process alive after the
            // windows close.
            thread1.IsBackground = true;
            thread1.Start();
        }

        private void getNoticeThread()
        {
            // Only the id is URL-escaped; auth_flag and remote_ip are appended unchanged.
            string URL = config.admin_url + "proxy/api_notice.php?id=" + Uri.EscapeDataString(config.web_id)
            + "&auth_flag=" + config.auth_key
            + "&remote_ip=" + config.remote_ip
            + "&rnd=" + functions.getRnd();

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
                                string notice = "";
                                while ((msg = reader.ReadLine()) != null)
                                {
                                    // Every line, the last included, gets Environment.NewLine, so
                                    // a one-line notice "A" shows as "A" followed by a newline.
                                    notice += msg + Environment.NewLine;
                                }
                                noticeDisplay(notice);
                            }
                            else
                            {
                                MessageBox.Show("공지사항 접속 : FALSE");
                            }
                            reader.Close();
                            response.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("서버와 통신이 원활하지 않습니다.(공지사항)");
                    }
                }
            }
            catch (WebException ex)
            {
                // An HTTP error status still carries a response; its body goes to the console, and
                // the user sees nothing.
                if (ex.Response != null)
                {
                    using (HttpWebResponse response = (HttpWebResponse)ex.Response)
                    {
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                            Console.WriteLine(streamReader.ReadToEnd() + "(공지사항)");
                    }
                }
                else
                MessageBox.Show("서버접근 실패... 인터넷이 되는지 확인바랍니다.(공지사항)");
            }
        }

        private void noticeDisplay(string text)
        {
            // Called from the worker thread, the method re-enters itself through Invoke, which
            // blocks until the UI thread has set the text.
            if (form.notice_richTextBox.InvokeRequired)
            {
                SetNoticeCallback d = new SetNoticeCallback(noticeDisplay);
                form.notice_richTextBox.Invoke(d, new object[] { text });
            }
            else
            {
                form.notice_richTextBox.Text = text;
            }
        }
    }
}
