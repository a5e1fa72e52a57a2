/*
 * Drives the sign-in and main windows through the App helper and checks their effects on the
 * server and the Windows proxy setting. Call sends raw HTTP requests to the proxy/ path under
 * config.admin_url, so a test can act as a second PC or ask the server whether an auth key is
 * still live. OtherPcSignIn builds on Call to open a competing session. Tests that change the
 * default web proxy or config.timerUserInfoCheckInterval put the old value back in finally so
 * later tests are unaffected.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace FennoZa.Tests
{
    public class SessionTests : AppTest
    {
        /// <summary>A call to the stand-in as another PC makes it.</summary>
        private static string Call(string query)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(config.admin_url + "proxy/" + query);
            // The whole response body is read as text and returned unparsed.
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>Gives back the other PC's auth key.</summary>
        private static string OtherPcSignIn(string force)
        {
            // The password is sent as its MD5 hash, and force is appended as given, either "" or
            // "&force=true". The key is the third line of the reply, so a reply with fewer than
            // three lines throws.
            return Call("api_login.php?id=" + App.Id + "&pwd=" + functions.getMd5Hash(App.Password) + "&rnd=1&PC_name=OTHER-PC&ver=1" + force).Split('\n')[2];
        }

        [Fact]
        public void Sign_in_opens_the_main_window_and_hides_the_login()
        {
            // The leading \n keeps the new email-and-password line separate even if the file has
            // no trailing newline; it must be written before Start.
            File.AppendAllText(Path.Combine(App.DataDir, "accounts.txt"), "\nkim+proxy@mail.example pass1234\n");
            LogInForm login = App.Start();

            MainForm main = App.SignIn(login, "kim+proxy@mail.example", "pass1234");

            Assert.Equal("kim+proxy@mail.example님 접속하셨습니다.", App.Ui(() => App.Get<Label>(main, "id_label").Text));
            Assert.False(App.Ui(() => login.Visible));
        }

        [Fact]
        public void Sign_in_refuses_an_empty_field_a_wrong_password_and_no_server()
        {
            LogInForm login = App.Start();
            App.Post(() => login.LogIn_btn.PerformClick());
            Assert.Equal("아이디와 비번을 입력해주세요.", App.Answer("Ok"));
            App.WaitUntil(() => login.LogIn_btn.Enabled);

            App.Ui(() =>
            {
                login.id_textBox.Text = App.Id;
                login.pw_textBox.Text = "wrong";
                login.LogIn_btn.PerformClick();
            });

            Assert.StartsWith("인증에 실패하였습니다.", App.Answer("Ok"));
            App.WaitUntil(() => login.LogIn_btn.Enabled);
            // A refused sign-in must not leave a MainForm open.
            Assert.Empty(App.OpenForms().OfType<MainForm>());

            App.WithAnswer("", () =>
            {
                App.Ui(() => login.LogIn_btn.PerformClick());
                Assert.StartsWith("인증에 실패하였습니다.", App.Answer("Ok"));
            });
            App.WaitUntil(() => login.LogIn_btn.Enabled);

            // Port 0 makes the OS pick a free port; stopping the listener leaves nothing listening
            // there, so requests through this proxy fail as if there were no server.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)closed.LocalEndpoint).Port);
            closed.Stop();
            try
            {
                App.Ui(() => login.LogIn_btn.PerformClick());
                Assert.Equal("서버접근 실패... 인터넷이 되는지 확인바랍니다.(로그인)", App.Answer("Ok"));
                App.WaitUntil(() => login.LogIn_btn.Enabled);
            }
            finally
            {
                // Points the proxy back at App.Server so the other tests in this class still reach
                // the server.
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", App.Server.Port);
            }
        }

        [Fact]
        public void Sign_in_from_a_second_pc_asks_and_yes_signs_in_by_force()
        {
            // The other PC signs in first, so the form's own sign-in finds the account already in
            // use.
            string oldKey = OtherPcSignIn("");
            LogInForm login = App.Start();
            App.Ui(() =>
            {
                login.id_textBox.Text = App.Id;
                login.pw_textBox.Text = App.Password;
                login.LogIn_btn.PerformClick();
            });

            Assert.StartsWith("다른PC에서 연결이 되어있습니다.", App.Answer("Yes"));

            App.WaitFor(() => App.OpenForms().OfType<MainForm>().FirstOrDefault());
            // Answering Yes must end the other PC's session, so its old key is now reported FALSE.
            Assert.Equal("FALSE", Call("api_login_chk.php?id=" + App.Id + "&auth_flag=" + oldKey));
        }

        [Fact]
        public void Main_window_shows_contract_ip_lists_and_notices()
        {
            MainForm main = App.SignIn(App.Start());

            App.Ui(() =>
            {
                Assert.Equal("결제후 사용가능합니다.", main.limit_label.Text);
                Assert.Equal("현재아이피는 127.0.0.1 입니다.", main.Info_label.Text);
                Assert.Equal(File.ReadAllText(Path.Combine(App.DataDir, "notices.txt")).Replace("\n", System.Environment.NewLine), main.notice_richTextBox.Text);
                // Rows are sorted because the list order is not fixed.
                Assert.Equal(new[] { "198.51.100.20:8080", "198.51.100.21:3128", "198.51.100.22:8000" }, App.Rows(main.proxy_listView).OrderBy(r => r));
                Assert.Equal(4, App.Rows(App.Get<ListView>(main, "free_listView")).Count(r => r.StartsWith("203.0.113.")));
            });
        }

        [Fact]
        public void Sign_out_ends_the_session_switches_the_proxy_off_and_shows_the_login()
        {
            LogInForm login = App.Start();
            MainForm main = App.SignIn(login);
            // The key is read before sign-out so the later check asks about this session.
            string key = config.auth_key;
            // While the sign-out reply is FALSE, the main window must stay open.
            App.WithAnswer("", () =>
            {
                App.Ui(() => main.LogOUT());
                Assert.Equal("로그아웃 접속 : FALSE", App.Answer("Ok"));
            });
            Assert.False(App.Ui(() => main.IsDisposed));
            // The proxy is switched on so that switching it off on sign-out can be seen.
            App.ProxyEnable(1);

            App.Ui(() => main.LogOUT());

            App.WaitUntil(() => main.IsDisposed && login.Visible);
            Assert.Equal("FALSE", Call("api_login_chk.php?id=" + App.Id + "&auth_flag=" + key));
            Assert.Equal(0, App.InternetSetting("ProxyEnable"));
        }

        [Fact]
        public void Session_check_signs_out_when_another_pc_took_the_session()
        {
            int interval = config.timerUserInfoCheckInterval;
            // A 500 ms interval makes the periodic session check notice the other PC quickly.
            config.timerUserInfoCheckInterval = 500;
            try
            {
                LogInForm login = App.Start();
                MainForm main = App.SignIn(login);

                // A forced sign-in from the other PC takes over the session, which the check
                // should then detect.
                string otherKey = OtherPcSignIn("&force=true");

                App.WaitUntil(() => main.IsDisposed && login.Visible);
                Assert.Equal("관리자(" + App.Id + ")에 의해 로그아웃 되었습니다.", App.Ui(() => login.warning_label.Text));
                // Ends the other PC's session so it does not carry over into later tests.
                Call("api_logout.php?id=" + App.Id + "&auth_flag=" + otherKey);
            }
            finally
            {
                config.timerUserInfoCheckInterval = interval;
            }
        }
    }
}
