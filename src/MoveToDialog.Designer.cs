using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SatChannelListEditor
{
	partial class MoveToDialog
	{
		private IContainer components;
		private Button m_OKButton;
		private Button m_CancelButton;
		private GroupBox m_GroupBox;
		private TextBox m_ChannelIndexTextBox;
		private ErrorProvider m_ErrorProvider;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.m_OKButton = new Button();
			this.m_CancelButton = new Button();
			this.m_GroupBox = new GroupBox();
			this.m_ChannelIndexTextBox = new TextBox();
			this.m_ErrorProvider = new ErrorProvider(this.components);
			this.m_GroupBox.SuspendLayout();
			((ISupportInitialize)(this.m_ErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// m_OKButton
			// 
			this.m_OKButton.DialogResult = DialogResult.OK;
			this.m_OKButton.Location = new Point(14, 98);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new Size(75, 23);
			this.m_OKButton.TabIndex = 1;
			this.m_OKButton.Text = "OK";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.DialogResult = DialogResult.Cancel;
			this.m_CancelButton.Location = new Point(116, 98);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new Size(75, 23);
			this.m_CancelButton.TabIndex = 2;
			this.m_CancelButton.Text = "Cancel";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
			// 
			// m_GroupBox
			// 
			this.m_GroupBox.Controls.Add(this.m_ChannelIndexTextBox);
			this.m_GroupBox.Location = new Point(14, 12);
			this.m_GroupBox.Name = "m_GroupBox";
			this.m_GroupBox.Size = new Size(177, 71);
			this.m_GroupBox.TabIndex = 0;
			this.m_GroupBox.TabStop = false;
			this.m_GroupBox.Text = "New Channel Index";
			// 
			// m_ChannelIndexTextBox
			// 
			this.m_ChannelIndexTextBox.Location = new Point(28, 28);
			this.m_ChannelIndexTextBox.Name = "m_ChannelIndexTextBox";
			this.m_ChannelIndexTextBox.Size = new Size(121, 20);
			this.m_ChannelIndexTextBox.TabIndex = 0;
			// 
			// m_ErrorProvider
			// 
			this.m_ErrorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
			this.m_ErrorProvider.ContainerControl = this;
			// 
			// MoveToDialog
			// 
			this.AcceptButton = this.m_OKButton;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new Size(204, 135);
			this.Controls.Add(this.m_GroupBox);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_OKButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MoveToDialog";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "MoveToDialog";
			this.m_GroupBox.ResumeLayout(false);
			this.m_GroupBox.PerformLayout();
			((ISupportInitialize)(this.m_ErrorProvider)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
