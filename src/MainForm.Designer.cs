namespace FennoZa
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainWindow_panel = new System.Windows.Forms.Panel();
            this.btn_main_closed = new System.Windows.Forms.Button();
            this.btn_main_minimized = new System.Windows.Forms.Button();
            this.panel_Home = new System.Windows.Forms.Panel();
            this.id_label = new System.Windows.Forms.Label();
            this.LogOut_btn = new System.Windows.Forms.Button();
            this.panel_Buy = new System.Windows.Forms.Panel();
            this.panel_QnA = new System.Windows.Forms.Panel();
            this.panel_Help = new System.Windows.Forms.Panel();
            this.banner_webBrowser = new System.Windows.Forms.WebBrowser();
            this.Info_label = new System.Windows.Forms.Label();
            this.main_tabControl = new System.Windows.Forms.TabControl();
            this.notice_tabPage = new System.Windows.Forms.TabPage();
            this.btn_notice_refresh = new System.Windows.Forms.Button();
            this.notice_richTextBox = new System.Windows.Forms.RichTextBox();
            this.free_tabPage = new System.Windows.Forms.TabPage();
            this.btn_freeSave = new System.Windows.Forms.Button();
            this.btn_freeRandom = new System.Windows.Forms.Button();
            this.btn_freeReset = new System.Windows.Forms.Button();
            this.btn_free_refresh = new System.Windows.Forms.Button();
            this.free_listView = new System.Windows.Forms.ListView();
            this.wifi_imageList = new System.Windows.Forms.ImageList(this.components);
            this.Proxy_tabPage = new System.Windows.Forms.TabPage();
            this.btn_paidSave = new System.Windows.Forms.Button();
            this.btn_paidRandom = new System.Windows.Forms.Button();
            this.btn_paidReset = new System.Windows.Forms.Button();
            this.btn_paid_refresh = new System.Windows.Forms.Button();
            this.proxy_listView = new System.Windows.Forms.ListView();
            this.limit_label = new System.Windows.Forms.Label();
            this.MainWindow_panel.SuspendLayout();
            this.main_tabControl.SuspendLayout();
            this.notice_tabPage.SuspendLayout();
            this.free_tabPage.SuspendLayout();
            this.Proxy_tabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainWindow_panel
            // 
            this.MainWindow_panel.BackColor = System.Drawing.Color.Transparent;
            this.MainWindow_panel.Controls.Add(this.btn_main_closed);
            this.MainWindow_panel.Controls.Add(this.btn_main_minimized);
            this.MainWindow_panel.Location = new System.Drawing.Point(0, 2);
            this.MainWindow_panel.Name = "MainWindow_panel";
            this.MainWindow_panel.Size = new System.Drawing.Size(314, 37);
            this.MainWindow_panel.TabIndex = 0;
            this.MainWindow_panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainWindow_panel_MouseDown);
            this.MainWindow_panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWindow_panel_MouseMove);
            // 
            // btn_main_closed
            // 
            this.btn_main_closed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_main_closed.FlatAppearance.BorderSize = 0;
            this.btn_main_closed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_main_closed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_main_closed.ForeColor = System.Drawing.Color.Transparent;
            this.btn_main_closed.Image = global::FennoZa.Properties.Resources.win_icon_close;
            this.btn_main_closed.Location = new System.Drawing.Point(290, 6);
            this.btn_main_closed.Name = "btn_main_closed";
            this.btn_main_closed.Size = new System.Drawing.Size(18, 18);
            this.btn_main_closed.TabIndex = 1;
            this.btn_main_closed.UseVisualStyleBackColor = true;
            this.btn_main_closed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnMain);
            // 
            // btn_main_minimized
            // 
            this.btn_main_minimized.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_main_minimized.FlatAppearance.BorderSize = 0;
            this.btn_main_minimized.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btn_main_minimized.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btn_main_minimized.ForeColor = System.Drawing.Color.Transparent;
            this.btn_main_minimized.Image = global::FennoZa.Properties.Resources.win_icon_small;
            this.btn_main_minimized.Location = new System.Drawing.Point(269, 6);
            this.btn_main_minimized.Name = "btn_main_minimized";
            this.btn_main_minimized.Size = new System.Drawing.Size(18, 18);
            this.btn_main_minimized.TabIndex = 1;
            this.btn_main_minimized.UseVisualStyleBackColor = true;
            this.btn_main_minimized.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnMain);
            // 
            // panel_Home
            // 
            this.panel_Home.BackColor = System.Drawing.Color.Transparent;
            this.panel_Home.BackgroundImage = global::FennoZa.Properties.Resources.menu01_off;
            this.panel_Home.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_Home.Location = new System.Drawing.Point(8, 70);
            this.panel_Home.Name = "panel_Home";
            this.panel_Home.Size = new System.Drawing.Size(78, 70);
            this.panel_Home.TabIndex = 1;
            this.panel_Home.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_Panel);
            this.panel_Home.MouseLeave += new System.EventHandler(this.MouseLeave_Panel);
            this.panel_Home.MouseHover += new System.EventHandler(this.MouseHover_Panel);
            // 
            // id_label
            // 
            this.id_label.AutoSize = true;
            this.id_label.ForeColor = System.Drawing.Color.Black;
            this.id_label.Location = new System.Drawing.Point(17, 46);
            this.id_label.Name = "id_label";
            this.id_label.Size = new System.Drawing.Size(9, 12);
            this.id_label.TabIndex = 2;
            this.id_label.Text = ".";
            // 
            // LogOut_btn
            // 
            this.LogOut_btn.BackColor = System.Drawing.Color.Transparent;
            this.LogOut_btn.BackgroundImage = global::FennoZa.Properties.Resources.btn_logout_off;
            this.LogOut_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.LogOut_btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogOut_btn.FlatAppearance.BorderSize = 0;
            this.LogOut_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LogOut_btn.Location = new System.Drawing.Point(248, 41);
            this.LogOut_btn.Name = "LogOut_btn";
            this.LogOut_btn.Size = new System.Drawing.Size(61, 22);
            this.LogOut_btn.TabIndex = 3;
            this.LogOut_btn.UseVisualStyleBackColor = false;
            this.LogOut_btn.Click += new System.EventHandler(this.LogOut_btn_Click);
            // 
            // panel_Buy
            // 
            this.panel_Buy.BackColor = System.Drawing.Color.Transparent;
            this.panel_Buy.BackgroundImage = global::FennoZa.Properties.Resources.menu02_off;
            this.panel_Buy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_Buy.Location = new System.Drawing.Point(82, 70);
            this.panel_Buy.Name = "panel_Buy";
            this.panel_Buy.Size = new System.Drawing.Size(78, 70);
            this.panel_Buy.TabIndex = 4;
            this.panel_Buy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_Panel);
            this.panel_Buy.MouseLeave += new System.EventHandler(this.MouseLeave_Panel);
            this.panel_Buy.MouseHover += new System.EventHandler(this.MouseHover_Panel);
            // 
            // panel_QnA
            // 
            this.panel_QnA.BackColor = System.Drawing.Color.Transparent;
            this.panel_QnA.BackgroundImage = global::FennoZa.Properties.Resources.menu03_off;
            this.panel_QnA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_QnA.Location = new System.Drawing.Point(156, 70);
            this.panel_QnA.Name = "panel_QnA";
            this.panel_QnA.Size = new System.Drawing.Size(78, 70);
            this.panel_QnA.TabIndex = 5;
            this.panel_QnA.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_Panel);
            this.panel_QnA.MouseLeave += new System.EventHandler(this.MouseLeave_Panel);
            this.panel_QnA.MouseHover += new System.EventHandler(this.MouseHover_Panel);
            // 
            // panel_Help
            // 
            this.panel_Help.BackColor = System.Drawing.Color.Transparent;
            this.panel_Help.BackgroundImage = global::FennoZa.Properties.Resources.menu04_off;
            this.panel_Help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_Help.Location = new System.Drawing.Point(231, 70);
            this.panel_Help.Name = "panel_Help";
            this.panel_Help.Size = new System.Drawing.Size(78, 70);
            this.panel_Help.TabIndex = 6;
            this.panel_Help.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_Panel);
            this.panel_Help.MouseLeave += new System.EventHandler(this.MouseLeave_Panel);
            this.panel_Help.MouseHover += new System.EventHandler(this.MouseHover_Panel);
            // 
            // banner_webBrowser
            // 
            this.banner_webBrowser.Location = new System.Drawing.Point(19, 589);
            this.banner_webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.banner_webBrowser.Name = "banner_webBrowser";
            this.banner_webBrowser.ScrollBarsEnabled = false;
            this.banner_webBrowser.Size = new System.Drawing.Size(277, 81);
            this.banner_webBrowser.TabIndex = 7;
            // 
            // Info_label
            // 
            this.Info_label.AutoSize = true;
            this.Info_label.BackColor = System.Drawing.Color.Transparent;
            this.Info_label.Font = new System.Drawing.Font("굴림", 9F);
            this.Info_label.ForeColor = System.Drawing.Color.White;
            this.Info_label.Location = new System.Drawing.Point(30, 550);
            this.Info_label.Name = "Info_label";
            this.Info_label.Size = new System.Drawing.Size(9, 12);
            this.Info_label.TabIndex = 8;
            this.Info_label.Text = ".";
            // 
            // main_tabControl
            // 
            this.main_tabControl.Controls.Add(this.notice_tabPage);
            this.main_tabControl.Controls.Add(this.free_tabPage);
            this.main_tabControl.Controls.Add(this.Proxy_tabPage);
            this.main_tabControl.Location = new System.Drawing.Point(13, 150);
            this.main_tabControl.Name = "main_tabControl";
            this.main_tabControl.SelectedIndex = 0;
            this.main_tabControl.Size = new System.Drawing.Size(291, 383);
            this.main_tabControl.TabIndex = 9;
            this.main_tabControl.SelectedIndexChanged += new System.EventHandler(this.main_tabControl_SelectedIndexChanged);
            this.main_tabControl.KeyUp += new System.Windows.Forms.KeyEventHandler(this.proxyClipBoardCopy);
            this.main_tabControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MouseDoubleClick_IPaddrSelected);
            // 
            // notice_tabPage
            // 
            this.notice_tabPage.Controls.Add(this.btn_notice_refresh);
            this.notice_tabPage.Controls.Add(this.notice_richTextBox);
            this.notice_tabPage.Location = new System.Drawing.Point(4, 22);
            this.notice_tabPage.Name = "notice_tabPage";
            this.notice_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.notice_tabPage.Size = new System.Drawing.Size(283, 357);
            this.notice_tabPage.TabIndex = 0;
            this.notice_tabPage.Text = "공지사항";
            this.notice_tabPage.UseVisualStyleBackColor = true;
            // 
            // btn_notice_refresh
            // 
            this.btn_notice_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_notice_refresh.Image = global::FennoZa.Properties.Resources.btn_reload;
            this.btn_notice_refresh.Location = new System.Drawing.Point(7, 5);
            this.btn_notice_refresh.Name = "btn_notice_refresh";
            this.btn_notice_refresh.Size = new System.Drawing.Size(71, 29);
            this.btn_notice_refresh.TabIndex = 1;
            this.btn_notice_refresh.UseVisualStyleBackColor = true;
            this.btn_notice_refresh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnRefresh);
            this.btn_notice_refresh.MouseLeave += new System.EventHandler(this.MouseLeave_BtnRefresh);
            this.btn_notice_refresh.MouseHover += new System.EventHandler(this.MouseHover_BtnRefresh);
            // 
            // notice_richTextBox
            // 
            this.notice_richTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.notice_richTextBox.Location = new System.Drawing.Point(6, 40);
            this.notice_richTextBox.Name = "notice_richTextBox";
            this.notice_richTextBox.Size = new System.Drawing.Size(274, 311);
            this.notice_richTextBox.TabIndex = 0;
            this.notice_richTextBox.Text = "";
            // 
            // free_tabPage
            // 
            this.free_tabPage.Controls.Add(this.btn_freeSave);
            this.free_tabPage.Controls.Add(this.btn_freeRandom);
            this.free_tabPage.Controls.Add(this.btn_freeReset);
            this.free_tabPage.Controls.Add(this.btn_free_refresh);
            this.free_tabPage.Controls.Add(this.free_listView);
            this.free_tabPage.Location = new System.Drawing.Point(4, 22);
            this.free_tabPage.Name = "free_tabPage";
            this.free_tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.free_tabPage.Size = new System.Drawing.Size(283, 357);
            this.free_tabPage.TabIndex = 1;
            this.free_tabPage.Text = "Free";
            this.free_tabPage.UseVisualStyleBackColor = true;
            // 
            // btn_freeSave
            // 
            this.btn_freeSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_freeSave.FlatAppearance.BorderSize = 0;
            this.btn_freeSave.Image = global::FennoZa.Properties.Resources.btn_save;
            this.btn_freeSave.Location = new System.Drawing.Point(203, 127);
            this.btn_freeSave.Name = "btn_freeSave";
            this.btn_freeSave.Size = new System.Drawing.Size(70, 29);
            this.btn_freeSave.TabIndex = 4;
            this.btn_freeSave.UseVisualStyleBackColor = true;
            this.btn_freeSave.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnSave);
            this.btn_freeSave.MouseLeave += new System.EventHandler(this.MouseLeave_BtnSave);
            this.btn_freeSave.MouseHover += new System.EventHandler(this.MouseHover_BtnSave);
            // 
            // btn_freeRandom
            // 
            this.btn_freeRandom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_freeRandom.FlatAppearance.BorderSize = 0;
            this.btn_freeRandom.Image = global::FennoZa.Properties.Resources.btn_random;
            this.btn_freeRandom.Location = new System.Drawing.Point(203, 97);
            this.btn_freeRandom.Name = "btn_freeRandom";
            this.btn_freeRandom.Size = new System.Drawing.Size(70, 29);
            this.btn_freeRandom.TabIndex = 3;
            this.btn_freeRandom.UseVisualStyleBackColor = true;
            this.btn_freeRandom.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnRandom);
            this.btn_freeRandom.MouseLeave += new System.EventHandler(this.MouseLeave_BtnRandom);
            this.btn_freeRandom.MouseHover += new System.EventHandler(this.MouseHover_BtnRandom);
            // 
            // btn_freeReset
            // 
            this.btn_freeReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_freeReset.FlatAppearance.BorderSize = 0;
            this.btn_freeReset.Image = global::FennoZa.Properties.Resources.btn_reset;
            this.btn_freeReset.Location = new System.Drawing.Point(203, 67);
            this.btn_freeReset.Name = "btn_freeReset";
            this.btn_freeReset.Size = new System.Drawing.Size(70, 29);
            this.btn_freeReset.TabIndex = 2;
            this.btn_freeReset.UseVisualStyleBackColor = true;
            this.btn_freeReset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnReset);
            this.btn_freeReset.MouseLeave += new System.EventHandler(this.MouseLeave_BtnReset);
            this.btn_freeReset.MouseHover += new System.EventHandler(this.MouseHover_BtnReset);
            // 
            // btn_free_refresh
            // 
            this.btn_free_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_free_refresh.FlatAppearance.BorderSize = 0;
            this.btn_free_refresh.Image = global::FennoZa.Properties.Resources.btn_reload;
            this.btn_free_refresh.Location = new System.Drawing.Point(203, 37);
            this.btn_free_refresh.Name = "btn_free_refresh";
            this.btn_free_refresh.Size = new System.Drawing.Size(70, 29);
            this.btn_free_refresh.TabIndex = 1;
            this.btn_free_refresh.UseVisualStyleBackColor = true;
            this.btn_free_refresh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnRefresh);
            this.btn_free_refresh.MouseLeave += new System.EventHandler(this.MouseLeave_BtnRefresh);
            this.btn_free_refresh.MouseHover += new System.EventHandler(this.MouseHover_BtnRefresh);
            // 
            // free_listView
            // 
            this.free_listView.Location = new System.Drawing.Point(5, 37);
            this.free_listView.Name = "free_listView";
            this.free_listView.Size = new System.Drawing.Size(186, 317);
            this.free_listView.SmallImageList = this.wifi_imageList;
            this.free_listView.TabIndex = 0;
            this.free_listView.UseCompatibleStateImageBehavior = false;
            this.free_listView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ListViewColumnsWidthFixed);
            this.free_listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.proxyClipBoardCopy);
            this.free_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MouseDoubleClick_IPaddrSelected);
            // 
            // wifi_imageList
            // 
            this.wifi_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("wifi_imageList.ImageStream")));
            this.wifi_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.wifi_imageList.Images.SetKeyName(0, "icon_wifi.gif");
            // 
            // Proxy_tabPage
            // 
            this.Proxy_tabPage.Controls.Add(this.btn_paidSave);
            this.Proxy_tabPage.Controls.Add(this.btn_paidRandom);
            this.Proxy_tabPage.Controls.Add(this.btn_paidReset);
            this.Proxy_tabPage.Controls.Add(this.btn_paid_refresh);
            this.Proxy_tabPage.Controls.Add(this.proxy_listView);
            this.Proxy_tabPage.Controls.Add(this.limit_label);
            this.Proxy_tabPage.Location = new System.Drawing.Point(4, 22);
            this.Proxy_tabPage.Name = "Proxy_tabPage";
            this.Proxy_tabPage.Size = new System.Drawing.Size(283, 357);
            this.Proxy_tabPage.TabIndex = 2;
            this.Proxy_tabPage.Text = "Proxy유동";
            this.Proxy_tabPage.UseVisualStyleBackColor = true;
            // 
            // btn_paidSave
            // 
            this.btn_paidSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_paidSave.FlatAppearance.BorderSize = 0;
            this.btn_paidSave.Image = global::FennoZa.Properties.Resources.btn_save;
            this.btn_paidSave.Location = new System.Drawing.Point(203, 127);
            this.btn_paidSave.Name = "btn_paidSave";
            this.btn_paidSave.Size = new System.Drawing.Size(70, 29);
            this.btn_paidSave.TabIndex = 5;
            this.btn_paidSave.UseVisualStyleBackColor = true;
            this.btn_paidSave.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnSave);
            this.btn_paidSave.MouseLeave += new System.EventHandler(this.MouseLeave_BtnSave);
            this.btn_paidSave.MouseHover += new System.EventHandler(this.MouseHover_BtnSave);
            // 
            // btn_paidRandom
            // 
            this.btn_paidRandom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_paidRandom.FlatAppearance.BorderSize = 0;
            this.btn_paidRandom.Image = global::FennoZa.Properties.Resources.btn_random;
            this.btn_paidRandom.Location = new System.Drawing.Point(203, 97);
            this.btn_paidRandom.Name = "btn_paidRandom";
            this.btn_paidRandom.Size = new System.Drawing.Size(70, 29);
            this.btn_paidRandom.TabIndex = 4;
            this.btn_paidRandom.UseVisualStyleBackColor = true;
            this.btn_paidRandom.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnRandom);
            this.btn_paidRandom.MouseLeave += new System.EventHandler(this.MouseLeave_BtnRandom);
            this.btn_paidRandom.MouseHover += new System.EventHandler(this.MouseHover_BtnRandom);
            // 
            // btn_paidReset
            // 
            this.btn_paidReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_paidReset.FlatAppearance.BorderSize = 0;
            this.btn_paidReset.Image = global::FennoZa.Properties.Resources.btn_reset;
            this.btn_paidReset.Location = new System.Drawing.Point(203, 67);
            this.btn_paidReset.Name = "btn_paidReset";
            this.btn_paidReset.Size = new System.Drawing.Size(70, 29);
            this.btn_paidReset.TabIndex = 3;
            this.btn_paidReset.UseVisualStyleBackColor = true;
            this.btn_paidReset.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnReset);
            this.btn_paidReset.MouseLeave += new System.EventHandler(this.MouseLeave_BtnReset);
            this.btn_paidReset.MouseHover += new System.EventHandler(this.MouseHover_BtnReset);
            // 
            // btn_paid_refresh
            // 
            this.btn_paid_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_paid_refresh.FlatAppearance.BorderSize = 0;
            this.btn_paid_refresh.Image = global::FennoZa.Properties.Resources.btn_reload;
            this.btn_paid_refresh.Location = new System.Drawing.Point(203, 37);
            this.btn_paid_refresh.Name = "btn_paid_refresh";
            this.btn_paid_refresh.Size = new System.Drawing.Size(70, 29);
            this.btn_paid_refresh.TabIndex = 2;
            this.btn_paid_refresh.UseVisualStyleBackColor = true;
            this.btn_paid_refresh.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_BtnRefresh);
            this.btn_paid_refresh.MouseLeave += new System.EventHandler(this.MouseLeave_BtnRefresh);
            this.btn_paid_refresh.MouseHover += new System.EventHandler(this.MouseHover_BtnRefresh);
            // 
            // proxy_listView
            // 
            this.proxy_listView.Location = new System.Drawing.Point(5, 37);
            this.proxy_listView.Name = "proxy_listView";
            this.proxy_listView.Size = new System.Drawing.Size(186, 317);
            this.proxy_listView.SmallImageList = this.wifi_imageList;
            this.proxy_listView.TabIndex = 1;
            this.proxy_listView.UseCompatibleStateImageBehavior = false;
            this.proxy_listView.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.ListViewColumnsWidthFixed);
            this.proxy_listView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.proxyClipBoardCopy);
            this.proxy_listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MouseDoubleClick_IPaddrSelected);
            // 
            // limit_label
            // 
            this.limit_label.AutoSize = true;
            this.limit_label.Location = new System.Drawing.Point(13, 11);
            this.limit_label.Name = "limit_label";
            this.limit_label.Size = new System.Drawing.Size(9, 12);
            this.limit_label.TabIndex = 0;
            this.limit_label.Text = ".";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::FennoZa.Properties.Resources.main_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(316, 700);
            this.Controls.Add(this.banner_webBrowser);
            this.Controls.Add(this.main_tabControl);
            this.Controls.Add(this.Info_label);
            this.Controls.Add(this.panel_Help);
            this.Controls.Add(this.panel_QnA);
            this.Controls.Add(this.panel_Buy);
            this.Controls.Add(this.LogOut_btn);
            this.Controls.Add(this.id_label);
            this.Controls.Add(this.panel_Home);
            this.Controls.Add(this.MainWindow_panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "FennoZa";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MainWindow_panel.ResumeLayout(false);
            this.main_tabControl.ResumeLayout(false);
            this.notice_tabPage.ResumeLayout(false);
            this.free_tabPage.ResumeLayout(false);
            this.Proxy_tabPage.ResumeLayout(false);
            this.Proxy_tabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel MainWindow_panel;
        private System.Windows.Forms.Button btn_main_minimized;
        private System.Windows.Forms.Button btn_main_closed;
        private System.Windows.Forms.Panel panel_Home;
        private System.Windows.Forms.Label id_label;
        private System.Windows.Forms.Button LogOut_btn;
        private System.Windows.Forms.Panel panel_Buy;
        private System.Windows.Forms.Panel panel_QnA;
        private System.Windows.Forms.Panel panel_Help;
        public System.Windows.Forms.WebBrowser banner_webBrowser;
        public System.Windows.Forms.Label Info_label;
        private System.Windows.Forms.TabControl main_tabControl;
        private System.Windows.Forms.TabPage notice_tabPage;
        private System.Windows.Forms.TabPage free_tabPage;
        private System.Windows.Forms.TabPage Proxy_tabPage;
        public System.Windows.Forms.RichTextBox notice_richTextBox;
        public System.Windows.Forms.Label limit_label;
        private System.Windows.Forms.Button btn_notice_refresh;
        private System.Windows.Forms.ListView free_listView;
        private System.Windows.Forms.Button btn_freeSave;
        private System.Windows.Forms.Button btn_freeRandom;
        private System.Windows.Forms.Button btn_freeReset;
        private System.Windows.Forms.Button btn_free_refresh;
        private System.Windows.Forms.Button btn_paidSave;
        private System.Windows.Forms.Button btn_paidRandom;
        private System.Windows.Forms.Button btn_paidReset;
        private System.Windows.Forms.Button btn_paid_refresh;
        public System.Windows.Forms.ListView proxy_listView;
        private System.Windows.Forms.ImageList wifi_imageList;
    }
}
