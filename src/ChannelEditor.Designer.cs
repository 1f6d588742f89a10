namespace SatChannelListEditor
{
  partial class ChannelEditor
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.m_ChannelNameLabel = new System.Windows.Forms.Label();
      this.m_IndexLabel = new System.Windows.Forms.Label();
      this.m_ChannelIndexTextBox = new System.Windows.Forms.TextBox();
      this.m_ChannelNameTextBox = new System.Windows.Forms.TextBox();
      this.m_ChannelSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.m_SkipCheckBox = new System.Windows.Forms.CheckBox();
      this.m_LockCheckBox = new System.Windows.Forms.CheckBox();
      this.m_PPIDTextBox = new System.Windows.Forms.TextBox();
      this.m_APIDTextBox = new System.Windows.Forms.TextBox();
      this.m_VPIDTextBox = new System.Windows.Forms.TextBox();
      this.m_SIDTextBox = new System.Windows.Forms.TextBox();
      this.m_TypeComboBox = new System.Windows.Forms.ComboBox();
      this.m_PPIDLabel = new System.Windows.Forms.Label();
      this.m_APIDLabel = new System.Windows.Forms.Label();
      this.m_VPIDLabel = new System.Windows.Forms.Label();
      this.m_SIDLabel = new System.Windows.Forms.Label();
      this.m_TypeLabel = new System.Windows.Forms.Label();
      this.m_TransponderSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.m_TransponderComboBox = new System.Windows.Forms.ComboBox();
      this.m_PolarizationTextBox = new System.Windows.Forms.TextBox();
      this.m_NIDTextBox = new System.Windows.Forms.TextBox();
      this.m_TIDTextBox = new System.Windows.Forms.TextBox();
      this.m_ONIDLabel = new System.Windows.Forms.Label();
      this.m_TIDLabel = new System.Windows.Forms.Label();
      this.m_SRTextBox = new System.Windows.Forms.TextBox();
      this.m_PolarizationLabel = new System.Windows.Forms.Label();
      this.m_SRLabel = new System.Windows.Forms.Label();
      this.m_FrequencyLabel = new System.Windows.Forms.Label();
      this.m_SatelliteNameLabel = new System.Windows.Forms.Label();
      this.m_OKButton = new System.Windows.Forms.Button();
      this.m_CancelButton = new System.Windows.Forms.Button();
      this.m_ErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.m_SatelliteSettingsGroupBox = new System.Windows.Forms.GroupBox();
      this.m_SatelliteComboBox = new System.Windows.Forms.ComboBox();
      this.m_ChannelSettingsGroupBox.SuspendLayout();
      this.m_TransponderSettingsGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
      this.m_SatelliteSettingsGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_ChannelNameLabel
      // 
      this.m_ChannelNameLabel.AutoSize = true;
      this.m_ChannelNameLabel.Location = new System.Drawing.Point(18, 56);
      this.m_ChannelNameLabel.Name = "m_ChannelNameLabel";
      this.m_ChannelNameLabel.Size = new System.Drawing.Size(38, 13);
      this.m_ChannelNameLabel.TabIndex = 2;
      this.m_ChannelNameLabel.Text = "Name:";
      // 
      // m_IndexLabel
      // 
      this.m_IndexLabel.AutoSize = true;
      this.m_IndexLabel.Location = new System.Drawing.Point(18, 27);
      this.m_IndexLabel.Name = "m_IndexLabel";
      this.m_IndexLabel.Size = new System.Drawing.Size(36, 13);
      this.m_IndexLabel.TabIndex = 0;
      this.m_IndexLabel.Text = "Index:";
      // 
      // m_ChannelIndexTextBox
      // 
      this.m_ChannelIndexTextBox.AcceptsReturn = true;
      this.m_ChannelIndexTextBox.Location = new System.Drawing.Point(94, 25);
      this.m_ChannelIndexTextBox.MaxLength = 5;
      this.m_ChannelIndexTextBox.Name = "m_ChannelIndexTextBox";
      this.m_ChannelIndexTextBox.Size = new System.Drawing.Size(100, 20);
      this.m_ChannelIndexTextBox.TabIndex = 1;
      // 
      // m_ChannelNameTextBox
      // 
      this.m_ChannelNameTextBox.Location = new System.Drawing.Point(94, 53);
      this.m_ChannelNameTextBox.MaxLength = 50;
      this.m_ChannelNameTextBox.Name = "m_ChannelNameTextBox";
      this.m_ChannelNameTextBox.Size = new System.Drawing.Size(333, 20);
      this.m_ChannelNameTextBox.TabIndex = 3;
      // 
      // m_ChannelSettingsGroupBox
      // 
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SkipCheckBox);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_LockCheckBox);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelNameLabel);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_PPIDTextBox);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_IndexLabel);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelIndexTextBox);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_APIDTextBox);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_ChannelNameTextBox);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_VPIDTextBox);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SIDTextBox);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_TypeComboBox);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_PPIDLabel);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_APIDLabel);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_VPIDLabel);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_SIDLabel);
      this.m_ChannelSettingsGroupBox.Controls.Add(this.m_TypeLabel);
      this.m_ChannelSettingsGroupBox.Location = new System.Drawing.Point(10, 194);
      this.m_ChannelSettingsGroupBox.Name = "m_ChannelSettingsGroupBox";
      this.m_ChannelSettingsGroupBox.Size = new System.Drawing.Size(445, 216);
      this.m_ChannelSettingsGroupBox.TabIndex = 1;
      this.m_ChannelSettingsGroupBox.TabStop = false;
      this.m_ChannelSettingsGroupBox.Text = "Channel Settings";
      // 
      // m_SkipCheckBox
      // 
      this.m_SkipCheckBox.Location = new System.Drawing.Point(290, 111);
      this.m_SkipCheckBox.Name = "m_SkipCheckBox";
      this.m_SkipCheckBox.Size = new System.Drawing.Size(138, 17);
      this.m_SkipCheckBox.TabIndex = 15;
      this.m_SkipCheckBox.Text = "Skip";
      this.m_SkipCheckBox.UseVisualStyleBackColor = true;
      // 
      // m_LockCheckBox
      // 
      this.m_LockCheckBox.Location = new System.Drawing.Point(290, 83);
      this.m_LockCheckBox.Name = "m_LockCheckBox";
      this.m_LockCheckBox.Size = new System.Drawing.Size(137, 17);
      this.m_LockCheckBox.TabIndex = 14;
      this.m_LockCheckBox.Text = "Lock";
      this.m_LockCheckBox.UseVisualStyleBackColor = true;
      // 
      // m_PPIDTextBox
      // 
      this.m_PPIDTextBox.Location = new System.Drawing.Point(94, 165);
      this.m_PPIDTextBox.Name = "m_PPIDTextBox";
      this.m_PPIDTextBox.Size = new System.Drawing.Size(100, 20);
      this.m_PPIDTextBox.TabIndex = 13;
      // 
      // m_APIDTextBox
      // 
      this.m_APIDTextBox.Location = new System.Drawing.Point(94, 137);
      this.m_APIDTextBox.Name = "m_APIDTextBox";
      this.m_APIDTextBox.Size = new System.Drawing.Size(100, 20);
      this.m_APIDTextBox.TabIndex = 12;
      // 
      // m_VPIDTextBox
      // 
      this.m_VPIDTextBox.Location = new System.Drawing.Point(94, 109);
      this.m_VPIDTextBox.Name = "m_VPIDTextBox";
      this.m_VPIDTextBox.Size = new System.Drawing.Size(100, 20);
      this.m_VPIDTextBox.TabIndex = 11;
      // 
      // m_SIDTextBox
      // 
      this.m_SIDTextBox.Location = new System.Drawing.Point(94, 81);
      this.m_SIDTextBox.Name = "m_SIDTextBox";
      this.m_SIDTextBox.Size = new System.Drawing.Size(100, 20);
      this.m_SIDTextBox.TabIndex = 10;
      // 
      // m_TypeComboBox
      // 
      this.m_TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_TypeComboBox.FormattingEnabled = true;
      this.m_TypeComboBox.Location = new System.Drawing.Point(327, 24);
      this.m_TypeComboBox.Name = "m_TypeComboBox";
      this.m_TypeComboBox.Size = new System.Drawing.Size(100, 21);
      this.m_TypeComboBox.TabIndex = 7;
      // 
      // m_PPIDLabel
      // 
      this.m_PPIDLabel.AutoSize = true;
      this.m_PPIDLabel.Location = new System.Drawing.Point(18, 168);
      this.m_PPIDLabel.Name = "m_PPIDLabel";
      this.m_PPIDLabel.Size = new System.Drawing.Size(53, 13);
      this.m_PPIDLabel.TabIndex = 6;
      this.m_PPIDLabel.Text = "PCR PID:";
      // 
      // m_APIDLabel
      // 
      this.m_APIDLabel.AutoSize = true;
      this.m_APIDLabel.Location = new System.Drawing.Point(18, 140);
      this.m_APIDLabel.Name = "m_APIDLabel";
      this.m_APIDLabel.Size = new System.Drawing.Size(58, 13);
      this.m_APIDLabel.TabIndex = 5;
      this.m_APIDLabel.Text = "Audio PID:";
      // 
      // m_VPIDLabel
      // 
      this.m_VPIDLabel.AutoSize = true;
      this.m_VPIDLabel.Location = new System.Drawing.Point(18, 112);
      this.m_VPIDLabel.Name = "m_VPIDLabel";
      this.m_VPIDLabel.Size = new System.Drawing.Size(58, 13);
      this.m_VPIDLabel.TabIndex = 4;
      this.m_VPIDLabel.Text = "Video PID:";
      // 
      // m_SIDLabel
      // 
      this.m_SIDLabel.AutoSize = true;
      this.m_SIDLabel.Location = new System.Drawing.Point(18, 84);
      this.m_SIDLabel.Name = "m_SIDLabel";
      this.m_SIDLabel.Size = new System.Drawing.Size(60, 13);
      this.m_SIDLabel.TabIndex = 3;
      this.m_SIDLabel.Text = "Service ID:";
      // 
      // m_TypeLabel
      // 
      this.m_TypeLabel.AutoSize = true;
      this.m_TypeLabel.Location = new System.Drawing.Point(287, 28);
      this.m_TypeLabel.Name = "m_TypeLabel";
      this.m_TypeLabel.Size = new System.Drawing.Size(34, 13);
      this.m_TypeLabel.TabIndex = 0;
      this.m_TypeLabel.Text = "Type:";
      // 
      // m_TransponderSettingsGroupBox
      // 
      this.m_TransponderSettingsGroupBox.Controls.Add(this.m_TransponderComboBox);
      this.m_TransponderSettingsGroupBox.Controls.Add(this.m_PolarizationTextBox);
      this.m_TransponderSettingsGroupBox.Controls.Add(this.m_NIDTextBox);
      this.m_TransponderSettingsGroupBox.Controls.Add(this.m_TIDTextBox);
      this.m_TransponderSettingsGroupBox.Controls.Add(this.m_ONIDLabel);
      this.m_TransponderSettingsGroupBox.Controls.Add(this.m_TIDLabel);
      this.m_TransponderSettingsGroupBox.Controls.Add(this.m_SRTextBox);
      this.m_TransponderSettingsGroupBox.Controls.Add(this.m_PolarizationLabel);
      this.m_TransponderSettingsGroupBox.Controls.Add(this.m_SRLabel);
      this.m_TransponderSettingsGroupBox.Controls.Add(this.m_FrequencyLabel);
      this.m_TransponderSettingsGroupBox.Location = new System.Drawing.Point(10, 76);
      this.m_TransponderSettingsGroupBox.Name = "m_TransponderSettingsGroupBox";
      this.m_TransponderSettingsGroupBox.Size = new System.Drawing.Size(445, 112);
      this.m_TransponderSettingsGroupBox.TabIndex = 2;
      this.m_TransponderSettingsGroupBox.TabStop = false;
      this.m_TransponderSettingsGroupBox.Text = "Transponder Settings";
      // 
      // m_TransponderComboBox
      // 
      this.m_TransponderComboBox.DropDownHeight = 200;
      this.m_TransponderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_TransponderComboBox.FormattingEnabled = true;
      this.m_TransponderComboBox.IntegralHeight = false;
      this.m_TransponderComboBox.Location = new System.Drawing.Point(103, 23);
      this.m_TransponderComboBox.Name = "m_TransponderComboBox";
      this.m_TransponderComboBox.Size = new System.Drawing.Size(121, 21);
      this.m_TransponderComboBox.TabIndex = 15;
      // 
      // m_PolarizationTextBox
      // 
      this.m_PolarizationTextBox.Enabled = false;
      this.m_PolarizationTextBox.Location = new System.Drawing.Point(103, 78);
      this.m_PolarizationTextBox.Name = "m_PolarizationTextBox";
      this.m_PolarizationTextBox.Size = new System.Drawing.Size(100, 20);
      this.m_PolarizationTextBox.TabIndex = 14;
      // 
      // m_NIDTextBox
      // 
      this.m_NIDTextBox.Enabled = false;
      this.m_NIDTextBox.Location = new System.Drawing.Point(328, 51);
      this.m_NIDTextBox.Name = "m_NIDTextBox";
      this.m_NIDTextBox.Size = new System.Drawing.Size(100, 20);
      this.m_NIDTextBox.TabIndex = 13;
      // 
      // m_TIDTextBox
      // 
      this.m_TIDTextBox.Enabled = false;
      this.m_TIDTextBox.Location = new System.Drawing.Point(328, 23);
      this.m_TIDTextBox.Name = "m_TIDTextBox";
      this.m_TIDTextBox.Size = new System.Drawing.Size(100, 20);
      this.m_TIDTextBox.TabIndex = 12;
      // 
      // m_ONIDLabel
      // 
      this.m_ONIDLabel.AutoSize = true;
      this.m_ONIDLabel.Location = new System.Drawing.Point(288, 54);
      this.m_ONIDLabel.Name = "m_ONIDLabel";
      this.m_ONIDLabel.Size = new System.Drawing.Size(37, 13);
      this.m_ONIDLabel.TabIndex = 11;
      this.m_ONIDLabel.Text = "ONID:";
      // 
      // m_TIDLabel
      // 
      this.m_TIDLabel.AutoSize = true;
      this.m_TIDLabel.Location = new System.Drawing.Point(288, 26);
      this.m_TIDLabel.Name = "m_TIDLabel";
      this.m_TIDLabel.Size = new System.Drawing.Size(28, 13);
      this.m_TIDLabel.TabIndex = 10;
      this.m_TIDLabel.Text = "TID:";
      // 
      // m_SRTextBox
      // 
      this.m_SRTextBox.Enabled = false;
      this.m_SRTextBox.Location = new System.Drawing.Point(103, 51);
      this.m_SRTextBox.Name = "m_SRTextBox";
      this.m_SRTextBox.Size = new System.Drawing.Size(100, 20);
      this.m_SRTextBox.TabIndex = 8;
      // 
      // m_PolarizationLabel
      // 
      this.m_PolarizationLabel.AutoSize = true;
      this.m_PolarizationLabel.Location = new System.Drawing.Point(18, 81);
      this.m_PolarizationLabel.Name = "m_PolarizationLabel";
      this.m_PolarizationLabel.Size = new System.Drawing.Size(64, 13);
      this.m_PolarizationLabel.TabIndex = 4;
      this.m_PolarizationLabel.Text = "Polarization:";
      // 
      // m_SRLabel
      // 
      this.m_SRLabel.AutoSize = true;
      this.m_SRLabel.Location = new System.Drawing.Point(18, 54);
      this.m_SRLabel.Name = "m_SRLabel";
      this.m_SRLabel.Size = new System.Drawing.Size(70, 13);
      this.m_SRLabel.TabIndex = 3;
      this.m_SRLabel.Text = "Symbol Rate:";
      // 
      // m_FrequencyLabel
      // 
      this.m_FrequencyLabel.AutoSize = true;
      this.m_FrequencyLabel.Location = new System.Drawing.Point(18, 26);
      this.m_FrequencyLabel.Name = "m_FrequencyLabel";
      this.m_FrequencyLabel.Size = new System.Drawing.Size(60, 13);
      this.m_FrequencyLabel.TabIndex = 2;
      this.m_FrequencyLabel.Text = "Frequency:";
      // 
      // m_SatelliteNameLabel
      // 
      this.m_SatelliteNameLabel.AutoSize = true;
      this.m_SatelliteNameLabel.Location = new System.Drawing.Point(16, 25);
      this.m_SatelliteNameLabel.Name = "m_SatelliteNameLabel";
      this.m_SatelliteNameLabel.Size = new System.Drawing.Size(78, 13);
      this.m_SatelliteNameLabel.TabIndex = 0;
      this.m_SatelliteNameLabel.Text = "Satellite Name:";
      // 
      // m_OKButton
      // 
      this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_OKButton.Location = new System.Drawing.Point(71, 416);
      this.m_OKButton.Name = "m_OKButton";
      this.m_OKButton.Size = new System.Drawing.Size(75, 23);
      this.m_OKButton.TabIndex = 3;
      this.m_OKButton.Text = "OK";
      this.m_OKButton.UseVisualStyleBackColor = true;
      this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
      // 
      // m_CancelButton
      // 
      this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_CancelButton.Location = new System.Drawing.Point(304, 416);
      this.m_CancelButton.Name = "m_CancelButton";
      this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
      this.m_CancelButton.TabIndex = 4;
      this.m_CancelButton.Text = "Cancel";
      this.m_CancelButton.UseVisualStyleBackColor = true;
      // 
      // m_ErrorProvider
      // 
      this.m_ErrorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
      this.m_ErrorProvider.ContainerControl = this;
      // 
      // m_SatelliteSettingsGroupBox
      // 
      this.m_SatelliteSettingsGroupBox.Controls.Add(this.m_SatelliteComboBox);
      this.m_SatelliteSettingsGroupBox.Controls.Add(this.m_SatelliteNameLabel);
      this.m_SatelliteSettingsGroupBox.Location = new System.Drawing.Point(12, 12);
      this.m_SatelliteSettingsGroupBox.Name = "m_SatelliteSettingsGroupBox";
      this.m_SatelliteSettingsGroupBox.Size = new System.Drawing.Size(443, 58);
      this.m_SatelliteSettingsGroupBox.TabIndex = 6;
      this.m_SatelliteSettingsGroupBox.TabStop = false;
      this.m_SatelliteSettingsGroupBox.Text = "Satellite Settings";
      // 
      // m_SatelliteComboBox
      // 
      this.m_SatelliteComboBox.DropDownHeight = 200;
      this.m_SatelliteComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_SatelliteComboBox.FormattingEnabled = true;
      this.m_SatelliteComboBox.IntegralHeight = false;
      this.m_SatelliteComboBox.Location = new System.Drawing.Point(101, 22);
      this.m_SatelliteComboBox.Name = "m_SatelliteComboBox";
      this.m_SatelliteComboBox.Size = new System.Drawing.Size(121, 21);
      this.m_SatelliteComboBox.TabIndex = 9;
      // 
      // ChannelEditor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_CancelButton;
      this.ClientSize = new System.Drawing.Size(467, 445);
      this.Controls.Add(this.m_SatelliteSettingsGroupBox);
      this.Controls.Add(this.m_CancelButton);
      this.Controls.Add(this.m_OKButton);
      this.Controls.Add(this.m_TransponderSettingsGroupBox);
      this.Controls.Add(this.m_ChannelSettingsGroupBox);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ChannelEditor";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "ChannelEditor";
      this.TopMost = true;
      this.m_ChannelSettingsGroupBox.ResumeLayout(false);
      this.m_ChannelSettingsGroupBox.PerformLayout();
      this.m_TransponderSettingsGroupBox.ResumeLayout(false);
      this.m_TransponderSettingsGroupBox.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_ErrorProvider)).EndInit();
      this.m_SatelliteSettingsGroupBox.ResumeLayout(false);
      this.m_SatelliteSettingsGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.GroupBox m_ChannelSettingsGroupBox;
    private System.Windows.Forms.GroupBox m_TransponderSettingsGroupBox;
    private System.Windows.Forms.TextBox m_ChannelNameTextBox;
    private System.Windows.Forms.TextBox m_ChannelIndexTextBox;
    private System.Windows.Forms.Label m_ChannelNameLabel;
    private System.Windows.Forms.Label m_IndexLabel;
    private System.Windows.Forms.Button m_OKButton;
    private System.Windows.Forms.Button m_CancelButton;
    private System.Windows.Forms.ErrorProvider m_ErrorProvider;
    private System.Windows.Forms.Label m_TypeLabel;
    private System.Windows.Forms.Label m_PPIDLabel;
    private System.Windows.Forms.Label m_APIDLabel;
    private System.Windows.Forms.Label m_VPIDLabel;
    private System.Windows.Forms.Label m_SIDLabel;
    private System.Windows.Forms.ComboBox m_TypeComboBox;
    private System.Windows.Forms.TextBox m_PPIDTextBox;
    private System.Windows.Forms.TextBox m_APIDTextBox;
    private System.Windows.Forms.TextBox m_VPIDTextBox;
    private System.Windows.Forms.TextBox m_SIDTextBox;
    private System.Windows.Forms.Label m_PolarizationLabel;
    private System.Windows.Forms.Label m_SRLabel;
    private System.Windows.Forms.Label m_FrequencyLabel;
    private System.Windows.Forms.Label m_SatelliteNameLabel;
    private System.Windows.Forms.TextBox m_SRTextBox;
    private System.Windows.Forms.GroupBox m_SatelliteSettingsGroupBox;
    private System.Windows.Forms.TextBox m_NIDTextBox;
    private System.Windows.Forms.TextBox m_TIDTextBox;
    private System.Windows.Forms.Label m_ONIDLabel;
    private System.Windows.Forms.Label m_TIDLabel;
    private System.Windows.Forms.ComboBox m_SatelliteComboBox;
    private System.Windows.Forms.ComboBox m_TransponderComboBox;
    private System.Windows.Forms.TextBox m_PolarizationTextBox;
    private System.Windows.Forms.CheckBox m_SkipCheckBox;
    private System.Windows.Forms.CheckBox m_LockCheckBox;
  }
}
