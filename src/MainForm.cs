/*
 * Main window shown after login. It displays a notice, a free proxy list and a paid proxy list,
 * and lets the user pick a proxy, which is written to the current user's Internet Settings
 * registry key and then announced to WinINet. Loading work is handed to helper classes that are
 * constructed with this form. DisplayProxyIPaddrList may be called from another thread and
 * marshals itself onto the UI thread. Hover handlers stash Info_label's text in Info_label_tmp and
 * the matching leave handlers put it back. Actions on the paid list are gated on contract_state ==
 * 1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FennoZa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// WinINet option call. It is used with a null handle and no buffer to tell WinINet that
        /// the proxy settings changed and that it should reload them.
        /// </summary>
        [DllImport("wininet.dll", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool InternetSetOption(IntPtr hInternet, UInt32 dwOption, IntPtr pBuffer, Int32 dwReserved);

        /// <summary>
        /// Mirrors main_tabControl.SelectedIndex (0 notice, 1 free, 2 paid) and is set only in
        /// SelectedIndexChanged. randomFnt and ProxyListSaveFile treat any value other than 1 as
        /// the paid list.
        /// </summary>
        public int flag_tabIndex;
        /// <summary>
        /// Holds the Info_label text that a hover handler saved, so its leave handler can restore
        /// it. Only one value is held, so each hover is expected to be followed by its own leave.
        /// </summary>
        public string Info_label_tmp;
        /// <summary>
        /// Cursor position inside MainWindow_panel at mouse-down, used as the anchor for dragging
        /// the window.
        /// </summary>
        private Point mousePoint;
        /// <summary>
        /// Created in MainForm_Load and stopped in LogOUT.
        /// </summary>
        private TimerUserInfoCheck tUserInfoCheck;
        /// <summary>
        /// Created in MainForm_Load and stopped in LogOUT, after tUserInfoCheck.
        /// </summary>
        private TimerBannerCheck tBanner;
        /// <summary>
        /// The paid contract's state as the server sends it: 0 expired, 1 in force, 2 not paid yet.
        /// Only the value 1 unlocks paid-list actions. The double-click handler has messages for 0
        /// and 2. The starting value 777 is not 1, so paid actions stay blocked until another value
        /// is assigned.
        /// </summary>
        public int contract_state = 777;

        /// <summary>
        /// Builds the controls, then chooses what id_label shows.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            functions.setTitleHidden(this);

            // This is an exact string comparison. Any other URL, including one that differs only
            // by a trailing slash, takes the welcome branch.
            if (config.user_url == "http://test-server.example/")
            {
                // The test-server notice is drawn in bold red at 8pt, replacing the normal welcome
                // line.
                id_label.Font = new Font("굴림", 8F, FontStyle.Bold, GraphicsUnit.Point, (byte)129);
                id_label.ForeColor = Color.FromArgb(255, 0, 0);
                id_label.Text = "Test서버 로그인 : test-server.example";
            }
            else
            {
                // Welcome line built from config.web_id.
                id_label.Text = config.web_id + "님 접속하셨습니다.";
            }
        }

        #region 프로그램 로드, 종료 이벤트

        /// <summary>
        /// Each timer is created in its own try block. If one constructor throws, the exception is
        /// written to the console and the other timer and the initial loads still start.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                tUserInfoCheck = new TimerUserInfoCheck(this);
            }
            catch (Exception exception)
            {
                Console.WriteLine("사용자 정보체크 Timer Exception : " + exception.Message);
            }

            try
            {
                tBanner = new TimerBannerCheck(this);
            }
            catch (Exception exception)
            {
                Console.WriteLine("배너체크 Timer Exception : " + exception.Message);
            }

            // Starts the expiry date load, the notice, the current IP display and both proxy
            // lists. Each wrapper below logs its own constructor exception and carries on.
            Print_ProxyLimitDate();
            Print_Notice();
            Print_MyIP();
            Print_IpList("free");
            Print_IpList("paid");
        }

        #region Main Window ------------------------
        /// <summary>
        /// Records where the press happened so the following MouseMove events can move the form by
        /// the same offset.
        /// </summary>
        private void MainWindow_panel_MouseDown(object sender, MouseEventArgs e)
        {
            this.mousePoint = new Point(e.X, e.Y);
        }

        /// <summary>
        /// Moves the form by the cursor's offset from the press point while the left button is
        /// held. For example, a press at (50,10) followed by a move to (60,15) gives Left + 10 and
        /// Top + 5.
        /// </summary>
        private void MainWindow_panel_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                Location = new Point(Left - (this.mousePoint.X - e.X), Top - (this.mousePoint.Y - e.Y));
            }
        }
        #endregion

        #endregion

        #region 프로그램 종료(로그아웃) 이벤트

        /// <summary>
        /// Closing the form by any route runs the same logout sequence as the logout button.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            LogOUT();
        }

        /// <summary>
        /// Moves focus to id_label first, as the other button handlers do. A "No" answer
        /// reactivates the form.
        /// </summary>
        private void LogOut_btn_Click(object sender, EventArgs e)
        {
            id_label.Focus();
            if (MessageBox.Show("로그아웃 하시겠습니까?", config.program_title, MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                LogOUT();
            }
            else
            {
                this.Activate();
            }
        }

        /// <summary>
        /// Runs in a fixed order: LogInForm.resetFnt, then both timers are stopped, then
        /// ThreadLogOut is constructed. Everything is in one try block, so an exception at any step
        /// skips the steps after it and is only written to the console.
        /// </summary>
        public void LogOUT()
        {
            try
            {
                LogInForm.resetFnt();
                tUserInfoCheck.TimerStop();
                tBanner.TimerStop();
                new ThreadLogOut(this);
            }
            catch (Exception exception)
            {
                Console.WriteLine("로그아웃 Thread Exception : " + exception.Message);
            }
        }

        #endregion

        #region 메인 TabControl 이벤트

        /// <summary>
        /// Records the new tab. On the notice tab (index 0) it returns; on a list tab it re-marks
        /// which row is the connected proxy.
        /// </summary>
        private void main_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            flag_tabIndex = main_tabControl.SelectedIndex;
            if(flag_tabIndex == 0)
            {
                return;
            }
            setIconFnt(config.connected_ip);
        }

        #endregion

        #region Main 닫기, 최소화 버튼 이벤트

        /// <summary>
        /// Shared by both title-bar buttons. The minimize button returns early, and every other
        /// sender is treated as close, which asks for confirmation before LogOUT.
        /// </summary>
        private void MouseClick_BtnMain(object sender, MouseEventArgs e)
        {
            if (sender == this.btn_main_minimized)
            {
                this.WindowState = FormWindowState.Minimized;
                return;
            }
            if (MessageBox.Show("종료 하시겠습니까?", config.program_title, MessageBoxButtons.YesNo) ==
                DialogResult.Yes)
            {
                LogOUT();
            }
            else
            {
                this.Activate();
            }
        }

        #endregion

        #region Main Button 이벤트
        #region REFRESH 버튼 동작 이벤트

        /// <summary>
        /// Does nothing when functions.isDuplicateExecuteCheck reports true. Each refresh button is
        /// disabled around its own call.
        /// </summary>
        private void MouseClick_BtnRefresh(object sender, MouseEventArgs e)
        {
            if (functions.isDuplicateExecuteCheck()) return;
            this.id_label.Focus();

            if (sender == this.btn_notice_refresh)
            {
                this.btn_notice_refresh.Enabled = false;
                Print_Notice();
                this.btn_notice_refresh.Enabled = true;
            }
            else if (sender == this.btn_free_refresh)
            {
                this.btn_free_refresh.Enabled = false;
                Print_IpList("free");
                this.btn_free_refresh.Enabled = true;
            }
            else if (sender == this.btn_paid_refresh && this.contract_state == 1)
            {
                this.btn_paid_refresh.Enabled = false;
                Print_IpList("paid");
                Print_ProxyLimitDate();
                this.btn_paid_refresh.Enabled = true;
            }
        }

        /// <summary>
        /// The notice refresh button has no hover text. Both the hover and leave handlers return
        /// early for it, so Info_label_tmp is left untouched. Any sender that is not the free
        /// button is described as paid.
        /// </summary>
        private void MouseHover_BtnRefresh(object sender, EventArgs e)
        {
            if (sender == this.btn_notice_refresh) return;
            this.Info_label_tmp = this.Info_label.Text;
            this.Info_label.Text = "서버에서 " +
                                    ((sender == this.btn_free_refresh) ? "무료" : "유료") +
                                    "프록시 아이피 리스트를" + Environment.NewLine +
                                    " 다시 불러옵니다.";
        }

        private void MouseLeave_BtnRefresh(object sender, EventArgs e)
        {
            if (sender == this.btn_notice_refresh) return;
            this.Info_label.Text = this.Info_label_tmp;
        }


        /// <summary>
        /// Chooses the list from flag_tabIndex (1 free, 2 paid, anything else returns). Rows whose
        /// IP column equals config.connected_ip get ImageIndex 0, and every other row gets 2.
        /// </summary>
        public void setIconFnt(string text)
        {
            ListView list;

                if (this.flag_tabIndex == 1)
                {
                    list = this.free_listView;
                }
                else if (this.flag_tabIndex == 2)
                {
                    list = this.proxy_listView;
                }
                else return;


                int count = list.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    if (list.Items[i].SubItems[0].Text.Equals(config.connected_ip))
                    {
                        list.Items[i].ImageIndex = 0;
                    }
                    else
                    {
                        list.Items[i].ImageIndex = 2;
                    }
                }
            
        }

        #endregion

        #region RESET 버튼 동작 이벤트

        /// <summary>
        /// Returns at once when config.connected_ip already equals config.remote_ip. Otherwise it
        /// runs LogInForm.resetFnt and refreshes the displayed IP, with the clicked button disabled
        /// in between. Any sender other than btn_freeReset is handled as the paid button.
        /// </summary>
        private void MouseClick_BtnReset(object sender, MouseEventArgs e)
        {
            if (config.connected_ip == config.remote_ip) return;

            if (functions.isDuplicateExecuteCheck()) return;
            this.id_label.Focus();

            if (sender == this.btn_freeReset)
            {
                this.btn_freeReset.Enabled = false;
            }
            else
            {
                this.btn_paidReset.Enabled = false;
            }

            LogInForm.resetFnt();
            Print_MyIP();

            if (sender == this.btn_freeReset)
            {
                this.btn_freeReset.Enabled = true;
            }
            else
            {
                this.btn_paidReset.Enabled = true;
            }
        }

        /// <summary>
        /// Same save-then-replace pattern as the other hover handlers. Only btn_freeReset is
        /// labelled free; any other sender is labelled paid.
        /// </summary>
        private void MouseHover_BtnReset(object sender, EventArgs e)
        {
            this.Info_label_tmp = this.Info_label.Text;
            this.Info_label.Text = "LanlaTor " +
                                   ((sender == this.btn_freeReset) ? "무료" : "유료") +
                                   "프록시 연결을 끊습니다." + Environment.NewLine +
                                   " 초기 인터넷 환경으로 변경됩니다.";
        }

        private void MouseLeave_BtnReset(object sender, EventArgs e)
        {
            this.Info_label.Text = this.Info_label_tmp;
        }

        #endregion

        #region 프록시 리스트 출력 (Free or Paid, remote_ip 검색)
        /// <summary>
        /// 프록시 리스트뷰 출력 함수
        /// ip_list 에 있는 리스트 뷰에 출력된다.
        /// </summary>
        /// <param name="type">프록시 타입</param>
        /// <param name="ip_list">ip 리스트</param>
        private delegate void SetProxyCallback(string type, List<string[]> list);
        /// <summary>
        /// "paid" selects proxy_listView; any other type string, including "free", selects
        /// free_listView.
        /// </summary>
        public void DisplayProxyIPaddrList(string type, List<string[]> ip_list)
        {
            ListView list = type.Equals("paid") ? this.proxy_listView : this.free_listView;

            // When called off the UI thread, it re-enters itself through list.Invoke with the same
            // arguments and returns. The rebuild below therefore always runs on the control's
            // thread.
            if (list.InvokeRequired)
            {
                SetProxyCallback d = new SetProxyCallback(DisplayProxyIPaddrList);
                list.Invoke(d, new object[] { type, ip_list });
                return;
            }

            // Clear removes columns as well as items, so the two columns are re-added on every
            // call.
            list.Clear();
            list.View = View.Details;
            list.GridLines = true;
            list.FullRowSelect = true;
            list.Columns.Add("            IP", 115);
            list.Columns.Add("Port", 50, HorizontalAlignment.Center);

            // index starts at ip_list.Count, which means "no row matches". Each string[] becomes
            // one row: element 0 is the IP and element 1 is the Port subitem. If several rows
            // match config.connected_ip, the last one wins. For example, with 3 rows and a match
            // at row 1, index becomes 1 and that row is marked, selected and scrolled into view.
            // With no match, index stays 3 and nothing is selected.
            int index = ip_list.Count;

            List<ListViewItem> items = new List<ListViewItem>();
            for (int i = 0; i < ip_list.Count; i++)
            {
                items.Add(new ListViewItem(ip_list[i]));
                if (ip_list[i][0].Equals(config.connected_ip))
                    index = i;
            }
            list.Items.AddRange(items.ToArray());

            if (index < ip_list.Count)
            {
                list.Items[index].ImageIndex = 0;
                list.Items[index].Selected = true;
                list.Items[index].Focused = true;
                list.Items[index].EnsureVisible();
            }
        }
        #endregion

        #region 프록시 리스트 Random 함수

        /// <summary>
        /// Copies each row's IP and port, shuffles them with functions.ShuffleList and redraws the
        /// list through DisplayProxyIPaddrList, which marks the connected row again. An empty list
        /// returns before any work.
        /// </summary>
        private void randomFnt()
        {
            ListView list = flag_tabIndex == 1 ? this.free_listView : this.proxy_listView;
            if (list.Items.Count == 0) return;


            List<string[]> tmpList = new List<string[]>();
            for (int i = 0; i < list.Items.Count; i++)
            {
                tmpList.Add(new string[]{
                    list.Items[i].SubItems[0].Text,
                    list.Items[i].SubItems[1].Text });
            }

            tmpList = functions.ShuffleList(tmpList);
            DisplayProxyIPaddrList(flag_tabIndex == 1 ? "free" : "paid", tmpList);
        }

        #endregion

        #region Random 버튼 동작 이벤트

        /// <summary>
        /// The free list can always be shuffled. The paid path, taken by any sender other than
        /// btn_freeRandom, shows an expiry message unless contract_state is 1.
        /// </summary>
        private void MouseClick_BtnRandom(object sender, MouseEventArgs e)
        {
            if (functions.isDuplicateExecuteCheck()) return;
            this.id_label.Focus();

            if (sender == this.btn_freeRandom)
            {
                this.btn_freeRandom.Enabled = false;
                randomFnt();
                this.btn_freeRandom.Enabled = true;
            }
            else
            {
                if (this.contract_state != 1)
                {
                    MessageBox.Show("계약이 만료되었습니다.");
                    return;
                }
                this.btn_paidRandom.Enabled = false;
                randomFnt();
                this.btn_paidRandom.Enabled = true;
            }
        }

        /// <summary>
        /// Any sender other than btn_paidRandom is labelled free.
        /// </summary>
        private void MouseHover_BtnRandom(object sender, EventArgs e)
        {
            this.Info_label_tmp = this.Info_label.Text;
            this.Info_label.Text = ((sender == this.btn_paidRandom) ? "유료" : "무료") +
                                   "프록시 아이피 리스트를" + Environment.NewLine +
                                   " 랜덤으로 재배열 합니다.";
        }

        private void MouseLeave_BtnRandom(object sender, EventArgs e)
        {
            this.Info_label.Text = this.Info_label_tmp;
        }

        #endregion

        #region 프록시 리스트 저장 버튼 동작 이벤트

        private void ProxyListSaveFile()
        {
            ListView list = flag_tabIndex == 1 ? this.free_listView : this.proxy_listView;

            SaveFileDialog Save = new SaveFileDialog();
            StringBuilder Text = new StringBuilder();
            string Title = "LanlaTor(" + (flag_tabIndex == 1 ? "무료" : "유료") + "프록시)";

            Save.FileName = Title;
            Save.Title = Title + " - IP리스트 저장하기";

            Text.Append(Title + " - IP리스트 저장하기\r\n\r\n");

            for (int i = 0; i < list.Items.Count; i++)
            {
                Text.Append(list.Items[i].SubItems[0].Text + ":" + list.Items[i].SubItems[1].Text);
                if (i < (list.Items.Count - 1)) Text.Append("\r\n");
            }
            Save.DefaultExt = "txt";
            Save.Filter = "텍스트 문서(*.txt)|*.txt";

            if (Save.ShowDialog() == DialogResult.OK)
            {
                // Encoding.Default is the system ANSI code page, so the Korean title is stored in
                // that encoding.
                byte[] Contents = Encoding.Default.GetBytes(Text.ToString());

                // FileMode.Create truncates an existing file before the write.
                FileStream Writer = new FileStream(Save.FileName, FileMode.Create, FileAccess.ReadWrite);
                Writer.Seek(0, SeekOrigin.Begin);
                Writer.Write(Contents, 0, Contents.Length);
                Writer.Close();

                MessageBox.Show(Save.FileName + "\n파일이 저장되었습니다.");
            }
        }

        /// <summary>
        /// Paid saves require contract_state 1 and show a message otherwise. Free saves have no
        /// such check.
        /// </summary>
        private void MouseClick_BtnSave(object sender, MouseEventArgs e)
        {
            if (functions.isDuplicateExecuteCheck()) return;
            this.id_label.Focus();

            if (sender == this.btn_paidSave)
            {
                if (this.contract_state != 1)
                {
                    MessageBox.Show("유료 프록시 사용가능한 고객만 저장할 수 있습니다.");
                    return;
                }
                // 유료 회원
                this.btn_paidSave.Enabled = false;
                ProxyListSaveFile();
                this.btn_paidSave.Enabled = true;
            }
            else if (sender == this.btn_freeSave)
            {
                this.btn_freeSave.Enabled = false;
                ProxyListSaveFile();
                this.btn_freeSave.Enabled = true;
            }
        }

        /// <summary>
        /// Only the two save buttons set new text, but any sender still overwrites Info_label_tmp.
        /// </summary>
        private void MouseHover_BtnSave(object sender, EventArgs e)
        {
            this.Info_label_tmp = this.Info_label.Text;
            if (sender == this.btn_paidSave)
            {
                this.Info_label.Text = "유료프록시 아이피 리스트를 저장합니다.";
            }
            else if (sender == this.btn_freeSave)
            {
                this.Info_label.Text = "무료프록시 아이피 리스트를 저장합니다.";
            }
        }

        private void MouseLeave_BtnSave(object sender, EventArgs e)
        {
            this.Info_label.Text = this.Info_label_tmp;
        }

        #endregion

        #region Proxy IPaddr 수동선택
        /// <summary>
        /// 리스트 뷰 Double Click 이벤트 - 수동 선택
        /// </summary>
        private void MouseDoubleClick_IPaddrSelected(Object sender, MouseEventArgs e)
        {
            // The free list is always allowed. The paid list needs contract_state 1: values 0 and
            // 2 show a payment message in Info_label, and other values return silently.
            // main_tabControl is also wired to this handler and falls into the final return.
            ListView list;
            if (sender == this.free_listView)
            {
                list = free_listView;
            }
            else
            {
                if (sender == this.proxy_listView)
                {
                    list = proxy_listView;
                    if (contract_state == 0)
                    {
                        this.Info_label.Text = "만료일이 지난 고객은 선택할 수 없습니다." + Environment.NewLine + "결제를 해주세요.";
                    }
                    else if (contract_state == 2)
                    {
                        this.Info_label.Text = "서비스 신청을 안한 고객은 선택할 수 없습니다." + Environment.NewLine + "결제를 해주세요.";
                    }
                    if (contract_state != 1) return;
                }
                else return;
            }

            // Only the first selected row is used. With no selection the handler returns.
            if (list.SelectedIndices.Count == 0) return;

            int index = list.SelectedIndices[0];
            string ip_value = list.Items[index].SubItems[0].Text;
            string port = list.Items[index].SubItems[1].Text;


            try
            {
                // CreateSubKey opens the key or creates it. ProxyServer is written as "ip:port"
                // for the current user.
                RegistryKey regkey = Registry.CurrentUser.CreateSubKey(
                    @"Software\Microsoft\Windows\CurrentVersion\Internet Settings", RegistryKeyPermissionCheck.Default);
                //키 값을 수정한다.
                regkey.SetValue("ProxyServer", ip_value + ":" + port, RegistryValueKind.String);
                // With the DWord kind, the string "00000001" is converted to the integer 1, which
                // turns the proxy on.
                regkey.SetValue("ProxyEnable", "00000001", RegistryValueKind.DWord);
                regkey.Close();

                //Opt값을 넣는다.
                const uint INTERNET_OPTION_REFRESH = 37;
                // The settings-changed notice is sent before the refresh, so WinINet rereads the
                // new registry values and applies them.
                const uint INTERNET_OPTION_SETTINGS_CHANGED = 39;
                InternetSetOption(IntPtr.Zero, INTERNET_OPTION_SETTINGS_CHANGED, IntPtr.Zero, 0);
                InternetSetOption(IntPtr.Zero, INTERNET_OPTION_REFRESH, IntPtr.Zero, 0);

                this.Info_label.Text = "연결중...";

                // Refreshes the displayed IP after the proxy switch.
                Print_MyIP();
            }
            catch (Exception ex)
            {
                // Any registry or interop exception shows a message box containing the exception
                // text, and the proxy label is not updated.
                MessageBox.Show("Unable to create the example key: " + ex);
            }
        }
        #endregion

        #region 프록시 리스트 복사 (다중복사 가능)
        /// <summary>
        /// e.Control is true whenever Ctrl is held, so Ctrl+Shift+C also copies. main_tabControl is
        /// wired here too and matches neither list, so it does nothing.
        /// </summary>
        private void proxyClipBoardCopy(Object sender, KeyEventArgs e)
        {

            // Check for Ctrl+C
            if (e.Control && e.KeyCode == Keys.C)
            {
                // Call routine to process the ListView and add to clipboard
                if (sender == this.free_listView)
                {
                    CopySelectedValuesToClipboard("free");
                }

                if (sender == this.proxy_listView)
                {
                    // Copying from the paid list needs contract_state == 1. Otherwise the keypress is
                    // ignored, with no message.
                    if (this.contract_state == 1)
                    {
                        CopySelectedValuesToClipboard("proxy");
                    }
                }
            }
        }

        /// <summary>
        /// "proxy" selects the paid list; any other value selects the free list. Each selected row
        /// becomes an "ip:port" line with a trailing newline. With no selection the clipboard is
        /// left unchanged.
        /// </summary>
        private void CopySelectedValuesToClipboard(string proxy_type)
        {
            StringBuilder clipboardValue = new StringBuilder();

            ListView list = proxy_type.Equals("proxy") ? proxy_listView : free_listView;

            // Iterate through all selected items    
            foreach (ListViewItem item in list.SelectedItems)
            {
                clipboardValue.AppendLine(item.SubItems[0].Text + ":" + item.SubItems[1].Text);
            }


            //// after we iterate through all items, put the value in the clipboard
            if (clipboardValue.Length > 0)
                Clipboard.SetText(clipboardValue.ToString());
        }
        #endregion

        #region 프록시 리스트 열(column) 변경 금지

        /// <summary>
        /// Cancels every column resize and holds the width at its current value. Any sender other
        /// than free_listView is treated as the paid list.
        /// </summary>
        private void ListViewColumnsWidthFixed(object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
        {
            ListView list = sender == this.free_listView ? this.free_listView : this.proxy_listView;
            e.Cancel = true;
            e.NewWidth = list.Columns[e.ColumnIndex].Width;
        }

        #endregion

        #endregion

        #region Main Panel 이벤트

        #region Panel Mouse 이벤트

        /// <summary>
        /// Opens config.user_url plus a path chosen by panel through the shell's URL handler.
        /// panel_Home, or any other sender, opens the base URL unchanged.
        /// </summary>
        private void MouseClick_Panel(object sender, MouseEventArgs e)
        {
            if (functions.isDuplicateExecuteCheck()) return;
            this.id_label.Focus();

            string Url = config.user_url;
            if (sender == panel_Buy)
            {
                Url += "buy/proxy/payment/";
            }
            else if (sender == panel_QnA)
            {
                Url += "counsel/counsel/";
            }
            else if (sender == panel_Help)
            {
                Url += "down/proxy_use/";
            }

            System.Diagnostics.Process.Start(Url);
        }


        /// <summary>
        /// Swaps in the "_on" image and shows the panel's description. Any sender that is not Home,
        /// Buy or QnA is treated as Help.
        /// </summary>
        private void MouseHover_Panel(object sender, EventArgs e)
        {
            //마우스를 대면 이미지 변경 및 라벨에 대한 설명이 나온다
            this.Info_label_tmp = this.Info_label.Text;

            if (sender == this.panel_Home)
            {
                this.panel_Home.BackgroundImage = global::FennoZa.Properties.Resources.menu01_on;
                this.Info_label.Text = "LANLATOR 홈페이지로 이동합니다.";
            }
            else if (sender == panel_Buy)
            {
                this.panel_Buy.BackgroundImage = global::FennoZa.Properties.Resources.menu02_on;
                this.Info_label.Text = "LANLATOR 결제페이지로 이동합니다.";
            }
            else if (sender == panel_QnA)
            {
                this.panel_QnA.BackgroundImage = global::FennoZa.Properties.Resources.menu03_on;
                this.Info_label.Text = "LANLATOR 1:1문의 페이지로 이동합니다.";
            }
            else
            {
                this.panel_Help.BackgroundImage = global::FennoZa.Properties.Resources.menu04_on;
                this.Info_label.Text = "LANLATOR 도움말 페이지로 이동합니다.";
            }
        }

        /// <summary>
        /// Restores the "_off" image, using the same Help fallback as the hover handler, and puts
        /// back the text saved on hover.
        /// </summary>
        private void MouseLeave_Panel(object sender, EventArgs e)
        {
            if (sender == this.panel_Home)
            {
                this.panel_Home.BackgroundImage = global::FennoZa.Properties.Resources.menu01_off;
            }
            else if (sender == panel_Buy)
            {
                this.panel_Buy.BackgroundImage = global::FennoZa.Properties.Resources.menu02_off;
            }
            else if (sender == panel_QnA)
            {
                this.panel_QnA.BackgroundImage = global::FennoZa.Properties.Resources.menu03_off;
            }
            else
            {
                this.panel_Help.BackgroundImage = global::FennoZa.Properties.Resources.menu04_off;
            }

            this.Info_label.Text = this.Info_label_tmp;
        }

        #endregion
        #endregion

        #region 스레드 함수

        /// <summary>
        /// Constructs the expiry date helper with this form. A constructor exception is only
        /// written to the console.
        /// </summary>
        private void Print_ProxyLimitDate()
        {
            try
            {
                new ThreadPaidProxyLimitDate(this);
            }
            catch (Exception exception)
            {
                Console.WriteLine("만료일 Thread Exception : " + exception.Message);
            }
        }

        /// <summary>
        /// Same wrapper pattern for the notice helper.
        /// </summary>
        private void Print_Notice()
        {
            try
            {
                new ThreadNoticeList(this);
            }
            catch (Exception exception)
            {
                Console.WriteLine("공지사항 Thread Exception : " + exception.Message);
            }
        }

        /// <summary>
        /// Same wrapper pattern for the current IP helper, which is also used after Reset and after
        /// picking a proxy.
        /// </summary>
        private void Print_MyIP()
        {
            try
            {
                new ThreadMyIPaddr(this);
            }
            catch (Exception exception)
            {
                Console.WriteLine("내아이피 Thread Exception : " + exception.Message);
            }
        }

        /// <summary>
        /// Passes the type through unchanged. The log text treats "paid" as paid and any other
        /// value as free.
        /// </summary>
        private void Print_IpList(string type)
        {
            try
            {
                new ThreadProxyIpList(this, type);
            }
            catch (Exception exception)
            {
                Console.WriteLine((type.Equals("paid") ? "유료" : "무료") + " 아이피 리스트 Thread Exception : " + exception.Message);
            }
        }

        #endregion

    }
}
