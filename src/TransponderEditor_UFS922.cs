using System;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
	/// <summary>
	/// Dialog that adds a transponder to the channel list of a UFS922 or edits one. On edit, the
	/// TV and radio channels on the transponder follow the choice made in
	/// TransponderEditConfirmation; channels have no NID or FEC.
	/// </summary>
	public class TransponderEditor_UFS922 : TransponderEditor
	{
		#region Private data

		private TextBox m_NIDTextBox;
		private ComboBox m_FECComboBox;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for creating a transponder. The editing constructor chains to this one and
		/// then overrides the selections.
		/// </summary>
		public TransponderEditor_UFS922(Configuration config, ChannelList channelList, ListView transponderListView)
			: base(config, channelList, transponderListView, false)
		{
			foreach (FEC_UFS922.FECEnum fec in Enum.GetValues(typeof(FEC_UFS922.FECEnum)))
			{
				m_FECComboBox.Items.Add(new FEC_UFS922(fec));
			}
			SelectFEC(FEC_UFS922.FECEnum.Auto);
		}

		/// <summary>
		/// Constructor for editing an existing transponder; transponderItem is the row refreshed
		/// after a change.
		/// </summary>
		public TransponderEditor_UFS922(Configuration config, ChannelList channelList, Transponder_UFS922 transp, ListViewItem transponderItem, ListView transponderListView, ListView tvListView, ListView radioListView)
			: this(config, channelList, transponderListView)
		{
			InitExistingTransponder(transp, transponderItem, tvListView, radioListView);
			m_NIDTextBox.Text = transp.NID.ToString();
			SelectFEC(transp.FEC.FEC_Enum);
		}

		#endregion

		#region Protected methods

		protected override void AddRowsAfterONID()
		{
			this.m_NIDTextBox = new TextBox();
			AddRow(Resources.NID, this.m_NIDTextBox);
		}

		protected override void AddModelRows()
		{
			this.m_FECComboBox = new ComboBox();
			AddRow(Resources.FEC, this.m_FECComboBox);
		}

		protected override bool ParseTextBoxesAfterONID()
		{
			int iNID;
			return ParseTextBox(m_NIDTextBox, out iNID);
		}

		/// <summary>
		/// The file does not store the DVB type; it is read back from the FEC, so it is set the
		/// same way here.
		/// </summary>
		protected override Transponder CreateTransponder(int iSatelliteIndex, int iFrequency, int iSymbolRate, int iTID, int iONID, char pol)
		{
			FEC_UFS922 fec = (FEC_UFS922)m_FECComboBox.SelectedItem;
			return new Transponder_UFS922(iSatelliteIndex, iFrequency, iSymbolRate, iTID, Int32.Parse(m_NIDTextBox.Text), iONID, pol,
				fec, DVBTypeOf(fec));
		}

		protected override bool ModelFieldsChanged()
		{
			Transponder_UFS922 transp = (Transponder_UFS922)m_Transponder;
			return transp.NID != Int32.Parse(m_NIDTextBox.Text) ||
				transp.FEC.FEC_Enum != ((FEC_UFS922)m_FECComboBox.SelectedItem).FEC_Enum;
		}

		protected override void ApplyModelFields(char pol)
		{
			Transponder_UFS922 transp = (Transponder_UFS922)m_Transponder;
			FEC_UFS922 fec = (FEC_UFS922)m_FECComboBox.SelectedItem;
			transp.NID = Int32.Parse(m_NIDTextBox.Text);
			transp.FEC = fec;
			// The DVB type follows the FEC, as when the file is read.
			transp.DVBType = DVBTypeOf(fec);
		}

		#endregion

		#region Private methods

		private static Transponder_UFS922.DVB_Type DVBTypeOf(FEC_UFS922 fec)
		{
			return FEC_UFS922.IsDVBS2(fec.FEC_Enum) ? Transponder_UFS922.DVB_Type.DVB_S2 : Transponder_UFS922.DVB_Type.DVB_S;
		}

		private void SelectFEC(FEC_UFS922.FECEnum fecEnum)
		{
			foreach (FEC_UFS922 fec in m_FECComboBox.Items)
			{
				if (fec.FEC_Enum == fecEnum)
				{
					m_FECComboBox.SelectedItem = fec;
				}
			}
		}

		#endregion
	}
}
