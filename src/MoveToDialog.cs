/*
 * Asks for a 1-based channel position up to a caller-supplied maximum and exposes it through
 * NewChannelIndex, which stays -1 unless OK is pressed with valid input. OK no longer closes on
 * its own: its click handler validates, flags bad input with the error provider, and closes only
 * on success.
 */
using System;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
	public partial class MoveToDialog : Form
	{
		// -1 until a valid OK, so a dialog closed in any other way moves nothing.
		private int m_iIndex = -1;
		private int m_iMaxValue;
				
		public int NewChannelIndex { get { return m_iIndex; } } 

		public MoveToDialog(int allowedMaxValue)
		{
			m_iMaxValue = allowedMaxValue;
			InitializeComponent();
			InitLanguageTexts();
			// Without this, the designer's DialogResult.OK would close the dialog even when
			// validation fails.
			m_OKButton.DialogResult = DialogResult.None;
		}
		
		private void InitLanguageTexts()
		{
			Text = Resources.MoveToDialogTitle;
			m_GroupBox.Text = Resources.NewChannelIndex;
			m_OKButton.Text = Resources.OK;
			m_CancelButton.Text = Resources.Cancel;
		}
		
		private void SetErrorProviderForTextBox(TextBox textBox)
		{
			textBox.Select(0, textBox.Text.Length);
			m_ErrorProvider.SetError(textBox, Resources.ErrorProviderValidValue + " (1 - " + m_iMaxValue + ")");
		}

		private void ResetErrorProviderForTextBox(TextBox textBox)
		{
			m_ErrorProvider.SetError(textBox, string.Empty);
		}

		private bool ValidateUserInput()
		{
			ResetErrorProviderForTextBox(m_ChannelIndexTextBox);

			int iIndex;
			if (!int.TryParse(m_ChannelIndexTextBox.Text, out iIndex))
			{
				SetErrorProviderForTextBox(m_ChannelIndexTextBox);
				return false;
			}

			// Bounds are inclusive: with a maximum of 200, 1 and 200 pass while 0 and 201 are
			// flagged.
			if (iIndex < 1 || iIndex > m_iMaxValue)
			{
				SetErrorProviderForTextBox(m_ChannelIndexTextBox);
				return false;
			}
						
			return true;
		}
		
		private void m_OKButton_Click(object sender, EventArgs e)
		{
			if(!ValidateUserInput())
				return;
						
			// Validation already proved the text parses, so the result is stored directly.
			int.TryParse(m_ChannelIndexTextBox.Text, out m_iIndex);

			Close();
		}

		private void m_CancelButton_Click(object sender, EventArgs e)
		{
			m_iIndex = -1;
		}
	}
}
