/*
 * Periodically checks with the admin server that the current login is still valid and logs the
 * user out when the server rejects it. The constructor starts a System.Timers.Timer whose Elapsed
 * handler runs on a thread-pool thread every config.timerUserInfoCheckInterval milliseconds. Each
 * tick tries up to ten requests, one second apart, until it gets TRUE or a rejection. TimerStop
 * ends the checks.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Timers;

namespace FennoZa
{
    class TimerUserInfoCheck
    {
        MainForm form;
        public System.Timers.Timer timer;

        public TimerUserInfoCheck(MainForm form)
        {
            this.form = form;

            timer = new System.Timers.Timer();
            timer.Interval = config.timerUserInfoCheckInterval;
            timer.Elapsed += UserInfoCheck;
            timer.Start();
        }

        public void TimerStop()
        {
            timer.Stop();
            // Close disposes the timer, so resuming checks needs a new TimerUserInfoCheck.
            timer.Close();
        }

        void UserInfoCheck(Object sender, ElapsedEventArgs e)
        {
            // An attempt that throws or returns any other first line sleeps one second and
            // retries, and after ten such attempts the tick ends with no action.
            for (int i = 0; i < 10; i++)
            {
                string url = config.admin_url + "proxy/api_login_chk.php?" +
                "id=" + Uri.EscapeDataString(config.web_id)
                + "&auth_flag=" + config.auth_key
                + "&remote_ip=" + config.remote_ip
                + "&rnd=" + functions.getRnd()
                + "&PC_name=" + config.PC_name
                + "&ver=" + config.FileVersion;

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);

                try
                {
                    using (HttpWebResponse resp = req.GetResponse() as System.Net.HttpWebResponse)
                    {
                        if (req.HaveResponse == true && resp != null)
                        {
                            using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                            {
                                string resultVal = sr.ReadLine();
                                sr.Close();
                                resp.Close();

                                // A first line of exactly <html> or FALSE counts as rejection. A
                                // null line from an empty body throws here and is caught as a
                                // failed attempt.
                                if (resultVal.Equals("<html>") || resultVal.Equals("FALSE"))
                                {
                                    config.warning_txt = "관리자(" + config.web_id + ")에 의해 로그아웃 되었습니다.";
                                    form.LogOUT();
                                    break;
                                }
                                else if (resultVal.Equals("TRUE"))
                                {
                                    // TRUE confirms the login, and leaving the loop skips the
                                    // sleep.
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every error, WebException included, is only logged, then retried after the
                    // sleep.
                    Console.WriteLine("TimerUserInfoCheck Error : " + ex.Message);
                }
                Thread.Sleep(1000);
            }            
        }                
    }
}
