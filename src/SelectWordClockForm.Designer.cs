namespace AnalogClock
{
    partial class SelectWordClockForm
    {
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ZoneListBox = new System.Windows.Forms.ListBox();
            this.m_CityLabel = new System.Windows.Forms.Label();
            this.m_CityTextBox = new System.Windows.Forms.TextBox();
            this.m_MessageLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_ZoneListBox
            // 
            this.m_ZoneListBox.DisplayMember = "Id";
            this.m_ZoneListBox.Location = new System.Drawing.Point(186, 12);
            this.m_ZoneListBox.Name = "m_ZoneListBox";
            this.m_ZoneListBox.Size = new System.Drawing.Size(250, 112);
            this.m_ZoneListBox.TabIndex = 3;
            // 
            // m_CityLabel
            // 
            this.m_CityLabel.AutoSize = true;
            this.m_CityLabel.Location = new System.Drawing.Point(186, 130);
            this.m_CityLabel.Name = "m_CityLabel";
            this.m_CityLabel.Text = "City name";
            // 
            // m_CityTextBox
            // 
            this.m_CityTextBox.Location = new System.Drawing.Point(186, 146);
            this.m_CityTextBox.Name = "m_CityTextBox";
            this.m_CityTextBox.Size = new System.Drawing.Size(250, 19);
            this.m_CityTextBox.TabIndex = 4;
            // 
            // m_MessageLabel
            // 
            this.m_MessageLabel.Location = new System.Drawing.Point(186, 170);
            this.m_MessageLabel.Name = "m_MessageLabel";
            this.m_MessageLabel.Size = new System.Drawing.Size(250, 23);
            // 
            // SelectWordClockForm
            // 
            this.ClientSize = new System.Drawing.Size(448, 205);
            this.Controls.Add(this.m_ZoneListBox);
            this.Controls.Add(this.m_CityLabel);
            this.Controls.Add(this.m_CityTextBox);
            this.Controls.Add(this.m_MessageLabel);
            this.Name = "SelectWordClockForm";
            this.Text = "Add another clock";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectWordClockForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 変数宣言

        private System.Windows.Forms.ListBox m_ZoneListBox;         // タイムゾーン一覧
        private System.Windows.Forms.Label m_CityLabel;             // 都市名の見出し
        private System.Windows.Forms.TextBox m_CityTextBox;         // 都市名
        private System.Windows.Forms.Label m_MessageLabel;          // 追加できない理由

        #endregion
    }
}
