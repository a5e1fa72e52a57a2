/*
 * Reloads the main window's banner browser, with a fresh random query, once at construction and
 * then on every tick of a System.Timers.Timer set to config.timerBannerInterval. Ticks run on
 * thread-pool threads, so BannerDisplay moves itself onto the browser's UI thread with Invoke.
 * TimerStop ends the ticks.
 */
using System;
using System.Timers;

namespace FennoZa
{
    class TimerBannerCheck
    {
        MainForm form;
        public System.Timers.Timer timer;
        private delegate void SetBannerCallback();

        public TimerBannerCheck(MainForm form)
        {
            this.form = form;

            timer = new System.Timers.Timer();
            timer.Interval = config.timerBannerInterval;
            timer.Elapsed += BannerCheck;
            // The first load happens at once, not after one interval.
            BannerDisplay();
            timer.Start();
        }

        public void TimerStop()
        {
            timer.Stop();
            timer.Close();
        }

        void BannerCheck(Object sender, ElapsedEventArgs e)
        {
            BannerDisplay();
        }

        private void BannerDisplay()
        {
            if (form.banner_webBrowser.InvokeRequired)
            {
                SetBannerCallback d = new SetBannerCallback(BannerDisplay);
                form.banner_webBrowser.Invoke(d);
            }
            else
            {
                form.banner_webBrowser.Navigate(config.admin_url + "proxy/banner.php?rnd=" + functions.getRnd());
            }
        }
    }
}
