using System;
using System.Windows.Forms;
using SatChannelListEditor.Properties;

namespace SatChannelListEditor
{
	/// <summary>
	/// Dialog that adds a transponder to the channel list of a NeutrinoHD or edits one. On edit,
	/// the TV and radio channels on the transponder follow the choice made in
	/// TransponderEditConfirmation.
	/// </summary>
	public class TransponderEditor_NeutrinoHD : TransponderEditor
	{
		#region Private data

		private ComboBox m_FECComboBox;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for creating a transponder. The editing constructor chains to this one and
		/// then overrides the selections.
		/// </summary>
		public TransponderEditor_NeutrinoHD(Configuration config, ChannelList channelList, ListView transponderListView)
			: base(config, channelList, transponderListView, false)
		{
			foreach (Transponder_NeutrinoHD.FEC_NHD fec in Enum.GetValues(typeof(Transponder_NeutrinoHD.FEC_NHD)))
			{
				m_FECComboBox.Items.Add(new FEC_NeutrinoHD(fec));
			}
			SelectFEC(Transponder_NeutrinoHD.FEC_NHD.FEC_auto);
		}

		/// <summary>
		/// Constructor for editing an existing transponder; transponderItem is the row refreshed
		/// after a change.
		/// </summary>
		public TransponderEditor_NeutrinoHD(Configuration config, ChannelList channelList, Transponder_NeutrinoHD transp, ListViewItem transponderItem, ListView transponderListView, ListView tvListView, ListView radioListView)
			: this(config, channelList, transponderListView)
		{
			InitExistingTransponder(transp, transponderItem, tvListView, radioListView);
			SelectFEC(transp.FEC);
		}

		#endregion

		#region Protected methods

		protected override void AddModelRows()
		{
			this.m_FECComboBox = new ComboBox();
			AddRow(Resources.FEC, this.m_FECComboBox);
		}

		/// <summary>
		/// The list view shows the letter and the file stores the enum, so both are set.
		/// </summary>
		protected override Transponder CreateTransponder(int iSatelliteIndex, int iFrequency, int iSymbolRate, int iTID, int iONID, char pol)
		{
			return new Transponder_NeutrinoHD(iSatelliteIndex, iFrequency, iSymbolRate, iTID, iONID, pol,
				PolarizationOf(pol), ((FEC_NeutrinoHD)m_FECComboBox.SelectedItem).FEC_Enum);
		}

		protected override bool PolarizationChanged(char pol)
		{
			return base.PolarizationChanged(pol) || ((Transponder_NeutrinoHD)m_Transponder).Polarization != PolarizationOf(pol);
		}

		protected override bool ModelFieldsChanged()
		{
			return ((Transponder_NeutrinoHD)m_Transponder).FEC != ((FEC_NeutrinoHD)m_FECComboBox.SelectedItem).FEC_Enum;
		}

		/// <summary>
		/// The list view shows the letter and the file stores the enum, so the enum is set along
		/// with the letter.
		/// </summary>
		protected override void ApplyModelFields(char pol)
		{
			Transponder_NeutrinoHD transp = (Transponder_NeutrinoHD)m_Transponder;
			transp.Polarization = PolarizationOf(pol);
			transp.FEC = ((FEC_NeutrinoHD)m_FECComboBox.SelectedItem).FEC_Enum;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// 'H' and 'V' stand for Polarization_NHD.Horizontal and Vertical.
		/// </summary>
		private static Transponder_NeutrinoHD.Polarization_NHD PolarizationOf(char pol)
		{
			return (pol == 'H') ? Transponder_NeutrinoHD.Polarization_NHD.Horizontal : Transponder_NeutrinoHD.Polarization_NHD.Vertical;
		}

		private void SelectFEC(Transponder_NeutrinoHD.FEC_NHD fecEnum)
		{
			foreach (FEC_NeutrinoHD fec in m_FECComboBox.Items)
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
