/*
 * Drives a signed-in main window through its buttons, lists, timer and window chrome. Control
 * events are raised by reflection on the UI thread, and the tests check labels, list rows, the
 * clipboard, the registry proxy settings and message boxes. Each test signs in from its
 * constructor and is cleaned up by App.CloseAll. Server data files change only inside WithData,
 * which restores them afterwards. App.WithAnswer swaps in a server that sends one fixed body,
 * which reaches the handling of short, malformed or FALSE replies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FennoZa.Tests
{
    public class MainWindowTests : AppTest
    {
        private readonly LogInForm login;
        private readonly MainForm main;
        private readonly ListView free;

        public MainWindowTests()
        {
            login = App.Start();
            main = App.SignIn(login);
            // Fetched once by name; App.Get finds the field whatever its access.
            free = App.Get<ListView>(main, "free_listView");
        }

        private Control Control(string name)
        {
            return App.Get<Control>(main, name);
        }

        private void Click(string name)
        {
            // Goes through OnMouseClick on the UI thread, so the MouseClick handlers run as for a
            // real left click at 0,0.
            App.Ui(() => App.Raise(Control(name), "OnMouseClick", App.Left()));
        }

        private void Tab(int index)
        {
            App.Ui(() => App.Get<TabControl>(main, "main_tabControl").SelectedIndex = index);
        }

        /// <summary>Edits a data file of the stand-in for one test.</summary>
        private static void WithData(string file, string text, Action action)
        {
            string path = Path.Combine(App.DataDir, file);
            // The old text is written back in finally, so a failing assertion inside action still
            // leaves the file as before for later tests.
            string old = File.ReadAllText(path);
            File.WriteAllText(path, text);
            try
            {
                action();
            }
            finally
            {
                File.WriteAllText(path, old);
            }
        }

        /// <summary>
        /// The pages themselves open through Process.Start(url), which Mono 6.8 fails on: its
        /// ShellExecuteEx gives up before it runs xdg-open.
        /// </summary>
        [Fact]
        public void Menu_panels_swap_image_and_hint_on_hover()
        {
            App.Ui(() =>
            {
                // A single pixel tells the on image from the off image, and the IP line must come
                // back after the hover hint.
                Control buy = Control("panel_Buy");
                string ipLine = main.Info_label.Text;
                App.Raise(buy, "OnMouseHover", EventArgs.Empty);
                Assert.Equal(Properties.Resources.menu02_on.GetPixel(0, 0), ((Bitmap)buy.BackgroundImage).GetPixel(0, 0));
                Assert.EndsWith(" 결제페이지로 이동합니다.", main.Info_label.Text);
                App.Raise(buy, "OnMouseLeave", EventArgs.Empty);
                Assert.Equal(Properties.Resources.menu02_off.GetPixel(0, 0), ((Bitmap)buy.BackgroundImage).GetPixel(0, 0));
                Assert.Equal(ipLine, main.Info_label.Text);
            });
        }

        [Fact]
        public void Main_reset_switches_the_proxy_off_only_while_connected_through_one()
        {
            // Right after sign-in, the reset must leave an enabled proxy as it is.
            App.ProxyEnable(1);
            Click("btn_freeReset");
            Assert.Equal(1, App.InternetSetting("ProxyEnable"));

            // An address from a documentation range stands for a connection through a proxy. After
            // the reset the program reads its IP again and gets the loopback address back.
            config.connected_ip = "203.0.113.10";
            Click("btn_paidReset");

            Assert.Equal(0, App.InternetSetting("ProxyEnable"));
            App.WaitUntil(() => config.connected_ip == "127.0.0.1");

            // Before the IP line has loaded, nothing is known of a proxy: reset.
            App.ProxyEnable(1);
            config.connected_ip = null;
            Click("btn_freeReset");
            Assert.Equal(0, App.InternetSetting("ProxyEnable"));
        }

        [Fact]
        public void Notice_refresh_loads_the_current_notices()
        {
            // The server joins notice lines with \n, and the client rebuilds them with
            // Environment.NewLine, one after the last line too.
            WithData("notices.txt", "새 공지\n", () =>
            {
                Click("btn_notice_refresh");

                App.WaitUntil(() => main.notice_richTextBox.Text == "새 공지" + Environment.NewLine);
            });

            // An empty body makes the first line null rather than TRUE, so the FALSE message box
            // appears.
            App.WithAnswer("", () =>
            {
                Click("btn_notice_refresh");
                Assert.Equal("공지사항 접속 : FALSE", App.Answer("Ok"));
            });
        }

        [Fact]
        public void List_refresh_reloads_and_random_reshuffles_marking_the_connected_row()
        {
            // The list keeps these three rows after free.txt is restored, since nothing reloads it
            // until the next refresh.
            WithData("free.txt", "203.0.113.50 8888\n203.0.113.51 9999\n203.0.113.52 80\n", () =>
            {
                Click("btn_free_refresh");
                App.WaitUntil(() => App.Rows(free).Contains("203.0.113.50:8888"));
            });
            string[] rows = App.Rows(free);
            Assert.Equal(3, rows.Length);
            Tab(1);
            config.connected_ip = "203.0.113.51";

            Click("btn_freeRandom");

            // Random only reorders: once sorted, the rows before and after are the same.
            Assert.Equal(rows.OrderBy(r => r), App.Rows(free).OrderBy(r => r));
            App.Ui(() =>
            {
                ListViewItem connected = free.Items.Cast<ListViewItem>().Single(i => i.Text == "203.0.113.51");
                // ImageIndex 0 marks the row whose address equals config.connected_ip, and that
                // row is also the only selected one.
                Assert.Equal(0, connected.ImageIndex);
                Assert.Equal(new[] { connected }, free.SelectedItems.Cast<ListViewItem>());
            });

            // A body shorter than its length line gives the rows it has; an unreadable length none.
            App.WithAnswer("TRUE\nlength:3\n203.0.113.60:80\n", () =>
            {
                Click("btn_free_refresh");
                App.WaitUntil(() => App.Rows(free).SequenceEqual(new[] { "203.0.113.60:80" }));
            });
            App.WithAnswer("TRUE\nlength\n203.0.113.60:80\n", () =>
            {
                Click("btn_free_refresh");
                App.WaitUntil(() => App.Rows(free).Length == 0);
            });
            App.WithAnswer("", () =>
            {
                Click("btn_free_refresh");
                Assert.Equal("무료리스트 접속 : FALSE", App.Answer("Ok"));
            });
        }

        [Fact]
        public void Double_click_on_a_free_row_switches_the_system_proxy_to_it()
        {
            // This row, as ip:port, is what the registry ProxyServer value must hold afterwards.
            string row = App.Rows(free)[1];
            App.ProxyEnable(0);
            Tab(1);

            string info = App.Ui(() =>
            {
                free.Items[1].Selected = true;
                App.Raise(free, "OnMouseDoubleClick", App.Left());
                return main.Info_label.Text;
            });

            // The connecting text appears within the same UI call, before the IP lookup finishes
            // and replaces it.
            Assert.Equal("연결중...", info);
            Assert.Equal(row, App.InternetSetting("ProxyServer"));
            Assert.Equal(1, App.InternetSetting("ProxyEnable"));
            // WebRequest.DefaultWebProxy still sends every lookup to the test server, which
            // reports the loopback caller.
            App.WaitUntil(() => main.Info_label.Text == "현재아이피는 127.0.0.1 입니다.");
        }

        /// <summary>Types a path into the open save dialog and clicks its save button.</summary>
        private static void SaveAs(string path)
        {
            // The dialog window is a form of type DialogForm whose owner field holds the
            // FileDialog; the file name box and the save button are reached through their private
            // fields.
            Form dialog = App.WaitFor(() => App.OpenForms().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible));
            FileDialog owner = App.Get<FileDialog>(dialog, "owner");
            dialog.Invoke((Action)(() =>
            {
                App.Get<ComboBox>(owner, "fileNameComboBox").Text = path;
                App.Get<Button>(owner, "openSaveButton").PerformClick();
            }));
        }

        [Fact]
        public void Save_writes_a_title_line_and_an_ip_port_line_a_row()
        {
            string path = Path.Combine(App.DataDir, "free-list.txt");
            string[] rows = App.Rows(free);
            Tab(1);

            App.Post(() => App.Raise(Control("btn_freeSave"), "OnMouseClick", App.Left()));
            SaveAs(path);

            Assert.Equal(path + "\n파일이 저장되었습니다.", App.Answer("Ok"));
            string[] lines = File.ReadAllLines(path);
            Assert.EndsWith("(무료프록시) - IP리스트 저장하기", lines[0]);
            Assert.Equal("", lines[1]);
            Assert.Equal(rows, lines.Skip(2));
        }

        [Fact]
        public void Ctrl_C_copies_the_selected_rows()
        {
            string[] rows = App.Rows(free);
            Tab(1);

            string copied = App.Ui(() =>
            {
                free.Items[0].Selected = true;
                free.Items[2].Selected = true;
                // Ctrl+C is handled on key up. Items 0 and 2 are copied in list order, each
                // followed by a newline.
                App.Raise(free, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.C));
                return Clipboard.GetText();
            });

            Assert.Equal(rows[0] + Environment.NewLine + rows[2] + Environment.NewLine, copied);
        }

        [Fact]
        public void Paid_list_refuses_every_action_before_payment()
        {
            // Kept to show that a refresh while unpaid leaves the list unchanged.
            string[] rows = App.Rows(main.proxy_listView);
            Tab(2);
            // A known clipboard text shows that the refused Ctrl+C copied nothing.
            App.Ui(() => Clipboard.SetText("before"));

            string info = App.Ui(() =>
            {
                main.proxy_listView.Items[0].Selected = true;
                App.Raise(main.proxy_listView, "OnMouseDoubleClick", App.Left());
                App.Raise(main.proxy_listView, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.C));
                return main.Info_label.Text;
            });
            Assert.Equal("서비스 신청을 안한 고객은 선택할 수 없습니다." + Environment.NewLine + "결제를 해주세요.", info);
            Assert.Equal("before", App.Ui(() => Clipboard.GetText()));

            // The random and save buttons each open a modal box, so they are posted and answered
            // one at a time.
            App.Post(() => App.Raise(Control("btn_paidRandom"), "OnMouseClick", App.Left()));
            Assert.Equal("계약이 만료되었습니다.", App.Answer("Ok"));
            App.Post(() => App.Raise(Control("btn_paidSave"), "OnMouseClick", App.Left()));
            Assert.Equal("유료 프록시 사용가능한 고객만 저장할 수 있습니다.", App.Answer("Ok"));

            WithData("paid.txt", "198.51.100.99 1\n", () =>
            {
                Click("btn_paid_refresh");
                // A fixed wait, since nothing signals that a refused refresh has finished.
                Thread.Sleep(1000);
                Assert.Equal(rows, App.Rows(main.proxy_listView));
            });
        }

        [Fact]
        public void Paid_list_copy_and_refresh_work_under_a_contract()
        {
            Tab(2);
            // Set directly, because the server only ever answers contract state 2.
            main.contract_state = 1;

            string copied = App.Ui(() =>
            {
                main.proxy_listView.Items[0].Selected = true;
                App.Raise(main.proxy_listView, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.C));
                return Clipboard.GetText();
            });
            Assert.Equal(App.Rows(main.proxy_listView)[0] + Environment.NewLine, copied);

            WithData("paid.txt", "198.51.100.99 1\n", () =>
            {
                Click("btn_paid_refresh");
                App.WaitUntil(() => App.Rows(main.proxy_listView).SequenceEqual(new[] { "198.51.100.99:1" }));
            });
            // The refresh read the stand-in's contract again: unpaid.
            App.WaitUntil(() => main.contract_state == 2);
            // Put back to 1 so that the failing refresh below sends both the contract request and
            // the list request.
            main.contract_state = 1;

            App.WithAnswer("", () =>
            {
                Click("btn_paid_refresh");
                // The two failures may show their boxes in either order, so the texts are sorted
                // ordinally before the comparison.
                Assert.Equal(new[] { "만료일 접속 : FALSE", "유료리스트 접속 : FALSE" },
                    new[] { App.Answer("Ok"), App.Answer("Ok") }.OrderBy(m => m, StringComparer.Ordinal));
            });
        }

        /// <summary>Records what the browser engine is asked to show.</summary>
        private class Recorder : RealProxy
        {
            private readonly object target;
            private readonly List<string> urls;

            public Recorder(Type type, object target, List<string> urls) : base(type)
            {
                this.target = target;
                this.urls = urls;
            }

            /// <summary>
            /// Records the string argument of each one-argument Go call and forwards every call to
            /// the real object. The Navigation getter's result is wrapped too, so Go calls made
            /// through it are also recorded.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                if (call.MethodName == "Go" && call.ArgCount == 1 && call.Args[0] is string) urls.Add((string)call.Args[0]);
                object result = call.MethodBase.Invoke(target, call.Args);
                if (call.MethodName == "get_Navigation")
                {
                    result = new Recorder(((MethodInfo)call.MethodBase).ReturnType, result, urls).GetTransparentProxy();
                }
                return new ReturnMessage(result, call.Args, call.ArgCount, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void Banner_timer_shows_the_banner_page()
        {
            List<string> urls = new List<string>();
            // webHost is a private field of WebBrowserBase; replacing it with a transparent proxy
            // of its own type lets the test see the URLs the browser is given.
            FieldInfo host = typeof(WebBrowserBase).GetField("webHost", BindingFlags.NonPublic | BindingFlags.Instance);
            App.Ui(() => host.SetValue(main.banner_webBrowser, new Recorder(host.FieldType, host.GetValue(main.banner_webBrowser), urls).GetTransparentProxy()));

            // Setting a shorter interval restarts the count, so the next tick comes well within
            // the 20-second wait.
            App.Get<TimerBannerCheck>(main, "tBanner").timer.Interval = 100;

            App.WaitUntil(() => urls.Count > 0);
            // Only the part before the random value is checked.
            Assert.StartsWith(config.admin_url + "proxy/banner.php?rnd=", urls[0]);
        }

        [Fact]
        public void Windows_drag_by_their_top_panel_and_minimize()
        {
            foreach (Form form in new Form[] { login, main })
            {
                Control panel = App.Get<Control>(form, form == login ? "Window_panel" : "MainWindow_panel");
                App.Ui(() =>
                {
                    Point start = form.Location;
                    // A press at (10,5) and a move to (30,8) must shift the form by the same
                    // offset, 20 across and 3 down.
                    App.Raise(panel, "OnMouseDown", App.Left(10, 5));
                    App.Raise(panel, "OnMouseMove", App.Left(30, 8));
                    Assert.Equal(new Point(start.X + 20, start.Y + 3), form.Location);
                });
            }

            // With no window manager under Xvfb nothing reports the window minimized back, so this
            // reads the state the form was given.
            foreach (Form form in new Form[] { login, main })
            {
                Control button = App.Get<Control>(form, form == login ? "MIN_btn" : "btn_main_minimized");
                Assert.Equal(FormWindowState.Minimized, App.Ui(() =>
                {
                    App.Raise(button, "OnMouseClick", App.Left());
                    return App.Get<FormWindowState>(form, "window_state");
                }));
            }
        }

        [Fact]
        public void Close_button_asks_and_yes_signs_out()
        {
            // Posted, because the close button then waits on a modal question.
            App.Post(() => App.Raise(Control("btn_main_closed"), "OnMouseClick", App.Left()));

            Assert.Equal("종료 하시겠습니까?", App.Answer("Yes"));
            // Answering Yes disposes the main window and shows the login window again.
            App.WaitUntil(() => main.IsDisposed && login.Visible);
        }

        [Fact]
        public void List_buttons_show_their_hint_on_hover_and_restore_on_leave()
        {
            App.Ui(() =>
            {
                string ipLine = main.Info_label.Text;
                foreach (string button in new[] { "btn_free_refresh", "btn_paidReset", "btn_freeRandom", "btn_paidSave" })
                {
                    App.Raise(Control(button), "OnMouseHover", EventArgs.Empty);
                    // Names containing "free" must show a hint with 무료 (free); the others must
                    // show 유료 (paid).
                    Assert.Contains(button.Contains("free") ? "무료" : "유료", main.Info_label.Text);
                    App.Raise(Control(button), "OnMouseLeave", EventArgs.Empty);
                    Assert.Equal(ipLine, main.Info_label.Text);
                }
            });
        }
    }
}
