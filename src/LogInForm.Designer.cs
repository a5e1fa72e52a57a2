namespace FennoZa
{
    partial class LogInForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogInForm));
            this.id_textBox = new System.Windows.Forms.TextBox();
            this.pw_textBox = new System.Windows.Forms.TextBox();
            this.Join_btn = new System.Windows.Forms.Button();
            this.idpwSearch_btn = new System.Windows.Forms.Button();
            this.reset_btn = new System.Windows.Forms.Button();
            this.Window_panel = new System.Windows.Forms.Panel();
            this.close_btn = new System.Windows.Forms.Button();
            this.MIN_btn = new System.Windows.Forms.Button();
            this.LogIn_btn = new System.Windows.Forms.Button();
            this.warning_label = new System.Windows.Forms.Label();
            this.Window_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // id_textBox
            // 
            this.id_textBox.Location = new System.Drawing.Point(126, 74);
            this.id_textBox.Name = "id_textBox";
            this.id_textBox.Size = new System.Drawing.Size(168, 21);
            this.id_textBox.TabIndex = 0;
            // 
            // pw_textBox
            // 
            this.pw_textBox.Location = new System.Drawing.Point(126, 120);
            this.pw_textBox.Name = "pw_textBox";
            this.pw_textBox.PasswordChar = '*';
            this.pw_textBox.Size = new System.Drawing.Size(168, 21);
            this.pw_textBox.TabIndex = 1;
            // 
            // Join_btn
            // 
            this.Join_btn.BackColor = System.Drawing.Color.Transparent;
            this.Join_btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Join_btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Join_btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Join_btn.ForeColor = System.Drawing.Color.Transparent;
            this.Join_btn.Image = global::FennoZa.Properties.Resources.btn3_01;
            this.Join_btn.Location = new System.Drawing.Point(65, 170);
            this.Join_btn.Name = "Join_btn";
            this.Join_btn.Size = new System.Drawing.Size(105, 35);
            this.Join_btn.TabIndex = 3;
            this.Join_btn.UseVisualStyleBackColor = false;
            this.Join_btn.Click += new System.EventHandler(this.Join_btn_Click);
            // 
            // idpwSearch_btn
            // 
            this.idpwSearch_btn.BackColor = System.Drawing.Color.Transparent;
            this.idpwSearch_btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.idpwSearch_btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.idpwSearch_btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.idpwSearch_btn.Image = global::FennoZa.Properties.Resources.btn3_02;
            this.idpwSearch_btn.Location = new System.Drawing.Point(189, 170);
            this.idpwSearch_btn.Name = "idpwSearch_btn";
            this.idpwSearch_btn.Size = new System.Drawing.Size(105, 35);
            this.idpwSearch_btn.TabIndex = 4;
            this.idpwSearch_btn.UseVisualStyleBackColor = false;
            this.idpwSearch_btn.Click += new System.EventHandler(this.idpwSearch_btn_Click);
            // 
            // reset_btn
            // 
            this.reset_btn.BackColor = System.Drawing.Color.Transparent;
            this.reset_btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.reset_btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.reset_btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.reset_btn.ForeColor = System.Drawing.Color.Transparent;
            this.reset_btn.Image = global::FennoZa.Properties.Resources.btn3_03;
            this.reset_btn.Location = new System.Drawing.Point(313, 170);
            this.reset_btn.Name = "reset_btn";
            this.reset_btn.Size = new System.Drawing.Size(105, 35);
            this.reset_btn.TabIndex = 5;
            this.reset_btn.UseVisualStyleBackColor = false;
            this.reset_btn.Click += new System.EventHandler(this.reset_btn_Click);
            // 
            // Window_panel
            // 
            this.Window_panel.BackColor = System.Drawing.Color.Transparent;
            this.Window_panel.Controls.Add(this.close_btn);
            this.Window_panel.Controls.Add(this.MIN_btn);
            this.Window_panel.Location = new System.Drawing.Point(2, 3);
            this.Window_panel.Name = "Window_panel";
            this.Window_panel.Size = new System.Drawing.Size(465, 32);
            this.Window_panel.TabIndex = 6;
            this.Window_panel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.window_panel_MouseDown);
            this.Window_panel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.window_panel_MouseMove);
            // 
            // close_btn
            // 
            this.close_btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.close_btn.FlatAppearance.BorderSize = 0;
            this.close_btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.close_btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.close_btn.Image = ((System.Drawing.Image)(resources.GetObject("close_btn.Image")));
            this.close_btn.Location = new System.Drawing.Point(444, 5);
            this.close_btn.Name = "close_btn";
            this.close_btn.Size = new System.Drawing.Size(18, 18);
            this.close_btn.TabIndex = 7;
            this.close_btn.UseVisualStyleBackColor = true;
            this.close_btn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.close_btn_MouseClick);
            // 
            // MIN_btn
            // 
            this.MIN_btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MIN_btn.FlatAppearance.BorderSize = 0;
            this.MIN_btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MIN_btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MIN_btn.Image = ((System.Drawing.Image)(resources.GetObject("MIN_btn.Image")));
            this.MIN_btn.Location = new System.Drawing.Point(421, 5);
            this.MIN_btn.Name = "MIN_btn";
            this.MIN_btn.Size = new System.Drawing.Size(18, 18);
            this.MIN_btn.TabIndex = 0;
            this.MIN_btn.UseVisualStyleBackColor = true;
            this.MIN_btn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MIN_btn_MouseClick);
            // 
            // LogIn_btn
            // 
            this.LogIn_btn.BackColor = System.Drawing.Color.Transparent;
            this.LogIn_btn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LogIn_btn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.LogIn_btn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.LogIn_btn.ForeColor = System.Drawing.Color.Transparent;
            this.LogIn_btn.Image = global::FennoZa.Properties.Resources.btn3_login;
            this.LogIn_btn.Location = new System.Drawing.Point(305, 63);
            this.LogIn_btn.Name = "LogIn_btn";
            this.LogIn_btn.Size = new System.Drawing.Size(113, 78);
            this.LogIn_btn.TabIndex = 2;
            this.LogIn_btn.UseVisualStyleBackColor = false;
            this.LogIn_btn.Click += new System.EventHandler(this.LogIn_button_Click);
            // 
            // warning_label
            // 
            this.warning_label.AutoSize = true;
            this.warning_label.BackColor = System.Drawing.Color.Transparent;
            this.warning_label.Location = new System.Drawing.Point(126, 148);
            this.warning_label.Name = "warning_label";
            this.warning_label.Size = new System.Drawing.Size(0, 12);
            this.warning_label.TabIndex = 7;
            // 
            // LogInForm
            // 
            this.AcceptButton = this.LogIn_btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::FennoZa.Properties.Resources.login_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(470, 227);
            this.Controls.Add(this.warning_label);
            this.Controls.Add(this.Window_panel);
            this.Controls.Add(this.reset_btn);
            this.Controls.Add(this.idpwSearch_btn);
            this.Controls.Add(this.Join_btn);
            this.Controls.Add(this.LogIn_btn);
            this.Controls.Add(this.pw_textBox);
            this.Controls.Add(this.id_textBox);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogInForm";
            this.Text = "FennoZa";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LogInForm_FormClosed);
            this.Window_panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.TextBox id_textBox;
        public System.Windows.Forms.TextBox pw_textBox;
        private System.Windows.Forms.Button Join_btn;
        private System.Windows.Forms.Button idpwSearch_btn;
        private System.Windows.Forms.Button reset_btn;
        private System.Windows.Forms.Panel Window_panel;
        private System.Windows.Forms.Button close_btn;
        private System.Windows.Forms.Button MIN_btn;
        public System.Windows.Forms.Label warning_label;
        public System.Windows.Forms.Button LogIn_btn;
    }
}
