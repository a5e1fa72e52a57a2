/*
 * Asks the server for the client's current address on a background thread, up to 20 times with a
 * one-second pause between attempts, and stops at the first usable answer. The address is written
 * into the main window's info label, its saved copy Info_label_tmp and config.connected_ip, and
 * passed to form.setIconFnt. After the loop, the state left by the last attempt decides which
 * message, if any, is shown.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.NetworkInformation;

namespace FennoZa
{
    class ThreadMyIPaddr
    {
        private MainForm form;
        private delegate void SetMyipCallback(string text);

        public ThreadMyIPaddr(MainForm form)
        {
            this.form = form;
            Thread thread1 = new Thread(getMyipThread);
            thread1.Name = "ThreadMyIPaddr";
            thread1.IsBackground = true;
            thread1.Start();
        }

        private void getMyipThread()
        {
            // Outcome codes: 0 success, 1 the answer began with "<html>", 2 no response or any
            // exception, -1 an empty first line. Only the last attempt's code is reported, so two
            // network errors followed by an "<html>" answer report 1.
            int errFlag = 1;
            
            // A success breaks out before the Sleep; twenty failures take about 20 seconds of
            // pauses plus request time.
            for (int i = 0; i < 20; i++)
            {
                string URL;
                string msg;
                
                URL = config.admin_url + "proxy/api_myip.php?rnd=" + functions.getRnd();
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
                try
                {
                    using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                    {
                        if (request.HaveResponse && response != null)
                        {
                            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                            {
                                msg = reader.ReadLine();
                                // A first line of exactly "<html>" counts as not ready, and the
                                // loop tries again.
                                if (msg.Equals("<html>"))
                                {
                                    errFlag = 1;
                                }else if (!msg.Equals(""))
                                {
                                    myipDisplay(msg);
                                    errFlag = 0;
                                    break;
                                }
                                else
                                {
                                    errFlag = -1;
                                }
                                reader.Close();
                                response.Close();
                            }
                        }
                        else
                        {
                            errFlag = 2;
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("getMyipThread() : " + e.Message);
                    errFlag = 2;
                }
				Thread.Sleep(1000);
            }

            // A successful run leaves errFlag at 0 and shows nothing.
            if (errFlag == 1)
            {
                MessageBox.Show("인증정보 등록 중입니다.");
            }
            else if (errFlag == 2)
            {
                MessageBox.Show("서버와 통신이 원활하지 않습니다.(내아이피)");
            }
            else if(errFlag == -1)
            {
                MessageBox.Show("내아이피 내용이 없습니다.");
            }

        }

        /// <summary>
        /// Marshals itself onto the label's UI thread with the synchronous Invoke, so the worker
        /// waits until the label, config and icon are updated.
        /// </summary>
        private void myipDisplay(string text)
        {
            if (form.Info_label.InvokeRequired)
            {
                SetMyipCallback d = new SetMyipCallback(myipDisplay);
                form.Info_label.Invoke(d, new object[] { text });
            }
            else
            {
                form.Info_label.Text = "현재아이피는 " + text + " 입니다.";
                form.Info_label_tmp = form.Info_label.Text;
                config.connected_ip = text;
                form.setIconFnt(text);
            }
        }
    }
}
