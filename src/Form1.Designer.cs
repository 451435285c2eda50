namespace AnalogClock
{
    partial class Form1
    {
        /// <summary>
        /// Designer で必要です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.m_Timer = new System.Windows.Forms.Timer(this.components);
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ChangeClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_AddAnotherClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_AlwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_NotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.m_HourPictureBox = new System.Windows.Forms.PictureBox();
            this.m_MinutePictureBox = new System.Windows.Forms.PictureBox();
            this.m_SecondPictureBox = new System.Windows.Forms.PictureBox();
            this.m_ClockFacePictureBox = new System.Windows.Forms.PictureBox();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_HourPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_MinutePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SecondPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ClockFacePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_Timer
            // 
            this.m_Timer.Interval = 1000;
            this.m_Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.m_ChangeClockToolStripMenuItem,
			this.m_AddAnotherClockToolStripMenuItem,
			this.m_AlwaysOnTopToolStripMenuItem,
			this.versionToolStripMenuItem,
			this.m_closeToolStripMenuItem});
            this.m_ContextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.m_ContextMenuStrip, "m_ContextMenuStrip");
            this.m_ToolTip.SetToolTip(this.m_ContextMenuStrip, resources.GetString("m_ContextMenuStrip.ToolTip"));
            // 
            // m_ChangeClockToolStripMenuItem
            // 
            this.m_ChangeClockToolStripMenuItem.Name = "m_ChangeClockToolStripMenuItem";
            resources.ApplyResources(this.m_ChangeClockToolStripMenuItem, "m_ChangeClockToolStripMenuItem");
            this.m_ChangeClockToolStripMenuItem.Click += new System.EventHandler(this.changeClockToolStripMenuItem_Click);
            // 
            // m_AddAnotherClockToolStripMenuItem
            // 
            this.m_AddAnotherClockToolStripMenuItem.Name = "m_AddAnotherClockToolStripMenuItem";
            resources.ApplyResources(this.m_AddAnotherClockToolStripMenuItem, "m_AddAnotherClockToolStripMenuItem");
            this.m_AddAnotherClockToolStripMenuItem.Click += new System.EventHandler(this.AddAnotherClockToolStripMenuItem_Click);
            // 
            // m_AlwaysOnTopToolStripMenuItem
            // 
            this.m_AlwaysOnTopToolStripMenuItem.CheckOnClick = true;
            this.m_AlwaysOnTopToolStripMenuItem.Name = "m_AlwaysOnTopToolStripMenuItem";
            resources.ApplyResources(this.m_AlwaysOnTopToolStripMenuItem, "m_AlwaysOnTopToolStripMenuItem");
            this.m_AlwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            resources.ApplyResources(this.versionToolStripMenuItem, "versionToolStripMenuItem");
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.VersionToolStripMenuItem_Click);
            // 
            // m_closeToolStripMenuItem
            // 
            this.m_closeToolStripMenuItem.Name = "m_closeToolStripMenuItem";
            resources.ApplyResources(this.m_closeToolStripMenuItem, "m_closeToolStripMenuItem");
            this.m_closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // m_NotifyIcon
            // 
            this.m_NotifyIcon.ContextMenuStrip = this.m_ContextMenuStrip;
            resources.ApplyResources(this.m_NotifyIcon, "m_NotifyIcon");
            // 
            // m_HourPictureBox
            // 
            this.m_HourPictureBox.Name = "m_HourPictureBox";
            this.m_HourPictureBox.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_HourPictureBox, resources.GetString("m_HourPictureBox.ToolTip"));
            resources.ApplyResources(this.m_HourPictureBox, "m_HourPictureBox");
            // 
            // m_MinutePictureBox
            // 
            this.m_MinutePictureBox.Name = "m_MinutePictureBox";
            this.m_MinutePictureBox.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_MinutePictureBox, resources.GetString("m_MinutePictureBox.ToolTip"));
            this.m_MinutePictureBox.UseWaitCursor = true;
            resources.ApplyResources(this.m_MinutePictureBox, "m_MinutePictureBox");
            // 
            // m_SecondPictureBox
            // 
            this.m_SecondPictureBox.Name = "m_SecondPictureBox";
            this.m_SecondPictureBox.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_SecondPictureBox, resources.GetString("m_SecondPictureBox.ToolTip"));
            resources.ApplyResources(this.m_SecondPictureBox, "m_SecondPictureBox");
            // 
            // m_ClockFacePictureBox
            // 
            this.m_ClockFacePictureBox.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.m_ClockFacePictureBox.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_ClockFacePictureBox.Name = "m_ClockFacePictureBox";
            this.m_ClockFacePictureBox.TabStop = false;
            this.m_ToolTip.SetToolTip(this.m_ClockFacePictureBox, resources.GetString("m_ClockFacePictureBox.ToolTip"));
            resources.ApplyResources(this.m_ClockFacePictureBox, "m_ClockFacePictureBox");
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_HourPictureBox);
            this.Controls.Add(this.m_MinutePictureBox);
            this.Controls.Add(this.m_SecondPictureBox);
            this.Controls.Add(this.m_ClockFacePictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.m_ToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.m_ContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_HourPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_MinutePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SecondPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ClockFacePictureBox)).EndInit();
            this.ResumeLayout(false);

        }


        #region 変数宣言

        private System.Windows.Forms.PictureBox m_ClockFacePictureBox;     // 時計本体
        private System.Windows.Forms.PictureBox m_SecondPictureBox;       // 秒用画像
        private System.Windows.Forms.PictureBox m_MinutePictureBox;      // 分用画像
        private System.Windows.Forms.PictureBox m_HourPictureBox;        // 時用画像
        private System.Windows.Forms.Timer m_Timer;     // 動作系統制御
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;         // ポップアップメニュー
        private System.Windows.Forms.ToolStripMenuItem m_ChangeClockToolStripMenuItem;            // 画像変更メニュー
        private System.Windows.Forms.NotifyIcon m_NotifyIcon;          // タスクトレイ常駐用
        private System.Windows.Forms.ToolStripMenuItem m_closeToolStripMenuItem;                  // 終了メニュー
        private System.Windows.Forms.ToolStripMenuItem m_AddAnotherClockToolStripMenuItem;         // 新規時計追加
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;         // バージョン情報
        private System.Windows.Forms.ToolTip m_ToolTip;                        // Tool Tip
        private System.Windows.Forms.ToolStripMenuItem m_AlwaysOnTopToolStripMenuItem;
        
        #endregion

    }
}
