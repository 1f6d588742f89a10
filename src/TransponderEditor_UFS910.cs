using System;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
	/// <summary>
	/// Dialog that adds a transponder to the channel list of a UFS910 or edits one. The values are
	/// kept within what the raw carrier record can hold. On edit, the TV and radio channels on the
	/// transponder follow the choice made in TransponderEditConfirmation.
	/// </summary>
	public class TransponderEditor_UFS910 : TransponderEditor
	{
		#region Private data

		private ComboBox m_DVBTypeComboBox;
		private ComboBox m_FECComboBox;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for creating a transponder. The editing constructor chains to this one and
		/// then overrides the selections.
		/// </summary>
		public TransponderEditor_UFS910(Configuration config, ChannelList channelList, ListView transponderListView)
			: base(config, channelList, transponderListView, false)
		{
			m_DVBTypeComboBox.Items.Add(Transponder_UFS910.DVB_Type.DVB_S);
			m_DVBTypeComboBox.Items.Add(Transponder_UFS910.DVB_Type.DVB_S2);
			m_DVBTypeComboBox.SelectedIndex = 0;

			foreach (FEC_UFS910.FECEnum fec in Enum.GetValues(typeof(FEC_UFS910.FECEnum)))
			{
				m_FECComboBox.Items.Add(new FEC_UFS910(fec));
			}
			SelectFEC(FEC_UFS910.FECEnum.FEC_UNDEFINED);
		}

		/// <summary>
		/// Constructor for editing an existing transponder; transponderItem is the row refreshed
		/// after a change.
		/// </summary>
		public TransponderEditor_UFS910(Configuration config, ChannelList channelList, Transponder_UFS910 transp, ListViewItem transponderItem, ListView transponderListView, ListView tvListView, ListView radioListView)
			: this(config, channelList, transponderListView)
		{
			InitExistingTransponder(transp, transponderItem, tvListView, radioListView);
			m_DVBTypeComboBox.SelectedItem = transp.DVBType;
			SelectFEC(transp.FEC.FEC_Enum);
		}

		#endregion

		#region Protected methods

		protected override void AddModelRows()
		{
			this.m_DVBTypeComboBox = new ComboBox();
			this.m_FECComboBox = new ComboBox();
			AddRow(Resources.DVBType, this.m_DVBTypeComboBox);
			AddRow(Resources.FEC, this.m_FECComboBox);
		}

		/// <summary>
		/// The raw carrier record stores frequency, symbol rate, TID and ONID in two bytes each; the
		/// raw writer throws on any value outside 0 to 65535.
		/// </summary>
		protected override bool IsValueAllowed(int iValue)
		{
			return iValue >= 0 && iValue <= 65535;
		}

		protected override Transponder CreateTransponder(int iSatelliteIndex, int iFrequency, int iSymbolRate, int iTID, int iONID, char pol)
		{
			return new Transponder_UFS910(iSatelliteIndex, iFrequency, iSymbolRate, iTID, iONID, pol,
				(FEC_UFS910)m_FECComboBox.SelectedItem, (Transponder_UFS910.DVB_Type)m_DVBTypeComboBox.SelectedItem);
		}

		protected override bool ModelFieldsChanged()
		{
			Transponder_UFS910 transp = (Transponder_UFS910)m_Transponder;
			return transp.FEC.FEC_Enum != ((FEC_UFS910)m_FECComboBox.SelectedItem).FEC_Enum ||
				transp.DVBType != (Transponder_UFS910.DVB_Type)m_DVBTypeComboBox.SelectedItem;
		}

		protected override void ApplyModelFields(char pol)
		{
			Transponder_UFS910 transp = (Transponder_UFS910)m_Transponder;
			transp.FEC = (FEC_UFS910)m_FECComboBox.SelectedItem;
			transp.DVBType = (Transponder_UFS910.DVB_Type)m_DVBTypeComboBox.SelectedItem;
		}

		#endregion

		#region Private methods

		private void SelectFEC(FEC_UFS910.FECEnum fecEnum)
		{
			foreach (FEC_UFS910 fec in m_FECComboBox.Items)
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
