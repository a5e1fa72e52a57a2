/*
 * Fetches the paid proxy contract status from the admin server once, on a background thread that
 * the constructor starts, and shows it on the main form. The worker builds a query URL from the
 * shared config values and requires a first response line of TRUE. It then splits each later line
 * on '#' and updates the form's contract_state from PAID records. Every record is passed to
 * LimitDisplay, which re-invokes itself on the UI thread before it changes the label, list view
 * and colours.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace FennoZa
{
    class ThreadPaidProxyLimitDate
    {
        /// <summary>
        /// Form whose contract_state field and controls are written from the worker thread.
        /// </summary>
        MainForm form;

        public ThreadPaidProxyLimitDate(MainForm form)
        {
            this.form = form;

            System.Threading.Thread getLimitDate = new System.Threading.Thread(getLimitDateThread);
            getLimitDate.Name = "ThreadPaidProxyLimitDate";
            // A background thread does not keep the process alive, so closing the app does not
            // wait for this request.
            getLimitDate.IsBackground = true;
            getLimitDate.Start();
        }

        private void getLimitDateThread()
        {
            // rnd is a yyyyMMddHHmmss timestamp from functions.getRnd, so repeated requests
            // produce distinct URLs.
            string url = config.admin_url + "proxy/api_contract_proxy.php?" +
                "id=" + Uri.EscapeDataString(config.web_id)
                + "&auth_flag=" + config.auth_key
                + "&remote_ip=" + config.remote_ip
                + "&rnd=" + functions.getRnd();

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

            try
            {
                // GetResponse throws WebException on a network failure or an error status, and the
                // catch below handles it.
                using (HttpWebResponse resp = req.GetResponse() as System.Net.HttpWebResponse)
                {
                    if (req.HaveResponse == true && resp != null)
                    {
                        using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                        {
                            string resultVal = sr.ReadLine();

                            // The comparison is exact and case-sensitive; a null first line from
                            // an empty body also falls to the FALSE message.
                            if ("TRUE".Equals(resultVal))
                            {
                                // Peek returns -1 at end of stream, so every remaining line is
                                // read as one record.
                                while (sr.Peek() >= 0)
                                {
                                    resultVal = sr.ReadLine();
                                    // The record layout used here is fields[0] as the record type,
                                    // fields[1] as the date text shown on the label, and fields[2]
                                    // as the state code; for example "PAID#x#1" sets
                                    // contract_state to 1.
                                    string[] fields = resultVal.Split('#');

                                    // Only PAID records change contract_state, and codes other
                                    // than 0, 1 or 2 leave it unchanged.
                                    if (fields[0].Equals("PAID"))
                                    {
                                        if (fields[2].Equals("0"))
                                        {
                                            // 기간만료
                                            form.contract_state = 0;
                                        }
                                        else if (fields[2].Equals("1"))
                                        {
                                            // 정상
                                            form.contract_state = 1;
                                        }
                                        else if (fields[2].Equals("2"))
                                        {
                                            // 결제전
                                            form.contract_state = 2;
                                        }
                                    }

                                    // Runs for every record, not only PAID ones, so the last line
                                    // read decides what the label finally shows.
                                    LimitDisplay(fields);
                                }
                            }
                            else
                            {
                                MessageBox.Show("만료일 접속 : FALSE");
                            }

                            sr.Close();
                            resp.Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("서버와 통신이 원활하지 않습니다.(만료일)");
                    }
                }
            }
            catch (WebException ex)
            {
                // A non-null Response means the server answered with an error status, and its body
                // only goes to the console; a null one, such as a failed connection, shows a
                // dialog.
                if (ex.Response != null)
                {
                    using (HttpWebResponse errorResponse = (HttpWebResponse)ex.Response)
                    {
                        using (StreamReader sr = new StreamReader(errorResponse.GetResponseStream()))
                        {
                            Console.WriteLine(sr.ReadToEnd() + "(만료일)");
                        }
                    }
                }
                else
                    MessageBox.Show("서버접근 실패... 인터넷이 되는지 확인바랍니다.(만료일)");
            }
        }

        /// <summary>
        /// State code 1 gives a blue expiry date and a white list. Any other code gives a bold
        /// orange label and a silver list, and it shows the date for 0 or a payment-required
        /// message otherwise.
        /// </summary>
        private void LimitDisplay(params string[] fields)
        {
            // On the worker thread this is true. Invoke blocks until the UI thread runs this
            // method again with the same fields, and there it is false.
            if (form.limit_label.InvokeRequired)
            {
                SetLimitCallback d = new SetLimitCallback(LimitDisplay);
                form.limit_label.Invoke(d, new object[] { fields });
            }
            else
            {
                //결제가능
                if (fields[2].Equals("1"))
                {
                    form.limit_label.ForeColor = Color.FromArgb(49, 119, 210);
                    form.limit_label.Text = "만료일 : " + fields[1];
                    form.proxy_listView.BackColor = System.Drawing.Color.White;
                    form.ForeColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    form.limit_label.Font = new Font("굴림", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
                    form.limit_label.ForeColor = Color.FromArgb(255, 89, 7);
  
                    if (fields[2].Equals("0"))
                    {
                        //만료
                        form.limit_label.Text = "만료일:" + fields[1];
                    }
                    else
                    {
                        //결제전
                        form.limit_label.Text = "결제후 사용가능합니다.";
                    }

                    form.proxy_listView.BackColor = System.Drawing.Color.Silver;
                    form.Info_label.ForeColor = Color.FromArgb(255, 0, 0);
                }
            }
        }        

        /// <summary>
        /// Matches LimitDisplay's signature so the method can be passed to Control.Invoke.
        /// </summary>
        private delegate void SetLimitCallback(params string[] fields);
    }
}
