namespace AnalogClock
{
    partial class SelectClockForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.m_SamplePictureBox = new System.Windows.Forms.PictureBox();
            this.m_FaceTrackBar = new System.Windows.Forms.TrackBar();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_SamplePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_FaceTrackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // m_SamplePictureBox
            // 
            this.m_SamplePictureBox.Location = new System.Drawing.Point(12, 12);
            this.m_SamplePictureBox.Name = "m_SamplePictureBox";
            this.m_SamplePictureBox.Size = new System.Drawing.Size(162, 100);
            this.m_SamplePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_SamplePictureBox.TabStop = false;
            // 
            // m_FaceTrackBar
            // 
            this.m_FaceTrackBar.LargeChange = 1;
            this.m_FaceTrackBar.Location = new System.Drawing.Point(12, 118);
            this.m_FaceTrackBar.Name = "m_FaceTrackBar";
            this.m_FaceTrackBar.Size = new System.Drawing.Size(162, 45);
            this.m_FaceTrackBar.TabIndex = 0;
            this.m_FaceTrackBar.ValueChanged += new System.EventHandler(this.FaceTrackBar_ValueChanged);
            // 
            // m_OKButton
            // 
            this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OKButton.Location = new System.Drawing.Point(12, 170);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 1;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(99, 170);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 2;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            // 
            // SelectClockForm
            // 
            this.AcceptButton = this.m_OKButton;
            this.CancelButton = this.m_CancelButton;
            this.ClientSize = new System.Drawing.Size(186, 205);
            this.Controls.Add(this.m_SamplePictureBox);
            this.Controls.Add(this.m_FaceTrackBar);
            this.Controls.Add(this.m_OKButton);
            this.Controls.Add(this.m_CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectClockForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change clock";
            ((System.ComponentModel.ISupportInitialize)(this.m_SamplePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_FaceTrackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 変数宣言

        private System.Windows.Forms.PictureBox m_SamplePictureBox;      // 時計の見本
        private System.Windows.Forms.TrackBar m_FaceTrackBar;           // 見本の選択
        private System.Windows.Forms.Button m_OKButton;                // 決定
        private System.Windows.Forms.Button m_CancelButton;            // 取消

        #endregion
    }
}
