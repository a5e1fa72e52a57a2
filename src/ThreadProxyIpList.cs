/*
 * Fetches the paid or free proxy list on a background thread with the id, auth key and remote IP
 * saved by login, splits each row on colons, passes the rows through functions.ShuffleList, and
 * hands the result with its type to form.DisplayProxyIPaddrList. The type decides the query value:
 * "paid" sends 0 and any other string sends 1, while the messages call only "free" free and label
 * any other type paid. A FALSE answer or a network failure shows a message box, and an HTTP error
 * body is written to the console.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace FennoZa
{
    class ThreadProxyIpList
    {
        MainForm form;
        /// <summary>
        /// Compared as "paid" for the request and as "free" for message text; it is also passed
        /// back to the form with the list.
        /// </summary>
        string type;

        public ThreadProxyIpList(MainForm form, string type)
        {
            this.form = form;
            this.type = type;

            Thread thread1 = new Thread(getProxyListThread);
            thread1.Name = "ThreadProxyIpList";
            thread1.IsBackground = true;
            thread1.Start();
        }

         private void getProxyListThread()
        {
            int i, cnt;
            string[] subRecord;
            string strType;

            string URL = config.admin_url + "proxy/api_iplist.php?id=" + Uri.EscapeDataString(config.web_id)
            + "&auth_flag=" + config.auth_key
            + "&remote_ip=" + config.remote_ip
            + "&rnd=" + functions.getRnd() + "&type=";

            // Example: "paid" adds type=0; "free" adds type=1.
            if (type.Equals("paid")) URL += "0";
            else URL += "1";

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(URL);
            try
            {
                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    if (request.HaveResponse && response != null)
                    {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            List<string[]> strlist = new List<string[]>();

                            string msg = reader.ReadLine();
                            if ("TRUE".Equals(msg))
                            {
                                msg = reader.ReadLine(); //length
                                subRecord = (msg ?? "").Split(':');
                                // An unreadable length gives 0 rows; a shorter body gives the rows it has.
                                int.TryParse(subRecord.Length > 1 ? subRecord[1] : null, out cnt);
                                for (i = 0; i < cnt && (msg = reader.ReadLine()) != null; i++)
                                {
                                    // Every field of the row is kept, so a row with three colons
                                    // becomes a four-element array.
                                    subRecord = msg.Split(':');
                                    strlist.Add(subRecord);
                                }

                                // The list returned by ShuffleList replaces the parsed one before
                                // display.
                                strlist = functions.ShuffleList(strlist);
                                
                                // Called directly on this worker thread, not through Invoke.
                                form.DisplayProxyIPaddrList(type, strlist);
                            }
                            else
                            {
                                strType = (type.Equals("free") ? "무료" : "유료");                                
                                MessageBox.Show(strType + "리스트 접속 : FALSE");
                            }
                            reader.Close();
                            response.Close();
                        }
                    }
                    else
                    {
                        strType = (type.Equals("free") ? "무료" : "유료");
                        MessageBox.Show("서버와 통신이 원활하지 않습니다.(" + strType + "리스트)");
                    }
                }
            }
            catch (WebException ex)
            {
                // In both error cases the form's list is not updated; only the message text
                // depends on the type.
                strType = (type.Equals("free") ? "무료" : "유료");
                if (ex.Response != null)
                {
                    using (HttpWebResponse response = (HttpWebResponse)ex.Response)
                    {
                        using (StreamReader streamReader = new StreamReader(response.GetResponseStream()))
                            Console.WriteLine(streamReader.ReadToEnd() + "(" + strType + "리스트)");
                    }
                }
                else
                MessageBox.Show("서버접근 실패... 인터넷이 되는지 확인바랍니다.(" + strType + "리스트)");
            }
        }

    }
}
