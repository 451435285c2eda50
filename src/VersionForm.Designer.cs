namespace AnalogClock
{
    partial class VersionForm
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
            this.m_ProductNameLabel = new System.Windows.Forms.Label();
            this.m_VersionLabel = new System.Windows.Forms.Label();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_ProductNameLabel
            // 
            this.m_ProductNameLabel.AutoSize = true;
            this.m_ProductNameLabel.Location = new System.Drawing.Point(12, 12);
            this.m_ProductNameLabel.Name = "m_ProductNameLabel";
            // 
            // m_VersionLabel
            // 
            this.m_VersionLabel.AutoSize = true;
            this.m_VersionLabel.Location = new System.Drawing.Point(12, 36);
            this.m_VersionLabel.Name = "m_VersionLabel";
            // 
            // m_OKButton
            // 
            this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OKButton.Location = new System.Drawing.Point(117, 66);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 0;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            // 
            // VersionForm
            // 
            this.AcceptButton = this.m_OKButton;
            this.ClientSize = new System.Drawing.Size(204, 101);
            this.Controls.Add(this.m_ProductNameLabel);
            this.Controls.Add(this.m_VersionLabel);
            this.Controls.Add(this.m_OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Version";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 変数宣言

        private System.Windows.Forms.Label m_ProductNameLabel;      // 製品名
        private System.Windows.Forms.Label m_VersionLabel;          // バージョン
        private System.Windows.Forms.Button m_OKButton;             // 閉じる

        #endregion
    }
}
