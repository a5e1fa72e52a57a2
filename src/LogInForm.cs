/*
 * The login window: it turns off the current user's WinINet proxy at startup, on close and on
 * demand. It records the program's file version in config, lets the user drag the window by its
 * top panel, and opens the signup and password-recovery pages in a browser. Login input is checked
 * for emptiness and then handed, together with the form itself, to ThreadLogIn.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FennoZa
{
    public partial class LogInForm : Form
    {
        /// <summary>
        /// ANSI InternetSetOption from wininet, called only by resetFnt with a null handle so the
        /// change applies to WinINet as a whole rather than to one session.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetSetOptionA", SetLastError = true, CharSet = CharSet.Ansi)]
        private static extern bool InternetSetOption(IntPtr hInternet, uint dwOption, IntPtr pBuffer, int dwReserved);

        public LogInForm()
        {
            InitializeComponent();
            // The proxy is switched off before the form is shown, and LogInForm_FormClosed repeats
            // the reset, so the program both starts and ends with ProxyEnable at 0.
            resetFnt();
            functions.setTitleHidden(this);

            // 프로그램 버전 조회
            FileVersionInfo myFI = FileVersionInfo.GetVersionInfo(typeof(LogInForm).Assembly.Location);
            // The version string is kept in the shared config so other code can read it without
            // reloading the assembly's version resource.
            config.FileVersion = myFI.FileVersion.ToString();
        }













        #region # 메인화면, 창 관련

        /// <summary>
        /// Cursor position inside the panel, captured on mouse-down; MouseMove subtracts the
        /// current position from it so the grabbed point stays under the cursor.
        /// </summary>
        private Point mousePoint;
        private void window_panel_MouseDown(object sender, MouseEventArgs e) //드래그 클릭
        {
            mousePoint = new Point(e.X, e.Y);
        }

        private void window_panel_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Example: grabbed at (100,10), the cursor then reported at (130,15), so the form
                // moves 30 right and 5 down.
                Location = new Point(this.Left - (mousePoint.X - e.X), this.Top - (mousePoint.Y - e.Y));
            }
        }

        private void MIN_btn_MouseClick(object sender, MouseEventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void close_btn_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closing this form ends the whole application, after clearing the proxy again.
        /// </summary>
        private void LogInForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            resetFnt();
            Application.Exit();
        }


        #endregion


        #region # LogIn_button
        // 로그인
        private void LogIn_button_Click(object sender, EventArgs e)
        {
            // Disabled first so a second click, or Enter through AcceptButton, cannot start
            // another attempt; this method re-enables it only on the empty-input path.
            LogIn_btn.Enabled = false;
            LogIn();
        }

        private void LogIn()
        {
            if (id_textBox.TextLength == 0 || pw_textBox.TextLength == 0)
            {
                MessageBox.Show("아이디와 비번을 입력해주세요.");
                LogIn_btn.Enabled = true;
                return;
            }

            try
            {
                // Only the instance is created here; the form passes itself in, and its text
                // boxes, warning label and login button are public fields.
                new ThreadLogIn(this);

            }
            catch (Exception e)
            {
                Console.WriteLine("로그인 Thread Exception : " + e.Message);
            }
        }
        #endregion







        #region # 회원가입, 비번찾기, 강제 인터넷 설정 원상복구
        private void Join_btn_Click(object sender, EventArgs e) //회원가입 화면으로 이동
        {
            // When isDuplicateExecuteCheck returns true, the click is ignored.
            if (functions.isDuplicateExecuteCheck())
            {
                return;
            }
            
            this.Focus();
            // 중복 클릭 방지
            Join_btn.Enabled = false;

            // Process.Start hands the URL to its default handler and returns without waiting, so
            // the button is re-enabled almost immediately.
            Process.Start(config.user_url + "join");
            Join_btn.Enabled = true;
        }

        private void idpwSearch_btn_Click(object sender, EventArgs e) // 비번찾기
        {
            if (functions.isDuplicateExecuteCheck())
            {
                return;
            }

            this.Focus();
            // 중복 클릭 방지
            idpwSearch_btn.Enabled = false;

            // Same pattern as signup, with "idpw_find" appended to config.user_url.
            Process.Start(config.user_url + "idpw_find");
            idpwSearch_btn.Enabled = true;
        }

        private void reset_btn_Click(object sender, EventArgs e) //강제 인터넷 설정 원상복구
        {
            if (functions.isDuplicateExecuteCheck())
            {
                return;
            }

            this.Focus();
            // 중복 클릭 방지
            reset_btn.Enabled = false;

            resetFnt();
            reset_btn.Enabled = true;

        }

        /// <summary>
        /// Static so it can run from the constructor, the close handler and the reset button alike.
        /// </summary>
        public static void resetFnt()
        {
            // CreateSubKey opens the key, or creates it if it is absent, under HKEY_CURRENT_USER,
            // so only this user's settings change.
            RegistryKey reg = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Internet Settings", RegistryKeyPermissionCheck.Default);

            //프락시 off
            reg.SetValue("ProxyEnable", "0", RegistryValueKind.DWord);
            reg.Close();

            // Option 39 announces that settings changed and 37 makes WinINet reload them, so
            // running programs see the proxy off without restarting.
            const int INTERNET_OPTION_SETTINGS_CHANGED = 39;
            const int INTERNET_OPTION_REFRESH = 37;

            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_SETTINGS_CHANGED, IntPtr.Zero, 0);
            InternetSetOption(IntPtr.Zero, INTERNET_OPTION_REFRESH, IntPtr.Zero, 0);
        }

        // 프로그램 프로퍼티 정보 콘솔에 출력
        private static void GetProgramInfoConsolePrint(FileVersionInfo myFI)
        {
            // Writes each FileVersionInfo property as a labelled console line.
            Console.WriteLine("Comments : " + myFI.Comments.ToString());
            Console.WriteLine("CompanyName : " + myFI.CompanyName.ToString());
            Console.WriteLine("FileBuildPart : " + myFI.FileBuildPart.ToString());
            Console.WriteLine("FileDescription : " + myFI.FileDescription.ToString());
            Console.WriteLine("FileMajorPart : " + myFI.FileMajorPart.ToString());
            Console.WriteLine("FileMinorPart : " + myFI.FileMinorPart.ToString());
            Console.WriteLine("FilePrivatePart : " + myFI.FilePrivatePart.ToString());
            Console.WriteLine("FileVersion : " + myFI.FileVersion.ToString());
            Console.WriteLine("InternalName : " + myFI.InternalName.ToString());
            Console.WriteLine("IsDebug : " + myFI.IsDebug.ToString());
            Console.WriteLine("IsPatched : " + myFI.IsPatched.ToString());
            Console.WriteLine("IsPreRelease : " + myFI.IsPreRelease.ToString());
            Console.WriteLine("IsPrivateBuild : " + myFI.IsPrivateBuild.ToString());
            Console.WriteLine("IsSpecialBuild : " + myFI.IsSpecialBuild.ToString());
            Console.WriteLine("Language : " + myFI.Language.ToString());
            Console.WriteLine("LegalCopyright : " + myFI.LegalCopyright.ToString());
            Console.WriteLine("LegalTrademarks : " + myFI.LegalTrademarks.ToString());
            Console.WriteLine("OriginalFilename : " + myFI.OriginalFilename.ToString());
            Console.WriteLine("PrivateBuild : " + myFI.PrivateBuild.ToString());
            Console.WriteLine("ProductBuildPart : " + myFI.ProductBuildPart.ToString());
            Console.WriteLine("ProductMajorPart : " + myFI.ProductMajorPart.ToString());
            Console.WriteLine("ProductMinorPart : " + myFI.ProductMinorPart.ToString());
            Console.WriteLine("ProductName : " + myFI.ProductName.ToString());
            Console.WriteLine("ProductPrivatePart : " + myFI.ProductPrivatePart.ToString());
            Console.WriteLine("ProductVersion : " + myFI.ProductVersion.ToString());
            Console.WriteLine("SpecialBuild : " + myFI.SpecialBuild.ToString());
            
        }
        #endregion

    }
}
