/*
 * Shows a modal settings form that copies values out of a shared Configuration into tabbed
 * controls, lets the user edit them, and writes them back only when OK is pressed. The constructor
 * builds the controls, fills them in InitControls, replaces captions with resource texts, then
 * wires the OK, Cancel and receiver-combo handlers, in that order. Picking a receiver leaves only
 * that receiver's tab beside General and Print. SaveSettings is the single path from controls back
 * to settings. It runs on the live configuration at OK, and on a fresh temporary one whenever a
 * receiver profile is saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SatChannelListEditor.Properties;
using System.Drawing.Text;
using System.Text;

namespace SatChannelListEditor
{
    /// <summary>
    /// Form whose controls mirror the settings of one Configuration. After closing, the caller
    /// reads NewReceiver to learn which receiver was picked. Every other edit lands directly in the
    /// Configuration passed to the constructor, and only if OK was pressed.
    /// </summary>
    public class SettingsDialog : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox m_ColumnSortingGoupBox;
        private CheckBox m_CaseSensitiveColumnSortCheckBox;
        private Button m_OKButton;
        private Button m_CancelButton;
        private GroupBox m_ReceiverGroupBox;
        private ComboBox m_ReceiverComboBox;
        private GroupBox m_UFS910RAW_FtpGroupBox;
        private TextBox m_UFS910RAW_PasswordTextBox;
        private TextBox m_UFS910RAW_UsernameTextBox;
        private Label m_UFS910RAW_PasswordLabel;
        private Label m_UFS910RAW_UsernameLabel;
        private Label m_UFS910RAW_HostnameLabel;
        private TextBox m_UFS910RAW_HostnameTextBox;
        private TextBox m_UFS910RAW_RemoteFolderTextBox;
        private Button m_UFS910RAW_TestConnectionButton;
        private Label m_UFS910RAW_RemoteFolderLabel;
        private FolderBrowserDialog m_FolderBrowserDialog;
        /// <summary>
        /// Holds General and Print permanently, plus at most one receiver page that
        /// m_ReceiverComboBox_SelectedIndexChanged removes and re-adds. Detached pages keep their
        /// controls and values, so SaveSettings still reads every receiver's boxes whichever page
        /// is showing.
        /// </summary>
        private TabControl m_TabControl;
        private TabPage m_TabPageGeneral;
        private TabPage m_TabPageUFS910RAW;
        private TabPage m_TabPagePrint;
        private Label m_PrintFontSizeLabel;
        /// <summary>
        /// Value must lie between Minimum and Maximum. The designer sets neither, so the
        /// NumericUpDown defaults of 0 to 100 apply, and InitControls throws if the configured font
        /// size lies outside them.
        /// </summary>
        private NumericUpDown m_PrintFontSizeNumericUpDown;
        /// <summary>
        /// Same range rule as the font size: the configured column count must lie between 0 and 100
        /// when InitControls assigns it.
        /// </summary>
        private NumericUpDown m_PrintColumnsNumericUpDown;
        private Label m_PrintColumnsLabel;
        private GroupBox m_PrintGroupBox;
        /// <summary>
        /// DropDownList combo filled with installed font family names. It has no selection when the
        /// configured font is not among them.
        /// </summary>
        private ComboBox m_PrintFontComboBox;
        private Label m_PrintFontLabel;
        private TabPage m_TabPageUFS910XML;
        private Button m_UFS910XML_TestConnection_Button;
        /// <summary>
        /// Disabled in the designer, so the configured port is shown but cannot be edited.
        /// </summary>
        private TextBox m_UFS910XML_Port_TextBox;
        private TextBox m_UFS910XML_IP_TextBox;
        private GroupBox m_UFS910XML_ConnectionSettings_GroupBox1;
        private Label m_UFS910XML_Port_Label;
        private Label m_UFS910XML_IP_Label;
        private TabPage m_TabPageEnigma2;
        private GroupBox m_Enigma2_FtpGroupBox;
        private Label m_Enigma2_RemoteFolderLabel;
        private Button m_Enigma2_TestConnectionButton;
        private TextBox m_Enigma2_RemoteFolderTextBox;
        private Label m_Enigma2_HostnameLabel;
        private TextBox m_Enigma2_HostnameTextBox;
        private TextBox m_Enigma2_PasswordTextBox;
        private TextBox m_Enigma2_UsernameTextBox;
        private Label m_Enigma2_PasswordLabel;
        private Label m_Enigma2_UsernameLabel;
        private TextBox m_Enigma2_RemoteFolderSatXMLTextBox;
        private Label m_Enigma2_RemoteFolderSatXMLLabel;
        private TabPage m_TabPageUFS922;
        private GroupBox m_UFS922_FtpGroupBox;
        private Label m_UFS922_RemoteFolderLabel;
        private Button m_UFS922_TestConnectionButton;
        private TextBox m_UFS922_RemoteFolderTextBox;
        private Label m_UFS922_HostnameLabel;
        private TextBox m_UFS922_HostnameTextBox;
        private TextBox m_UFS922_PasswordTextBox;
        private TextBox m_UFS922_UsernameTextBox;
        private Label m_UFS922_PasswordLabel;
        private Label m_UFS922_UsernameLabel;
        private GroupBox m_Enigma2_TelnetGroupBox;
        private TextBox m_Enigma2_TelnetPasswordTextBox;
        private TextBox m_Enigma2_TelnetUsernameTextBox;
        private Label m_Enigma2_TelnetPasswordLabel;
        private Label m_Enigma2_TelnetUsernameLabel;
        private CheckBox m_Enigma2_RebootViaTelnetCheckBox;
        /// <summary>
        /// Holds radio service type numbers as comma-separated text. InitControls writes them
        /// joined with ", " and SaveSettings splits them on commas, so the format round-trips.
        /// </summary>
        private TextBox m_Enigma2_RadioServiceTypesTextBox;
        /// <summary>
        /// TV counterpart of the radio box. It uses the same ", " joined format and the same
        /// parsing rules.
        /// </summary>
        private TextBox m_Enigma2_TVServiceTypesTextBox;
        private Label m_Enigma2_RadioServiceTypesLabel;
        private Label m_Enigma2_TVServiceTypesLabel;
        private GroupBox m_Enigma2_ServiceTypesGroupBox;
        private Button m_Enigma2_ServiceTypesHelpButton;
        private Button m_Enigma2_ServiceTypesDefaultButton;
        /// <summary>
        /// Holds the FTP, telnet and service-type groups. The panel is 550 high inside a 369-high
        /// tab page with AutoScroll on, so the page scrolls to reach the lower groups.
        /// </summary>
        private Panel m_PanelEnigma2;
        private CheckBox m_Enigma2_UploadSatellitesXmlCheckBox;
        private TabPage m_TabPageTitan;
        private GroupBox m_Titan_TelnetGroupBox;
        private CheckBox m_Titan_RebootViaTelnetCheckBox;
        private TextBox m_Titan_TelnetPasswordTextBox;
        private TextBox m_Titan_TelnetUsernameTextBox;
        private Label m_Titan_TelnetPasswordLabel;
        private Label m_Titan_TelnetUsernameLabel;
        private GroupBox m_Titan_FtpGroupBox;
        private Label m_Titan_RemoteFolderLabel;
        private Button m_Titan_TestConnectionButton;
        private TextBox m_Titan_RemoteFolderTextBox;
        private Label m_Titan_HostnameLabel;
        private TextBox m_Titan_HostnameTextBox;
        private TextBox m_Titan_PasswordTextBox;
        private TextBox m_Titan_UsernameTextBox;
        private Label m_Titan_PasswordLabel;
        private Label m_Titan_UsernameLabel;
        private TabPage m_TabPageNeutrinoHD;
        /// <summary>
        /// Same scrolling arrangement as the Enigma2 panel, 550 high inside the AutoScroll
        /// NeutrinoHD page.
        /// </summary>
        private Panel m_PanelNeutrinoHD;
        private GroupBox m_NeutrinoHD_FtpGroupBox;
        private CheckBox m_NeutrinoHD_UploadSatellitesXmlCheckBox;
        private TextBox m_NeutrinoHD_RemoteFolderSatXMLTextBox;
        private Label m_NeutrinoHD_RemoteFolderSatXMLLabel;
        private Label m_NeutrinoHD_RemoteFolderLabel;
        private Button m_NeutrinoHD_TestConnectionButton;
        private TextBox m_NeutrinoHD_RemoteFolderTextBox;
        private Label m_NeutrinoHD_HostnameLabel;
        private TextBox m_NeutrinoHD_HostnameTextBox;
        private TextBox m_NeutrinoHD_PasswordTextBox;
        private TextBox m_NeutrinoHD_UsernameTextBox;
        private Label m_NeutrinoHD_PasswordLabel;
        private Label m_NeutrinoHD_UsernameLabel;
        private GroupBox m_NeutrinoHD_ServiceTypesGroupBox;
        private Button m_NeutrinoHD_ServiceTypesHelpButton;
        private Button m_NeutrinoHD_ServiceTypesDefaultButton;
        private Label m_NeutrinoHD_RadioServiceTypesLabel;
        private TextBox m_NeutrinoHD_TVServiceTypesTextBox;
        private TextBox m_NeutrinoHD_RadioServiceTypesTextBox;
        private Label m_NeutrinoHD_TVServiceTypesLabel;
        private GroupBox m_NeutrinoHD_TelnetGroupBox;
        private CheckBox m_NeutrinoHD_RebootViaTelnetCheckBox;
        private TextBox m_NeutrinoHD_TelnetPasswordTextBox;
        private TextBox m_NeutrinoHD_TelnetUsernameTextBox;
        private Label m_NeutrinoHD_TelnetPasswordLabel;
        private Label m_NeutrinoHD_TelnetUsernameLabel;
        private GroupBox m_ReceiverProfilesGroupBox;
        private Label m_ProfileNameLabel;
        /// <summary>
        /// Its CheckedChanged handler is wired in InitializeComponent, so it also fires when
        /// InitControls changes Checked.
        /// </summary>
        private CheckBox m_UseReceiverProfilesCheckBox;
        /// <summary>
        /// Editable combo whose Items are the working list of ReceiverProfile objects and whose
        /// Text is the profile name typed or picked. Saving and deleting change only this list
        /// until OK copies it into the configuration.
        /// </summary>
        private ComboBox m_ReceiverProfileComboBox;
        private Button m_DeleteProfileButton;
        private Button m_SaveProfileButton;
        private TextBox m_UFS922_PortTextBox;
        private Label m_UFS922_PortLabel;
        private TextBox m_Enigma2_FtpPortTextBox;
        private Label m_Enigma2_FtpPortLabel;
        private Label m_Enigma2_TelnetPortLabel;
        private TextBox m_Enigma2_TelnetPortTextBox;
        private Label m_Titan_TelnetPortLabel;
        private TextBox m_Titan_TelnetPortTextBox;
        private Label m_Titan_FtpPortLabel;
        private TextBox m_Titan_FtpPortTextBox;
        private Label m_NeutrinoHD_FtpPortLabel;
        private TextBox m_NeutrinoHD_FtpPortTextBox;
        private Label m_NeutrinoHD_TelnetPortLabel;
        private TextBox m_NeutrinoHD_TelnetPortTextBox;
        /// <summary>
        /// 460 high inside the 369-high AutoScroll Titan page, so the picon group further down is
        /// reached by scrolling.
        /// </summary>
        private Panel m_PanelTitan;
        private GroupBox m_Titan_PiconGroupBox;
        private CheckBox m_Titan_PiconUploadDownloadCheckBox;
        private TextBox m_Titan_PiconRemoteFolderTextBox;
        private Label m_Titan_PiconRemoteFolderLabel;

        /// <summary>
        /// The live configuration. InitControls reads from it and SaveSettings writes to it on OK,
        /// so Cancel leaves it as it was.
        /// </summary>
        private Configuration m_Configuration;
        /// <summary>
        /// Starts as the current receiver, so a cancelled dialog reports the receiver it began
        /// with. OK replaces it with the receiver whose display string matches the combo selection.
        /// </summary>
        private Receiver m_NewReceiver;

        /// <summary>
        /// Order matters here. The controls must exist before InitControls fills them, and resource
        /// captions overwrite designer captions afterwards. InitEvents runs last, so selecting the
        /// current receiver during filling does not trigger the receiver handler.
        /// </summary>
        public SettingsDialog(Configuration config)
        {
            m_Configuration = config;
            m_NewReceiver = m_Configuration.CurrentReceiver;

            InitializeComponent();

            InitControls();

            InitLanguageTexts();

            // Wiring the receiver handler only now keeps InitControls' SelectedItem assignment
            // silent. InitControls calls the handler once by hand instead.
            InitEvents();
        }

        /// <summary>
        /// Copies settings from the configuration into the controls. The receiver and font combos
        /// are matched by string and the profile combo by ProfileName. Integer service type lists
        /// are joined into text, and ports and addresses are shown through ToString.
        /// </summary>
        private void InitControls()
        {
            //Receiver selection
            foreach (Receiver receiver in m_Configuration.ReceiversSupported)
                m_ReceiverComboBox.Items.Add(m_Configuration.GetReceiverString(receiver));

            //select current receiver
            foreach (var item in m_ReceiverComboBox.Items)
            {
                // The combo holds display strings rather than Receiver values, so the current
                // receiver is found by comparing strings. The first equal item is selected, and
                // with no match nothing is selected.
                if (item.ToString() == m_Configuration.GetReceiverString(m_Configuration.CurrentReceiver))
                {
                    m_ReceiverComboBox.SelectedItem = item;
                    break;
                }
            }

            // Called by hand because the event is not wired yet. It removes the receiver pages and
            // adds the one for the selected receiver.
            m_ReceiverComboBox_SelectedIndexChanged(m_ReceiverComboBox, EventArgs.Empty);

            //Column sorting settings
            m_CaseSensitiveColumnSortCheckBox.Checked = m_Configuration.CaseSensitiveColumnSort;

            //Printing settings
            m_PrintFontSizeNumericUpDown.Value = (decimal)m_Configuration.PrintFontSize;
            m_PrintColumnsNumericUpDown.Value = (decimal)m_Configuration.PrintColumns;

            // InstalledFontCollection lists the font families installed on this machine. If the
            // configured print font is not installed, the loop below finds no match, and
            // SaveSettings later keeps the old PrintFont because the index stays -1.
            InstalledFontCollection installedFonts = new InstalledFontCollection(); ;
            //Add all system fonts
            foreach (FontFamily font in installedFonts.Families)
            {
                m_PrintFontComboBox.Items.Add(font.Name);
            }

            //Select current print font
            for (int i = 0; i < m_PrintFontComboBox.Items.Count; i++)
            {
                // Items are the font name strings added above, so the as-cast yields the name. The
                // comparison is exact and case-sensitive.
                string fontName = m_PrintFontComboBox.Items[i] as string;
                if (fontName == m_Configuration.PrintFont)
                {
                    m_PrintFontComboBox.SelectedIndex = i;
                    break;
                }
            }

            //Add receiver profiles to profile combobox
            foreach (ReceiverProfile profile in m_Configuration.ReceiverProfiles)
            {
                // The combo keeps the configuration's own ReceiverProfile objects and shows each
                // through its ToString.
                m_ReceiverProfileComboBox.Items.Add(profile);
            }

            //select current receiver profile
            if (m_Configuration.UseReceiverProfiles && m_Configuration.CurrentReceiverProfile != null)
            {
                // A profile is preselected only when profiles are in use and a current one exists.
                // Matching is by ProfileName, so an item with the same name is chosen even if it
                // is a different object.
                foreach (ReceiverProfile profile in m_ReceiverProfileComboBox.Items)
                {
                    if (profile.ProfileName == m_Configuration.CurrentReceiverProfile.ProfileName)
                    {
                        m_ReceiverProfileComboBox.SelectedItem = profile;
                        break;
                    }
                }
            }

            // Enabled states are set here as well because CheckedChanged fires only on a change.
            // With profiles off, Checked is already false from the designer, so the handler never
            // runs.
            if (m_Configuration.UseReceiverProfiles)
            {
                m_UseReceiverProfilesCheckBox.Checked = true;
                m_ReceiverProfileComboBox.Enabled = true;
                m_SaveProfileButton.Enabled = true;
                m_DeleteProfileButton.Enabled = true;
            }
            else
            {
                m_UseReceiverProfilesCheckBox.Checked = false;
                m_ReceiverProfileComboBox.Enabled = false;
                m_SaveProfileButton.Enabled = false;
                m_DeleteProfileButton.Enabled = false;
            }

            //UFS910RAW FTP settings
            m_UFS910RAW_HostnameTextBox.Text = m_Configuration.UFS910RAW_FtpHostname;
            // These FTP boxes overwrite the designer's default texts with the configured values.
            m_UFS910RAW_UsernameTextBox.Text = m_Configuration.UFS910RAW_FtpUsername;
            m_UFS910RAW_PasswordTextBox.Text = m_Configuration.UFS910RAW_FtpPassword;
            m_UFS910RAW_RemoteFolderTextBox.Text = m_Configuration.UFS910RAW_FtpRemoteFolder;

            //UFS910XML connection settings
            m_UFS910XML_IP_TextBox.Text = m_Configuration.UFS910XML_IPAddress.ToString();
            m_UFS910XML_Port_TextBox.Text = m_Configuration.UFS910XML_Port.ToString();

            //Enigma2 FTP settings
            m_Enigma2_HostnameTextBox.Text = m_Configuration.Enigma2_FtpHostname;
            // Port numbers are turned into text here. SaveSettings parses them back and ignores
            // text that is not an integer.
            m_Enigma2_FtpPortTextBox.Text = m_Configuration.Enigma2_FtpPort.ToString();
            m_Enigma2_UsernameTextBox.Text = m_Configuration.Enigma2_FtpUsername;
            m_Enigma2_PasswordTextBox.Text = m_Configuration.Enigma2_FtpPassword;
            m_Enigma2_RemoteFolderTextBox.Text = m_Configuration.Enigma2_FtpRemoteFolder;
            m_Enigma2_RemoteFolderSatXMLTextBox.Text = m_Configuration.Enigma2_FtpRemoteFolderSatXML;

            //Enigma2 Telnet settings
            m_Enigma2_TelnetUsernameTextBox.Text = m_Configuration.Enigma2_TelnetUsername;
            m_Enigma2_TelnetPasswordTextBox.Text = m_Configuration.Enigma2_TelnetPassword;
            m_Enigma2_TelnetPortTextBox.Text = m_Configuration.Enigma2_TelnetPort.ToString();
            m_Enigma2_RebootViaTelnetCheckBox.Checked = m_Configuration.Enigma2_RebootViaTelnet;

            // Enigma 2 SetellitesXmlCheckBox
            m_Enigma2_UploadSatellitesXmlCheckBox.Checked = m_Configuration.Enigma2_UploadSatellitesXml;

            //Enigma2 ServiceTypes
            foreach (int item in m_Configuration.Enigma2_TVServiceTypes)
            {
                // Builds the text by putting ", " before every value except the first, so TV types
                // 1, 17 and 25 read "1, 17, 25". The empty test works because the designer gives
                // this box no text.
                if (m_Enigma2_TVServiceTypesTextBox.Text == string.Empty)
                {
                    m_Enigma2_TVServiceTypesTextBox.Text = item.ToString();
                }
                else
                {
                    m_Enigma2_TVServiceTypesTextBox.Text = m_Enigma2_TVServiceTypesTextBox.Text + ", " + item.ToString();
                }
            }

            // Radio types are joined the same way into their own box.
            foreach (int item in m_Configuration.Enigma2_RadioServiceTypes)
            {
                if (m_Enigma2_RadioServiceTypesTextBox.Text == string.Empty)
                {
                    m_Enigma2_RadioServiceTypesTextBox.Text = item.ToString();
                }
                else
                {
                    m_Enigma2_RadioServiceTypesTextBox.Text = m_Enigma2_RadioServiceTypesTextBox.Text + ", " + item.ToString();
                }
            }

            /// ufs922 settings
            m_UFS922_HostnameTextBox.Text = m_Configuration.UFS922_FtpHostname;
            m_UFS922_PortTextBox.Text = m_Configuration.UFS922_FtpPort.ToString();
            m_UFS922_UsernameTextBox.Text = m_Configuration.UFS922_FtpUsername;
            m_UFS922_PasswordTextBox.Text = m_Configuration.UFS922_FtpPassword;
            m_UFS922_RemoteFolderTextBox.Text = m_Configuration.UFS922_FtpRemoteFolder;

            /// Titan 
            m_Titan_HostnameTextBox.Text = m_Configuration.Titan_FtpHostname;
            // The Titan FTP and telnet ports are shown as text, like the Enigma2 ones.
            m_Titan_FtpPortTextBox.Text = m_Configuration.Titan_FtpPort.ToString();
            m_Titan_UsernameTextBox.Text = m_Configuration.Titan_FtpUsername;
            m_Titan_PasswordTextBox.Text = m_Configuration.Titan_FtpPassword;
            m_Titan_RemoteFolderTextBox.Text = m_Configuration.Titan_FtpRemoteFolder;

            m_Titan_TelnetUsernameTextBox.Text = m_Configuration.Titan_TelnetUsername;
            m_Titan_TelnetPasswordTextBox.Text = m_Configuration.Titan_TelnetPassword;
            m_Titan_TelnetPortTextBox.Text = m_Configuration.Titan_TelnetPort.ToString();
            m_Titan_RebootViaTelnetCheckBox.Checked = m_Configuration.Titan_RebootViaTelnet;

            // The picon folder and the upload/download flag come from the configuration.
            // SaveSettings copies them back as they stand.
            m_Titan_PiconRemoteFolderTextBox.Text = m_Configuration.Titan_PiconRemoteFolder;
            m_Titan_PiconUploadDownloadCheckBox.Checked = m_Configuration.Titan_PiconUploadDownload;

            /// NeutrinoHD settings
            m_NeutrinoHD_HostnameTextBox.Text = m_Configuration.NeutrinoHD_FtpHostname;
            // NeutrinoHD has two folder boxes: one for the services and bouquets files and one for
            // satellites.xml.
            m_NeutrinoHD_FtpPortTextBox.Text = m_Configuration.NeutrinoHD_FtpPort.ToString();
            m_NeutrinoHD_UsernameTextBox.Text = m_Configuration.NeutrinoHD_FtpUsername;
            m_NeutrinoHD_PasswordTextBox.Text = m_Configuration.NeutrinoHD_FtpPassword;
            m_NeutrinoHD_RemoteFolderTextBox.Text = m_Configuration.NeutrinoHD_FtpRemoteFolder;
            m_NeutrinoHD_RemoteFolderSatXMLTextBox.Text = m_Configuration.NeutrinoHD_FtpRemoteFolderSatXML;

            //NeutrinoHD Telnet settings
            m_NeutrinoHD_TelnetUsernameTextBox.Text = m_Configuration.NeutrinoHD_TelnetUsername;
            m_NeutrinoHD_TelnetPasswordTextBox.Text = m_Configuration.NeutrinoHD_TelnetPassword;
            m_NeutrinoHD_TelnetPortTextBox.Text = m_Configuration.NeutrinoHD_TelnetPort.ToString();
            m_NeutrinoHD_RebootViaTelnetCheckBox.Checked = m_Configuration.NeutrinoHD_RebootViaTelnet;

            // NeutrinoHD SetellitesXmlCheckBox
            m_NeutrinoHD_UploadSatellitesXmlCheckBox.Checked = m_Configuration.NeutrinoHD_UploadSatellitesXml;

            //NeutrinoHD ServiceTypes
            foreach (int item in m_Configuration.NeutrinoHD_TVServiceTypes)
            {
                // NeutrinoHD service types are joined exactly like the Enigma2 ones, from the
                // NeutrinoHD lists into the NeutrinoHD boxes.
                if (m_NeutrinoHD_TVServiceTypesTextBox.Text == string.Empty)
                {
                    m_NeutrinoHD_TVServiceTypesTextBox.Text = item.ToString();
                }
                else
                {
                    m_NeutrinoHD_TVServiceTypesTextBox.Text = m_NeutrinoHD_TVServiceTypesTextBox.Text + ", " + item.ToString();
                }
            }

            foreach (int item in m_Configuration.NeutrinoHD_RadioServiceTypes)
            {
                if (m_NeutrinoHD_RadioServiceTypesTextBox.Text == string.Empty)
                {
                    m_NeutrinoHD_RadioServiceTypesTextBox.Text = item.ToString();
                }
                else
                {
                    m_NeutrinoHD_RadioServiceTypesTextBox.Text = m_NeutrinoHD_RadioServiceTypesTextBox.Text + ", " + item.ToString();
                }
            }
        }

        /// <summary>
        /// Replaces designer captions with localized resource strings. Captions not set here, such
        /// as the port labels, the service type captions and the Enigma2, Titan and NeutrinoHD tab
        /// titles, keep their designer text. Shared resources such as HostnameLabelText label
        /// several tabs at once.
        /// </summary>
        private void InitLanguageTexts()
        {
            //tabpages
            this.Text = Resources.SettingsDialogTitle;
            m_TabPageGeneral.Text = Resources.SettingsDialogTabPageGeneralText;
            m_TabPagePrint.Text = Resources.SettingsDialogTabPagePrintText;
            m_TabPageUFS910RAW.Text = Resources.ReceiverType_UFS910_RAW;
            m_TabPageUFS910XML.Text = Resources.ReceiverType_UFS910_XML;
            // This tab title is a fixed literal rather than a resource, so it reads the same in
            // every language.
            m_TabPageUFS922.Text = "UFS-9xx";

            //General tab
            m_ReceiverGroupBox.Text = Resources.ReceiverGroupBoxText;
            m_ColumnSortingGoupBox.Text = Resources.ColumnSortingGoupBoxText;
            m_CaseSensitiveColumnSortCheckBox.Text = Resources.CaseSensitiveColumnSortCheckBoxText;
            m_ReceiverProfilesGroupBox.Text = Resources.ReceiverProfilesGroupBoxText;
            m_UseReceiverProfilesCheckBox.Text = Resources.UseReceiverProfilesCheckBox;
            m_ProfileNameLabel.Text = Resources.ProfileNameLabelText;
            m_SaveProfileButton.Text = Resources.SaveProfileButtonText;
            m_DeleteProfileButton.Text = Resources.DeleteProfileButtonText;

            //Print tab
            m_PrintGroupBox.Text = Resources.PrintSettingsGroupBoxText;
            m_PrintFontSizeLabel.Text = Resources.PrintFontSizeLabelText;
            m_PrintFontLabel.Text = Resources.PrintFontLabelText;
            m_PrintColumnsLabel.Text = Resources.PrintColumnsLabelText;

            //UFS910RAW tab
            m_UFS910RAW_FtpGroupBox.Text = Resources.FtpSettingsGroupBoxText;
            m_UFS910RAW_UsernameLabel.Text = Resources.UsernameLabelText;
            m_UFS910RAW_PasswordLabel.Text = Resources.PasswordLabelText;
            m_UFS910RAW_HostnameLabel.Text = Resources.HostnameLabelText;
            m_UFS910RAW_RemoteFolderLabel.Text = Resources.RemoteFolderLabelText;
            m_UFS910RAW_TestConnectionButton.Text = Resources.TestConnectionButtonText;

            //UFS910XML tab
            m_UFS910XML_ConnectionSettings_GroupBox1.Text = Resources.ConnectionSettings;
            // The address label reuses the hostname caption.
            m_UFS910XML_IP_Label.Text = Resources.HostnameLabelText;
            m_UFS910XML_Port_Label.Text = Resources.Port;
            m_UFS910XML_TestConnection_Button.Text = Resources.TestConnectionButtonText;

            //Enigma2 tab
            m_Enigma2_FtpGroupBox.Text = Resources.FtpSettingsGroupBoxText;
            m_Enigma2_UsernameLabel.Text = Resources.UsernameLabelText;
            m_Enigma2_PasswordLabel.Text = Resources.PasswordLabelText;
            m_Enigma2_HostnameLabel.Text = Resources.HostnameLabelText;
            // A literal suffix naming the files for that folder is appended to the shared caption,
            // so the two folder labels on the tab can be told apart.
            m_Enigma2_RemoteFolderLabel.Text = Resources.RemoteFolderLabelText + " (bouquets/lamedb)";
            m_Enigma2_RemoteFolderSatXMLLabel.Text = Resources.RemoteFolderLabelText + " (satellites.xml)";
            m_Enigma2_UploadSatellitesXmlCheckBox.Text = Resources.Enigma2_UploadSatellitesXML;
            m_Enigma2_TestConnectionButton.Text = Resources.TestConnectionButtonText;

            m_Enigma2_TelnetGroupBox.Text = Resources.TelnetSettingsGroupBoxText;
            m_Enigma2_TelnetUsernameLabel.Text = Resources.UsernameLabelText;
            m_Enigma2_TelnetPasswordLabel.Text = Resources.PasswordLabelText;
            m_Enigma2_RebootViaTelnetCheckBox.Text = Resources.Enigma2_RebootViaTelnet;

            m_Enigma2_ServiceTypesDefaultButton.Text = Resources.SetDefaults;
            m_Enigma2_ServiceTypesHelpButton.Text = Resources.Help;

            /// ufs922
            m_UFS922_FtpGroupBox.Text = Resources.FtpSettingsGroupBoxText;
            m_UFS922_UsernameLabel.Text = Resources.UsernameLabelText;
            m_UFS922_PasswordLabel.Text = Resources.PasswordLabelText;
            m_UFS922_HostnameLabel.Text = Resources.HostnameLabelText;
            m_UFS922_RemoteFolderLabel.Text = Resources.RemoteFolderLabelText;
            m_UFS922_TestConnectionButton.Text = Resources.TestConnectionButtonText;

            /// Titan
            m_Titan_FtpGroupBox.Text = Resources.FtpSettingsGroupBoxText;
            m_Titan_UsernameLabel.Text = Resources.UsernameLabelText;
            m_Titan_PasswordLabel.Text = Resources.PasswordLabelText;
            m_Titan_HostnameLabel.Text = Resources.HostnameLabelText;
            m_Titan_RemoteFolderLabel.Text = Resources.RemoteFolderLabelText;
            m_Titan_TestConnectionButton.Text = Resources.TestConnectionButtonText;

            m_Titan_TelnetGroupBox.Text = Resources.TelnetSettingsGroupBoxText;
            m_Titan_TelnetUsernameLabel.Text = Resources.UsernameLabelText;
            m_Titan_TelnetPasswordLabel.Text = Resources.PasswordLabelText;
            m_Titan_RebootViaTelnetCheckBox.Text = Resources.Titan_RebootViaTelnet;

            m_Titan_PiconRemoteFolderLabel.Text = Resources.RemoteFolderLabelText;

            //NeutrinoHD tab

            m_NeutrinoHD_FtpGroupBox.Text = Resources.FtpSettingsGroupBoxText;
            m_NeutrinoHD_UsernameLabel.Text = Resources.UsernameLabelText;
            m_NeutrinoHD_PasswordLabel.Text = Resources.PasswordLabelText;
            m_NeutrinoHD_HostnameLabel.Text = Resources.HostnameLabelText;
            m_NeutrinoHD_RemoteFolderLabel.Text = Resources.RemoteFolderLabelText + " (services.xml/ubouquets.xml)";
            m_NeutrinoHD_RemoteFolderSatXMLLabel.Text = Resources.RemoteFolderLabelText + " (satellites.xml)";
            // NeutrinoHD reuses the Enigma2 satellites caption. The designer keeps this checkbox
            // hidden.
            m_NeutrinoHD_UploadSatellitesXmlCheckBox.Text = Resources.Enigma2_UploadSatellitesXML;
            m_NeutrinoHD_TestConnectionButton.Text = Resources.TestConnectionButtonText;

            m_NeutrinoHD_TelnetGroupBox.Text = Resources.TelnetSettingsGroupBoxText;
            m_NeutrinoHD_TelnetUsernameLabel.Text = Resources.UsernameLabelText;
            m_NeutrinoHD_TelnetPasswordLabel.Text = Resources.PasswordLabelText;
            m_NeutrinoHD_RebootViaTelnetCheckBox.Text = Resources.NeutrinoHD_RebootViaTelnet;

            m_NeutrinoHD_ServiceTypesDefaultButton.Text = Resources.SetDefaults;
            m_NeutrinoHD_ServiceTypesHelpButton.Text = Resources.Help;

            //Buttons
            m_OKButton.Text = Resources.OK;
            m_CancelButton.Text = Resources.Cancel;
        }

        /// <summary>
        /// Only the OK, Cancel and receiver combo handlers are wired here. The test, profile,
        /// default and help buttons and the profile checkbox are wired in InitializeComponent.
        /// </summary>
        private void InitEvents()
        {
            m_OKButton.Click += new EventHandler(m_OKButton_Click);
            m_CancelButton.Click += new EventHandler(m_CancelButton_Click);
            m_ReceiverComboBox.SelectedIndexChanged += new EventHandler(m_ReceiverComboBox_SelectedIndexChanged);
        }

        /// <summary>
        /// Copies control values into the given configuration. It is called with the live
        /// configuration on OK, and with a fresh temporary one when a profile is saved. Text fields
        /// are copied as typed, numbers only when they parse, and service type lists are rebuilt
        /// from scratch.
        /// </summary>
        private void SaveSettings(Configuration config) 
        {
            //column sorting
            config.CaseSensitiveColumnSort = m_CaseSensitiveColumnSortCheckBox.Checked;

            //printing
            config.PrintFontSize = Convert.ToInt32(m_PrintFontSizeNumericUpDown.Value);
            // Convert.ToInt32 turns the decimal Value into the integer setting.
            config.PrintColumns = Convert.ToInt32(m_PrintColumnsNumericUpDown.Value);
            // With the configured font not installed, SelectedIndex is -1, and PrintFont is left
            // as it was.
            if (m_PrintFontComboBox.SelectedIndex >= 0)
                config.PrintFont = m_PrintFontComboBox.Items[m_PrintFontComboBox.SelectedIndex] as string;

            //receiver profiles
            config.UseReceiverProfiles = m_UseReceiverProfilesCheckBox.Checked;
            // The configuration's profile list is replaced by the combo's items. Profiles saved or
            // deleted in the dialog therefore take effect here, and only here.
            config.ReceiverProfiles.Clear();
            foreach (ReceiverProfile profile in m_ReceiverProfileComboBox.Items)
            {
                config.ReceiverProfiles.Add(profile);
            }

            //UFS910RAW ftp settings
            config.UFS910RAW_FtpHostname = m_UFS910RAW_HostnameTextBox.Text;
            config.UFS910RAW_FtpUsername = m_UFS910RAW_UsernameTextBox.Text;
            config.UFS910RAW_FtpPassword = m_UFS910RAW_PasswordTextBox.Text;

            //UFS910XML connection settings
            try
            {
                // Parse throws on text that is not an address, such as "abc". The empty catch then
                // leaves the previous address in place.
                config.UFS910XML_IPAddress = System.Net.IPAddress.Parse(m_UFS910XML_IP_TextBox.Text);
            }
            catch (Exception)
            {
            }

            //Enigma2 ftp settings
            config.Enigma2_FtpHostname = m_Enigma2_HostnameTextBox.Text;
            config.Enigma2_FtpUsername = m_Enigma2_UsernameTextBox.Text;
            config.Enigma2_FtpPassword = m_Enigma2_PasswordTextBox.Text;
            config.Enigma2_FtpRemoteFolder = m_Enigma2_RemoteFolderTextBox.Text;
            config.Enigma2_FtpRemoteFolderSatXML = m_Enigma2_RemoteFolderSatXMLTextBox.Text;

            // Enigma2 telnet settings
            config.Enigma2_TelnetUsername = m_Enigma2_TelnetUsernameTextBox.Text;
            config.Enigma2_TelnetPassword = m_Enigma2_TelnetPasswordTextBox.Text;
            config.Enigma2_RebootViaTelnet = m_Enigma2_RebootViaTelnetCheckBox.Checked;

            // Enigma 2 SetellitesXmlCheckBox
            config.Enigma2_UploadSatellitesXml = m_Enigma2_UploadSatellitesXmlCheckBox.Checked;

            //Enigma2 port
            int enigma2_port = 0;
            // The port is assigned only when the text parses as an integer. With "abc" or an empty
            // box TryParse fails and the previous port stays.
            if (Int32.TryParse(m_Enigma2_FtpPortTextBox.Text, out enigma2_port))
            {
                config.Enigma2_FtpPort = enigma2_port;
            }

            //Enigma2 telnet port
            int enigma2_telnetport = 0;
            // The telnet port follows the same rule: it is kept as it was unless the text parses.
            if (Int32.TryParse(m_Enigma2_TelnetPortTextBox.Text, out enigma2_telnetport))
            {
                config.Enigma2_TelnetPort = enigma2_telnetport;
            }

            //Enigma2 ServiceTypes
            int tvtype;
            // Both lists are cleared and then refilled from the boxes. The Contains checks span
            // both lists, so a value ends up in at most one of them.
            config.Enigma2_TVServiceTypes.Clear();
            config.Enigma2_RadioServiceTypes.Clear();

            // Splitting on commas with RemoveEmptyEntries drops empty pieces from ",," or a
            // trailing comma. TryParse accepts the spaces left around each number by ", ".
            string[] TVServiceTypesStrings = m_Enigma2_TVServiceTypesTextBox.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in TVServiceTypesStrings)
            {
                if (Int32.TryParse(item, out tvtype))
                {
                    // A value is kept only if it is 0 to 255 and not yet in either list. TV is
                    // parsed first, so with TV "1, 17, 17, 300" and radio "2, 17" the result is TV
                    // [1, 17] and radio [2]: the repeated 17 and the 300 are dropped, and radio
                    // cannot take 17.
                    if (!config.Enigma2_TVServiceTypes.Contains(tvtype) && !config.Enigma2_RadioServiceTypes.Contains(tvtype) && tvtype >= 0 && tvtype <= 255) 
                    {
                        config.Enigma2_TVServiceTypes.Add(tvtype);
                    }
                }
            }

            string[] RadioServiceTypesStrings = m_Enigma2_RadioServiceTypesTextBox.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var item in RadioServiceTypesStrings)
            {
                int radiotype;
                if (Int32.TryParse(item, out radiotype))
                {
                    // Radio values pass the same range and uniqueness checks. A value that TV
                    // already holds is skipped.
                    if (!config.Enigma2_TVServiceTypes.Contains(radiotype) && !config.Enigma2_RadioServiceTypes.Contains(radiotype) && radiotype >= 0 && radiotype <= 255)
                    {
                        config.Enigma2_RadioServiceTypes.Add(radiotype);
                    }
                }
            }

            //ufs922
            config.UFS922_FtpHostname = m_UFS922_HostnameTextBox.Text;
            config.UFS922_FtpUsername = m_UFS922_UsernameTextBox.Text;
            config.UFS922_FtpPassword = m_UFS922_PasswordTextBox.Text;

            //ufs922 port
            int ufs922_port = 0;
            // The UFS922 port follows the same parse-or-keep rule as the other ports.
            if (Int32.TryParse(m_UFS922_PortTextBox.Text, out ufs922_port))
            {
                config.UFS922_FtpPort = ufs922_port;
            }

            // Titan
            config.Titan_FtpHostname = m_Titan_HostnameTextBox.Text;
            config.Titan_FtpUsername = m_Titan_UsernameTextBox.Text;
            config.Titan_FtpPassword = m_Titan_PasswordTextBox.Text;
            config.Titan_FtpRemoteFolder = m_Titan_RemoteFolderTextBox.Text;

            // Titan telnet settings
            config.Titan_TelnetUsername = m_Titan_TelnetUsernameTextBox.Text;
            config.Titan_TelnetPassword = m_Titan_TelnetPasswordTextBox.Text;
            config.Titan_RebootViaTelnet = m_Titan_RebootViaTelnetCheckBox.Checked;

            // The picon folder and flag are copied as entered.
            config.Titan_PiconRemoteFolder = m_Titan_PiconRemoteFolderTextBox.Text;
            config.Titan_PiconUploadDownload = m_Titan_PiconUploadDownloadCheckBox.Checked;

            //Titan port
            int titan_port = 0;
            if (Int32.TryParse(m_Titan_FtpPortTextBox.Text, out titan_port))
            {
                config.Titan_FtpPort = titan_port;
            }

            //Titan telnet port
            int titan_telnetport = 0;
            // The Titan telnet port is kept unless the text parses.
            if (Int32.TryParse(m_Titan_TelnetPortTextBox.Text, out titan_telnetport))
            {
                config.Titan_TelnetPort = titan_telnetport;
            }

            //NeutrinoHD ftp settings
            config.NeutrinoHD_FtpHostname = m_NeutrinoHD_HostnameTextBox.Text;
            config.NeutrinoHD_FtpUsername = m_NeutrinoHD_UsernameTextBox.Text;
            config.NeutrinoHD_FtpPassword = m_NeutrinoHD_PasswordTextBox.Text;
            config.NeutrinoHD_FtpRemoteFolder = m_NeutrinoHD_RemoteFolderTextBox.Text;
            config.NeutrinoHD_FtpRemoteFolderSatXML = m_NeutrinoHD_RemoteFolderSatXMLTextBox.Text;

            // NeutrinoHD telnet settings
            config.NeutrinoHD_TelnetUsername = m_NeutrinoHD_TelnetUsernameTextBox.Text;
            config.NeutrinoHD_TelnetPassword = m_NeutrinoHD_TelnetPasswordTextBox.Text;
            config.NeutrinoHD_RebootViaTelnet = m_NeutrinoHD_RebootViaTelnetCheckBox.Checked;

            // NeutrinoHD SetellitesXmlCheckBox
            config.NeutrinoHD_UploadSatellitesXml = m_NeutrinoHD_UploadSatellitesXmlCheckBox.Checked;

            //NeutrinoHD port
            int neutrinohd_port = 0;
            if (Int32.TryParse(m_NeutrinoHD_FtpPortTextBox.Text, out neutrinohd_port))
            {
                config.NeutrinoHD_FtpPort = neutrinohd_port;
            }

            //NeutrinoHD telnet port
            int neutrinohd_telnetport = 0;
            if (Int32.TryParse(m_NeutrinoHD_TelnetPortTextBox.Text, out neutrinohd_telnetport))
            {
                config.NeutrinoHD_TelnetPort = neutrinohd_telnetport;
            }

            //NeutrinoHD ServiceTypes
            int neutrinohd_tvtype;
            // NeutrinoHD lists follow the Enigma2 rules: cleared, split on commas, parsed, and
            // kept only if 0 to 255 and not already in either NeutrinoHD list.
            config.NeutrinoHD_TVServiceTypes.Clear();
            config.NeutrinoHD_RadioServiceTypes.Clear();

            string[] NeutrinoHD_TVServiceTypesStrings = m_NeutrinoHD_TVServiceTypesTextBox.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in NeutrinoHD_TVServiceTypesStrings)
            {
                if (Int32.TryParse(item, out neutrinohd_tvtype))
                {
                    if (!config.NeutrinoHD_TVServiceTypes.Contains(neutrinohd_tvtype) && !config.NeutrinoHD_RadioServiceTypes.Contains(neutrinohd_tvtype) && neutrinohd_tvtype >= 0 && neutrinohd_tvtype <= 255) 
                    {
                        config.NeutrinoHD_TVServiceTypes.Add(neutrinohd_tvtype);
                    }
                }
            }

            string[] NeutrinoHD_RadioServiceTypesStrings = m_NeutrinoHD_RadioServiceTypesTextBox.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var item in NeutrinoHD_RadioServiceTypesStrings)
            {
                int neutrinohd_radiotype;
                if (Int32.TryParse(item, out neutrinohd_radiotype))
                {
                    // As with Enigma2, a radio value already taken by the NeutrinoHD TV list is
                    // skipped.
                    if (!config.NeutrinoHD_TVServiceTypes.Contains(neutrinohd_radiotype) && !config.NeutrinoHD_RadioServiceTypes.Contains(neutrinohd_radiotype) && neutrinohd_radiotype >= 0 && neutrinohd_radiotype <= 255)
                    {
                        config.NeutrinoHD_RadioServiceTypes.Add(neutrinohd_radiotype);
                    }
                }
            }
        }

        /// <summary>
        /// The receiver chosen at OK, or the receiver current at construction if the dialog was
        /// cancelled. SaveSettings does not set CurrentReceiver, so the caller applies this value.
        /// </summary>
        public Receiver NewReceiver
        {
            get { return m_NewReceiver; }
        }

        /// <summary>
        /// Hides the form, maps the combo's display string back to a Receiver, saves into the live
        /// configuration, and closes. The designer gives this button DialogResult.OK, which is what
        /// ShowDialog returns.
        /// </summary>
        private void m_OKButton_Click(object sender, EventArgs e)
        {
            this.Hide();

            foreach (Receiver receiver in m_Configuration.ReceiversSupported)
            {
                // The first receiver whose display string equals the selection wins. If none
                // matches, m_NewReceiver keeps its starting value.
                if (m_Configuration.GetReceiverString(receiver) == m_ReceiverComboBox.SelectedItem.ToString())
                {
                    m_NewReceiver = receiver;
                    break;
                }
            }

            SaveSettings(m_Configuration);
            
            // Closing ends ShowDialog. The caller then finds the updated configuration and
            // NewReceiver.
            this.Close();
        }

        /// <summary>
        /// Closes without SaveSettings, so the configuration keeps its values and NewReceiver stays
        /// the starting receiver. The button's designer DialogResult is Cancel.
        /// </summary>
        private void m_CancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Tests the values typed in the boxes, not the saved ones, by listing the remote folder
        /// with the program's FtpClient. Any exception becomes a failure message. The finally block
        /// restores the cursor on both paths.
        /// </summary>
        private void m_UFS910RAW_TestConnectionButton_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                FtpClient ftpClient = new FtpClient(m_UFS910RAW_HostnameTextBox.Text, m_UFS910RAW_UsernameTextBox.Text, m_UFS910RAW_PasswordTextBox.Text);
                ftpClient.ListDirectory(m_UFS910RAW_RemoteFolderTextBox.Text);

                // Reaching this line means ListDirectory returned without an exception. The
                // listing itself is not used.
                MessageBox.Show(this, Resources.ConnectionTestSucceeded, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                // The exception message is appended after a blank line, so the user sees what
                // failed.
                MessageBox.Show(this, Resources.ConnectionTestFailed + "\n\n" + ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Checks reachability only, by sending one ping to the typed address. The port plays no
        /// part in this test.
        /// </summary>
        private void m_UFS910XML_TestConnection_Button_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                System.Net.IPAddress ip = System.Net.IPAddress.Parse(m_UFS910XML_IP_TextBox.Text);

                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                // The timeout is 10,000 milliseconds.
                System.Net.NetworkInformation.PingReply reply = ping.Send(ip, 10000);

                // A null reply is reported through the same failure message, with a fixed text in
                // place of the status.
                if (reply != null)
                {
                    if (reply.Status != System.Net.NetworkInformation.IPStatus.Success)
                    {
                        string message = Resources.MessagePingFailed;
                        // The failure resource is a format string filled with the address and the
                        // status name, for example TimedOut.
                        message = string.Format(message, ip.ToString(), reply.Status.ToString());

                        MessageBox.Show(this, message, Resources.PingFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        string message = Resources.MessagePingSucceeded;
                        message = string.Format(message, ip.ToString());

                        MessageBox.Show(this, message, Resources.PingSucceeded, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    string message = Resources.MessagePingFailed;
                    message = string.Format(message, ip.ToString(), "PingResult is null!");

                    MessageBox.Show(this, message, Resources.PingFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Parse failures such as "abc" in the address box also end up here, shown with the
                // exception message alone.
                MessageBox.Show(this, ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Connects in clear text with the typed hostname, port and credentials. It then changes
        /// into the typed folder and compares it with the directory the server reports. The using
        /// block disposes the client. Every exception, such as a refused login or unknown folder,
        /// shows one failure message without detail.
        /// </summary>
        private void m_Enigma2_TestConnectionButton_Click(object sender, EventArgs e)
        {

            try
            {
                // FTP connection test
                using (AlexPilotti.FTPS.Client.FTPSClient ftpClient = new AlexPilotti.FTPS.Client.FTPSClient())
                {
                    int port = 21; // default port for FTP
                    int.TryParse(m_Enigma2_FtpPortTextBox.Text, out port);
                    // Clear-text mode uses no TLS, so the certificate validation callback and
                    // client certificate are passed as null. The last argument is the timeout
                    // noted beside it.
                    ftpClient.Connect(m_Enigma2_HostnameTextBox.Text, port, new System.Net.NetworkCredential(m_Enigma2_UsernameTextBox.Text, m_Enigma2_PasswordTextBox.Text), 
                                            AlexPilotti.FTPS.Client.ESSLSupportMode.ClearText, 
                                            null,   //RemoteCertificateValidationCallback 
                                            null,   //X509Certificate 
                                            0, 
                                            0, 
                                            0, 
                                            30000); //Timeout
                    
                    // Only the bouquets/lamedb folder is tested. The satellites.xml folder is not
                    // checked.
                    ftpClient.SetCurrentDirectory(m_Enigma2_RemoteFolderTextBox.Text);
                    string currdir = ftpClient.GetCurrentDirectory();
                    // Doubled slashes in the reported path are collapsed before comparing. With
                    // "/data/lists" typed and "//data/lists" reported, currdir becomes
                    // "/data/lists" and the test passes.
                    currdir = currdir.Replace("//", "/");
                    // The typed path only has to begin with the reported one. A typed
                    // "/data/lists/" still passes when the server reports "/data/lists".
                    if (m_Enigma2_RemoteFolderTextBox.Text.StartsWith(currdir))
                    {
                        MessageBox.Show(this, Resources.ConnectionTestSucceeded, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show(this, Resources.ConnectionTestFailed, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Resources.ConnectionTestFailed, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same FTP check as the Enigma2 test, with the UFS922 boxes. The folder box is disabled in
        /// the designer, so it tests the folder loaded from the configuration.
        /// </summary>
        private void m_UFS922_TestConnectionButton_Click(object sender, EventArgs e)
        {
            try
            {
                // FTP connection test
                using (AlexPilotti.FTPS.Client.FTPSClient ftpClient = new AlexPilotti.FTPS.Client.FTPSClient())
                {
                    int port = 21; // default port for FTP
                    int.TryParse(m_UFS922_PortTextBox.Text, out port);
                    ftpClient.Connect(m_UFS922_HostnameTextBox.Text, port, new System.Net.NetworkCredential(m_UFS922_UsernameTextBox.Text, m_UFS922_PasswordTextBox.Text),
                                            AlexPilotti.FTPS.Client.ESSLSupportMode.ClearText,
                                            null,   //RemoteCertificateValidationCallback 
                                            null,   //X509Certificate 
                                            0,
                                            0,
                                            0,
                                            30000); //Timeout
                    
                    ftpClient.SetCurrentDirectory(m_UFS922_RemoteFolderTextBox.Text);
                    string currdir = ftpClient.GetCurrentDirectory();
                    currdir = currdir.Replace("//", "/");
                    if (m_UFS922_RemoteFolderTextBox.Text.StartsWith(currdir))
                    {
                        MessageBox.Show(this, Resources.ConnectionTestSucceeded, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show(this, Resources.ConnectionTestFailed, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Resources.ConnectionTestFailed, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Same FTP check with the Titan boxes. The picon folder is not tested.
        /// </summary>
        private void m_Titan_TestConnectionButton_Click(object sender, EventArgs e)
        {
            try
            {
                // FTP connection test
                using (AlexPilotti.FTPS.Client.FTPSClient ftpClient = new AlexPilotti.FTPS.Client.FTPSClient())
                {
                    int port = 21; // default port for FTP
                    int.TryParse(m_Titan_FtpPortTextBox.Text, out port);
                    ftpClient.Connect(m_Titan_HostnameTextBox.Text, port, new System.Net.NetworkCredential(m_Titan_UsernameTextBox.Text, m_Titan_PasswordTextBox.Text), 
                                            AlexPilotti.FTPS.Client.ESSLSupportMode.ClearText,
                                            null,   //RemoteCertificateValidationCallback 
                                            null,   //X509Certificate 
                                            0,
                                            0,
                                            0,
                                            30000); //Timeout
                    
                    ftpClient.SetCurrentDirectory(m_Titan_RemoteFolderTextBox.Text);
                    string currdir = ftpClient.GetCurrentDirectory();
                    currdir = currdir.Replace("//", "/");
                    if (m_Titan_RemoteFolderTextBox.Text.StartsWith(currdir))
                    {
                        MessageBox.Show(this, Resources.ConnectionTestSucceeded, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show(this, Resources.ConnectionTestFailed, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Resources.ConnectionTestFailed, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// This only fills the boxes with the defaults; SaveSettings takes them into the
        /// configuration on OK, like every other setting of the dialog.
        /// </summary>
        private void m_Enigma2_ServiceTypesDefaultButton_Click(object sender, EventArgs e)
        {
            // Both boxes are emptied first because the join loops below leave out the separator
            // only while a box is empty.
            m_Enigma2_TVServiceTypesTextBox.Text = string.Empty;
            m_Enigma2_RadioServiceTypesTextBox.Text = string.Empty;

            // Values come from the static Configuration defaults, not from the current settings.
            // With defaults 1, 17 and 25 the box reads "1, 17, 25".
            foreach (int item in Configuration.DefaultTVServiceTypes)
            {
                if (m_Enigma2_TVServiceTypesTextBox.Text == string.Empty)
                {
                    m_Enigma2_TVServiceTypesTextBox.Text = item.ToString();
                }
                else
                {
                    m_Enigma2_TVServiceTypesTextBox.Text = m_Enigma2_TVServiceTypesTextBox.Text + ", " + item.ToString();
                }
            }

            foreach (int item in Configuration.DefaultRadioServiceTypes)
            {
                if (m_Enigma2_RadioServiceTypesTextBox.Text == string.Empty)
                {
                    m_Enigma2_RadioServiceTypesTextBox.Text = item.ToString();
                }
                else
                {
                    m_Enigma2_RadioServiceTypesTextBox.Text = m_Enigma2_RadioServiceTypesTextBox.Text + ", " + item.ToString();
                }
            }
        }

        /// <summary>
        /// Builds a fixed table of service type numbers with their meanings and shows it in a
        /// message box with no owner and no caption. Nothing in the dialog changes.
        /// </summary>
        private void m_Enigma2_ServiceTypesHelpButton_Click(object sender, EventArgs e)
        {
            StringBuilder tvtypemessage = new StringBuilder();
            tvtypemessage.AppendLine("Service Types:");
            tvtypemessage.AppendLine(string.Empty);
            tvtypemessage.AppendLine("0  reserved for future use");
            tvtypemessage.AppendLine("1  digital television service (see note 1)");
            tvtypemessage.AppendLine("2  digital radio sound service (see note 2)");
            tvtypemessage.AppendLine("3  teletext service");
            tvtypemessage.AppendLine("4  NVOD reference service (see note 1)");
            tvtypemessage.AppendLine("5  NVOD time-shifted service (see note 1)");
            tvtypemessage.AppendLine("6  mosaic service");
            tvtypemessage.AppendLine("7-9  reserved for future use");
            tvtypemessage.AppendLine("10  advanced codec digital radio sound service");
            tvtypemessage.AppendLine("11  advanced codec mosaic service");
            tvtypemessage.AppendLine("12  data broadcast service");
            tvtypemessage.AppendLine("13  reserved for Common Interface Usage (EN 50221 [39])");
            tvtypemessage.AppendLine("14  RCS Map (see EN 301 790 [7])");
            tvtypemessage.AppendLine("15  RCS FLS (see EN 301 790 [7])");
            tvtypemessage.AppendLine("16  DVB MHP service");
            tvtypemessage.AppendLine("17  MPEG-2 HD digital television service");
            tvtypemessage.AppendLine("18-21  reserved for future use");
            tvtypemessage.AppendLine("22  advanced codec SD digital television service");
            tvtypemessage.AppendLine("23  advanced codec SD NVOD time-shifted service");
            tvtypemessage.AppendLine("24  advanced codec SD NVOD reference service");
            tvtypemessage.AppendLine("25  advanced codec HD digital television service");
            tvtypemessage.AppendLine("26  advanced codec HD NVOD time-shifted service");
            tvtypemessage.AppendLine("27  advanced codec HD NVOD reference service");
            tvtypemessage.AppendLine("28-127  reserved for future use");
            tvtypemessage.AppendLine("128-254  user defined");
            tvtypemessage.AppendLine("255  reserved for future use");
            tvtypemessage.AppendLine(string.Empty);
            tvtypemessage.AppendLine("NOTE 1: MPEG-2 SD material should use this type.");
            tvtypemessage.AppendLine("NOTE 2: MPEG-1 Layer 2 audio material should use this type.");
            MessageBox.Show(tvtypemessage.ToString(), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Same FTP check as the other receivers, against the services/bouquets folder. The
        /// satellites.xml folder is not checked.
        /// </summary>
        private void m_NeutrinoHD_TestConnectionButton_Click(object sender, EventArgs e)
        {
            try
            {
                // FTP connection test
                using (AlexPilotti.FTPS.Client.FTPSClient ftpClient = new AlexPilotti.FTPS.Client.FTPSClient())
                {
                    int port = 21; // default port for FTP
                    int.TryParse(m_NeutrinoHD_FtpPortTextBox.Text, out port);
                    ftpClient.Connect(m_NeutrinoHD_HostnameTextBox.Text, port, new System.Net.NetworkCredential(m_NeutrinoHD_UsernameTextBox.Text, m_NeutrinoHD_PasswordTextBox.Text), 
                                            AlexPilotti.FTPS.Client.ESSLSupportMode.ClearText,
                                            null,   //RemoteCertificateValidationCallback 
                                            null,   //X509Certificate 
                                            0,
                                            0,
                                            0,
                                            30000); //Timeout
                    ftpClient.SetCurrentDirectory(m_NeutrinoHD_RemoteFolderTextBox.Text);
                    string currdir = ftpClient.GetCurrentDirectory();
                    currdir = currdir.Replace("//", "/");
                    if (m_NeutrinoHD_RemoteFolderTextBox.Text.StartsWith(currdir))
                    {
                        MessageBox.Show(this, Resources.ConnectionTestSucceeded, Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show(this, Resources.ConnectionTestFailed, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Resources.ConnectionTestFailed, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Like the Enigma2 defaults, this only fills the boxes; OK saves them.
        /// </summary>
        private void m_NeutrinoHD_ServiceTypesDefaultButton_Click(object sender, EventArgs e)
        {
            // Cleared first for the same reason as in the Enigma2 version: the join relies on an
            // empty box.
            m_NeutrinoHD_TVServiceTypesTextBox.Text = string.Empty;
            m_NeutrinoHD_RadioServiceTypesTextBox.Text = string.Empty;

            foreach (int item in Configuration.DefaultTVServiceTypes)
            {
                if (m_NeutrinoHD_TVServiceTypesTextBox.Text == string.Empty)
                {
                    m_NeutrinoHD_TVServiceTypesTextBox.Text = item.ToString();
                }
                else
                {
                    m_NeutrinoHD_TVServiceTypesTextBox.Text = m_NeutrinoHD_TVServiceTypesTextBox.Text + ", " + item.ToString();
                }
            }

            // Radio defaults fill the radio box the same way, from the same static list Enigma2
            // uses.
            foreach (int item in Configuration.DefaultRadioServiceTypes)
            {
                if (m_NeutrinoHD_RadioServiceTypesTextBox.Text == string.Empty)
                {
                    m_NeutrinoHD_RadioServiceTypesTextBox.Text = item.ToString();
                }
                else
                {
                    m_NeutrinoHD_RadioServiceTypesTextBox.Text = m_NeutrinoHD_RadioServiceTypesTextBox.Text + ", " + item.ToString();
                }
            }
        }

        /// <summary>
        /// Shows the same table as Enigma2 by calling its handler directly.
        /// </summary>
        private void m_NeutrinoHD_ServiceTypesHelpButton_Click(object sender, EventArgs e)
        {
            m_Enigma2_ServiceTypesHelpButton_Click(sender, e);
        }

        #region Receiver Selection

        /// <summary>
        /// Maps the selection back to a Receiver and shows the matching tab. If nothing matches,
        /// receiver stays UFS_821. That value has no case below, so no receiver tab is added.
        /// </summary>
        private void m_ReceiverComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            //get select receiver
            Receiver receiver = Receiver.UFS_821;
            foreach (Receiver current in m_Configuration.ReceiversSupported)
                if (m_Configuration.GetReceiverString(current) == m_ReceiverComboBox.SelectedItem.ToString())
                    receiver = current;

            //remove all tabpages
            m_TabControl.TabPages.Remove(m_TabPageEnigma2);
            // Every receiver page is removed before one is added, so at most one is visible. The
            // removed pages keep their controls and values.
            m_TabControl.TabPages.Remove(m_TabPageUFS910RAW);
            m_TabControl.TabPages.Remove(m_TabPageUFS910XML);
            m_TabControl.TabPages.Remove(m_TabPageUFS922);
            m_TabControl.TabPages.Remove(m_TabPageTitan);
            m_TabControl.TabPages.Remove(m_TabPageNeutrinoHD);

            //add abpage based on current receiver
            switch (receiver)
            {
                case Receiver.UFS_910_RAW:
                    m_TabControl.TabPages.Add(m_TabPageUFS910RAW);
                    break;
                case Receiver.UFS_910_XML:
                    m_TabControl.TabPages.Add(m_TabPageUFS910XML);
                    break;
                // Both Enigma2 receiver values share one tab and one set of settings.
                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                        m_TabControl.TabPages.Add(m_TabPageEnigma2);
                    break;
                case Receiver.UFS_922:
                    m_TabControl.TabPages.Add(m_TabPageUFS922);
                    break;
                case Receiver.Titan:
                    m_TabControl.TabPages.Add(m_TabPageTitan);
                    break;
                case Receiver.NeutrinoHD:
                    m_TabControl.TabPages.Add(m_TabPageNeutrinoHD);
                    break;
            }
        }

        #endregion

        #region Receiver Profiles

        /// <summary>
        /// Stores the dialog's current receiver settings under the name in the profile combo. It
        /// asks before overwriting, builds a profile of the selected receiver's type, fills it from
        /// a temporary configuration written by SaveSettings, and adds it to the combo. The live
        /// configuration changes only when OK copies the list.
        /// </summary>
        private void m_SaveProfileButton_Click(object sender, EventArgs e)
        {
            ReceiverProfile profile = null;
            // Text is the combo's edit text, so the name may be newly typed or picked from the
            // list.
            string profileName = m_ReceiverProfileComboBox.Text;

            //no name specified
            if (profileName == string.Empty)
            {
                // An empty name stops the save before anything changes.
                MessageBox.Show(this, Resources.SaveProfileNoNameSpecified, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //overwrite question
            ReceiverProfile oldProfile = null;
            // A matching name asks for confirmation. The old item is only noted here, because
            // Items cannot change while the foreach enumerates them.
            foreach (ReceiverProfile item in m_ReceiverProfileComboBox.Items)
            {
                if (item.ProfileName == profileName)
                {
                    // The question is a format string filled with the profile name.
                    DialogResult result = MessageBox.Show(this, string.Format(Resources.SaveProfileOverwriteQuestion, profileName), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        oldProfile = item;
                    }
                    else
                    {
                        // Answering No returns before anything is removed or created.
                        return;
                    }
                }
            }

            if (oldProfile != null)
            {
                // The old item leaves the list only after Yes, so the new profile takes its place
                // under the same name.
                m_ReceiverProfileComboBox.Items.Remove(oldProfile);
            }

            //get select receiver
            Receiver receiver = Receiver.UFS_821;
            // The selected receiver is found by display string, defaulting to UFS_821 as in the
            // receiver combo handler.
            foreach (Receiver current in m_Configuration.ReceiversSupported)
                if (m_Configuration.GetReceiverString(current) == m_ReceiverComboBox.SelectedItem.ToString())
                    receiver = current;

            // Each receiver maps to its own profile type, and both Enigma2 values share one. Any
            // other value leaves profile null, and the method returns.
            switch (receiver)
            {
                case Receiver.UFS_821:
                    profile = new ReceiverProfile_UFS821();
                    break;
                case Receiver.UFS_910_RAW:
                    profile = new ReceiverProfile_UFS910_RAW();
                    break;
                case Receiver.UFS_910_XML:
                    profile = new ReceiverProfile_UFS910_XML();
                    break;
                case Receiver.UFS_922:
                    profile = new ReceiverProfile_UFS922();
                    break;
                case Receiver.Enigma2_V3:
                case Receiver.Enigma2_V4:
                    profile = new ReceiverProfile_Enigma2();
                    break;
                case Receiver.Titan:
                    profile = new ReceiverProfile_Titan();
                    break;
                case Receiver.NeutrinoHD:
                    profile = new ReceiverProfile_NeutrinoHD();
                    break;
            }

            if (profile == null)
            {
                return;
            }

            // The name comes from the combo text checked above, so it is never empty here.
            profile.ProfileName = profileName;

            //save a temp config and transfer receiver settings to profile
            Configuration tempConfig = new Configuration();
            // SaveSettings writes into a fresh Configuration, so the live one stays untouched
            // until OK. The culture is copied over from the live configuration before saving.
            tempConfig.CurrentCulture = m_Configuration.CurrentCulture;
            SaveSettings(tempConfig);

            // FromSettings takes the selected receiver's values out of the temporary configuration
            // into the profile.
            profile.FromSettings(tempConfig);
            m_ReceiverProfileComboBox.Items.Add(profile);
            // The edit text is cleared, and the new item is then selected by name, which shows it
            // in the combo.
            m_ReceiverProfileComboBox.Text = string.Empty;
            foreach (ReceiverProfile item in m_ReceiverProfileComboBox.Items)
            {
                if (item.ProfileName == profile.ProfileName)
                {
                    m_ReceiverProfileComboBox.SelectedItem = item;
                    break;
                }
            }

            // The confirmation appears only after the profile is in the list.
            MessageBox.Show(this, Resources.SaveProfileCompleted, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Removes the profile whose name equals the combo text, after confirmation. A name with no
        /// match reports not found, and No leaves the list unchanged. As with saving, the
        /// configuration sees the change only on OK.
        /// </summary>
        private void m_DeleteProfileButton_Click(object sender, EventArgs e)
        {
            string profileName = m_ReceiverProfileComboBox.Text;
            ReceiverProfile oldProfile = null;

            //remove profile, if found
            foreach (ReceiverProfile item in m_ReceiverProfileComboBox.Items)
            {
                if (item.ProfileName == profileName)
                {
                    //are you sure question
                    DialogResult result = MessageBox.Show(this, string.Format(Resources.DeleteProfileQuestion, profileName), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        oldProfile = item;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            // Removal waits until after the loop because Items cannot change during the foreach.
            if (oldProfile != null)
            {
                m_ReceiverProfileComboBox.Items.Remove(oldProfile);
                // Clearing the text leaves no stale name in the box after the delete.
                m_ReceiverProfileComboBox.Text = string.Empty;

                MessageBox.Show(this, Resources.DeleteProfileCompleted, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The not-found message is a format string filled with the name that was typed.
                MessageBox.Show(this, string.Format(Resources.DeleteProfileNameNotFound, profileName), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Enables the profile combo and both profile buttons only while the box is ticked.
        /// SaveSettings stores the ticked state as UseReceiverProfiles.
        /// </summary>
        private void m_UseReceiverProfilesCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_UseReceiverProfilesCheckBox.Checked)
            {
                m_ReceiverProfileComboBox.Enabled = true;
                m_SaveProfileButton.Enabled = true;
                m_DeleteProfileButton.Enabled = true;
            }
            else
            {
                m_ReceiverProfileComboBox.Enabled = false;
                m_SaveProfileButton.Enabled = false;
                m_DeleteProfileButton.Enabled = false;
            }
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Disposes the designer container when present. Form.Dispose then releases the form and
        /// the controls attached to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all controls, suspends layout while setting positions, sizes, captions and
        /// nesting, then resumes it. Every tab page is added to the tab control here, and the
        /// receiver handler later removes all but one receiver page. OK and Cancel carry
        /// DialogResult values. The UFS910RAW and UFS922 folder boxes and the UFS910XML port box
        /// are disabled. Most button Click handlers and the profile checkbox's CheckedChanged are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ColumnSortingGoupBox = new System.Windows.Forms.GroupBox();
            this.m_CaseSensitiveColumnSortCheckBox = new System.Windows.Forms.CheckBox();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_ReceiverGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ReceiverComboBox = new System.Windows.Forms.ComboBox();
            this.m_UFS910RAW_FtpGroupBox = new System.Windows.Forms.GroupBox();
            this.m_UFS910RAW_RemoteFolderLabel = new System.Windows.Forms.Label();
            this.m_UFS910RAW_TestConnectionButton = new System.Windows.Forms.Button();
            this.m_UFS910RAW_RemoteFolderTextBox = new System.Windows.Forms.TextBox();
            this.m_UFS910RAW_HostnameLabel = new System.Windows.Forms.Label();
            this.m_UFS910RAW_HostnameTextBox = new System.Windows.Forms.TextBox();
            this.m_UFS910RAW_PasswordTextBox = new System.Windows.Forms.TextBox();
            this.m_UFS910RAW_UsernameTextBox = new System.Windows.Forms.TextBox();
            this.m_UFS910RAW_PasswordLabel = new System.Windows.Forms.Label();
            this.m_UFS910RAW_UsernameLabel = new System.Windows.Forms.Label();
            this.m_FolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.m_TabControl = new System.Windows.Forms.TabControl();
            this.m_TabPageGeneral = new System.Windows.Forms.TabPage();
            this.m_ReceiverProfilesGroupBox = new System.Windows.Forms.GroupBox();
            this.m_ReceiverProfileComboBox = new System.Windows.Forms.ComboBox();
            this.m_DeleteProfileButton = new System.Windows.Forms.Button();
            this.m_SaveProfileButton = new System.Windows.Forms.Button();
            this.m_ProfileNameLabel = new System.Windows.Forms.Label();
            this.m_UseReceiverProfilesCheckBox = new System.Windows.Forms.CheckBox();
            this.m_TabPagePrint = new System.Windows.Forms.TabPage();
            this.m_PrintGroupBox = new System.Windows.Forms.GroupBox();
            this.m_PrintFontLabel = new System.Windows.Forms.Label();
            this.m_PrintFontComboBox = new System.Windows.Forms.ComboBox();
            this.m_PrintFontSizeLabel = new System.Windows.Forms.Label();
            this.m_PrintColumnsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_PrintFontSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_PrintColumnsLabel = new System.Windows.Forms.Label();
            this.m_TabPageEnigma2 = new System.Windows.Forms.TabPage();
            this.m_PanelEnigma2 = new System.Windows.Forms.Panel();
            this.m_Enigma2_FtpGroupBox = new System.Windows.Forms.GroupBox();
            this.m_Enigma2_FtpPortLabel = new System.Windows.Forms.Label();
            this.m_Enigma2_FtpPortTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_UploadSatellitesXmlCheckBox = new System.Windows.Forms.CheckBox();
            this.m_Enigma2_RemoteFolderSatXMLTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_RemoteFolderSatXMLLabel = new System.Windows.Forms.Label();
            this.m_Enigma2_RemoteFolderLabel = new System.Windows.Forms.Label();
            this.m_Enigma2_TestConnectionButton = new System.Windows.Forms.Button();
            this.m_Enigma2_RemoteFolderTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_HostnameLabel = new System.Windows.Forms.Label();
            this.m_Enigma2_HostnameTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_PasswordTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_UsernameTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_PasswordLabel = new System.Windows.Forms.Label();
            this.m_Enigma2_UsernameLabel = new System.Windows.Forms.Label();
            this.m_Enigma2_ServiceTypesGroupBox = new System.Windows.Forms.GroupBox();
            this.m_Enigma2_ServiceTypesHelpButton = new System.Windows.Forms.Button();
            this.m_Enigma2_ServiceTypesDefaultButton = new System.Windows.Forms.Button();
            this.m_Enigma2_RadioServiceTypesLabel = new System.Windows.Forms.Label();
            this.m_Enigma2_TVServiceTypesTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_RadioServiceTypesTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_TVServiceTypesLabel = new System.Windows.Forms.Label();
            this.m_Enigma2_TelnetGroupBox = new System.Windows.Forms.GroupBox();
            this.m_Enigma2_TelnetPortLabel = new System.Windows.Forms.Label();
            this.m_Enigma2_TelnetPortTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_RebootViaTelnetCheckBox = new System.Windows.Forms.CheckBox();
            this.m_Enigma2_TelnetPasswordTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_TelnetUsernameTextBox = new System.Windows.Forms.TextBox();
            this.m_Enigma2_TelnetPasswordLabel = new System.Windows.Forms.Label();
            this.m_Enigma2_TelnetUsernameLabel = new System.Windows.Forms.Label();
            this.m_TabPageUFS910RAW = new System.Windows.Forms.TabPage();
            this.m_TabPageUFS910XML = new System.Windows.Forms.TabPage();
            this.m_UFS910XML_ConnectionSettings_GroupBox1 = new System.Windows.Forms.GroupBox();
            this.m_UFS910XML_Port_Label = new System.Windows.Forms.Label();
            this.m_UFS910XML_TestConnection_Button = new System.Windows.Forms.Button();
            this.m_UFS910XML_IP_Label = new System.Windows.Forms.Label();
            this.m_UFS910XML_IP_TextBox = new System.Windows.Forms.TextBox();
            this.m_UFS910XML_Port_TextBox = new System.Windows.Forms.TextBox();
            this.m_TabPageUFS922 = new System.Windows.Forms.TabPage();
            this.m_UFS922_FtpGroupBox = new System.Windows.Forms.GroupBox();
            this.m_UFS922_PortTextBox = new System.Windows.Forms.TextBox();
            this.m_UFS922_PortLabel = new System.Windows.Forms.Label();
            this.m_UFS922_RemoteFolderLabel = new System.Windows.Forms.Label();
            this.m_UFS922_TestConnectionButton = new System.Windows.Forms.Button();
            this.m_UFS922_RemoteFolderTextBox = new System.Windows.Forms.TextBox();
            this.m_UFS922_HostnameLabel = new System.Windows.Forms.Label();
            this.m_UFS922_HostnameTextBox = new System.Windows.Forms.TextBox();
            this.m_UFS922_PasswordTextBox = new System.Windows.Forms.TextBox();
            this.m_UFS922_UsernameTextBox = new System.Windows.Forms.TextBox();
            this.m_UFS922_PasswordLabel = new System.Windows.Forms.Label();
            this.m_UFS922_UsernameLabel = new System.Windows.Forms.Label();
            this.m_TabPageTitan = new System.Windows.Forms.TabPage();
            this.m_PanelTitan = new System.Windows.Forms.Panel();
            this.m_Titan_PiconGroupBox = new System.Windows.Forms.GroupBox();
            this.m_Titan_PiconUploadDownloadCheckBox = new System.Windows.Forms.CheckBox();
            this.m_Titan_PiconRemoteFolderTextBox = new System.Windows.Forms.TextBox();
            this.m_Titan_PiconRemoteFolderLabel = new System.Windows.Forms.Label();
            this.m_Titan_FtpGroupBox = new System.Windows.Forms.GroupBox();
            this.m_Titan_FtpPortLabel = new System.Windows.Forms.Label();
            this.m_Titan_FtpPortTextBox = new System.Windows.Forms.TextBox();
            this.m_Titan_RemoteFolderLabel = new System.Windows.Forms.Label();
            this.m_Titan_TestConnectionButton = new System.Windows.Forms.Button();
            this.m_Titan_RemoteFolderTextBox = new System.Windows.Forms.TextBox();
            this.m_Titan_HostnameLabel = new System.Windows.Forms.Label();
            this.m_Titan_HostnameTextBox = new System.Windows.Forms.TextBox();
            this.m_Titan_PasswordTextBox = new System.Windows.Forms.TextBox();
            this.m_Titan_UsernameTextBox = new System.Windows.Forms.TextBox();
            this.m_Titan_PasswordLabel = new System.Windows.Forms.Label();
            this.m_Titan_UsernameLabel = new System.Windows.Forms.Label();
            this.m_Titan_TelnetGroupBox = new System.Windows.Forms.GroupBox();
            this.m_Titan_TelnetPortLabel = new System.Windows.Forms.Label();
            this.m_Titan_TelnetPortTextBox = new System.Windows.Forms.TextBox();
            this.m_Titan_RebootViaTelnetCheckBox = new System.Windows.Forms.CheckBox();
            this.m_Titan_TelnetPasswordTextBox = new System.Windows.Forms.TextBox();
            this.m_Titan_TelnetUsernameTextBox = new System.Windows.Forms.TextBox();
            this.m_Titan_TelnetPasswordLabel = new System.Windows.Forms.Label();
            this.m_Titan_TelnetUsernameLabel = new System.Windows.Forms.Label();
            this.m_TabPageNeutrinoHD = new System.Windows.Forms.TabPage();
            this.m_PanelNeutrinoHD = new System.Windows.Forms.Panel();
            this.m_NeutrinoHD_FtpGroupBox = new System.Windows.Forms.GroupBox();
            this.m_NeutrinoHD_FtpPortLabel = new System.Windows.Forms.Label();
            this.m_NeutrinoHD_FtpPortTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_UploadSatellitesXmlCheckBox = new System.Windows.Forms.CheckBox();
            this.m_NeutrinoHD_RemoteFolderSatXMLTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_RemoteFolderSatXMLLabel = new System.Windows.Forms.Label();
            this.m_NeutrinoHD_RemoteFolderLabel = new System.Windows.Forms.Label();
            this.m_NeutrinoHD_TestConnectionButton = new System.Windows.Forms.Button();
            this.m_NeutrinoHD_RemoteFolderTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_HostnameLabel = new System.Windows.Forms.Label();
            this.m_NeutrinoHD_HostnameTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_PasswordTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_UsernameTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_PasswordLabel = new System.Windows.Forms.Label();
            this.m_NeutrinoHD_UsernameLabel = new System.Windows.Forms.Label();
            this.m_NeutrinoHD_ServiceTypesGroupBox = new System.Windows.Forms.GroupBox();
            this.m_NeutrinoHD_ServiceTypesHelpButton = new System.Windows.Forms.Button();
            this.m_NeutrinoHD_ServiceTypesDefaultButton = new System.Windows.Forms.Button();
            this.m_NeutrinoHD_RadioServiceTypesLabel = new System.Windows.Forms.Label();
            this.m_NeutrinoHD_TVServiceTypesTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_RadioServiceTypesTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_TVServiceTypesLabel = new System.Windows.Forms.Label();
            this.m_NeutrinoHD_TelnetGroupBox = new System.Windows.Forms.GroupBox();
            this.m_NeutrinoHD_TelnetPortLabel = new System.Windows.Forms.Label();
            this.m_NeutrinoHD_TelnetPortTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_RebootViaTelnetCheckBox = new System.Windows.Forms.CheckBox();
            this.m_NeutrinoHD_TelnetPasswordTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_TelnetUsernameTextBox = new System.Windows.Forms.TextBox();
            this.m_NeutrinoHD_TelnetPasswordLabel = new System.Windows.Forms.Label();
            this.m_NeutrinoHD_TelnetUsernameLabel = new System.Windows.Forms.Label();
            this.m_ColumnSortingGoupBox.SuspendLayout();
            this.m_ReceiverGroupBox.SuspendLayout();
            this.m_UFS910RAW_FtpGroupBox.SuspendLayout();
            this.m_TabControl.SuspendLayout();
            this.m_TabPageGeneral.SuspendLayout();
            this.m_ReceiverProfilesGroupBox.SuspendLayout();
            this.m_TabPagePrint.SuspendLayout();
            this.m_PrintGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PrintColumnsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PrintFontSizeNumericUpDown)).BeginInit();
            this.m_TabPageEnigma2.SuspendLayout();
            this.m_PanelEnigma2.SuspendLayout();
            this.m_Enigma2_FtpGroupBox.SuspendLayout();
            this.m_Enigma2_ServiceTypesGroupBox.SuspendLayout();
            this.m_Enigma2_TelnetGroupBox.SuspendLayout();
            this.m_TabPageUFS910RAW.SuspendLayout();
            this.m_TabPageUFS910XML.SuspendLayout();
            this.m_UFS910XML_ConnectionSettings_GroupBox1.SuspendLayout();
            this.m_TabPageUFS922.SuspendLayout();
            this.m_UFS922_FtpGroupBox.SuspendLayout();
            this.m_TabPageTitan.SuspendLayout();
            this.m_PanelTitan.SuspendLayout();
            this.m_Titan_PiconGroupBox.SuspendLayout();
            this.m_Titan_FtpGroupBox.SuspendLayout();
            this.m_Titan_TelnetGroupBox.SuspendLayout();
            this.m_TabPageNeutrinoHD.SuspendLayout();
            this.m_PanelNeutrinoHD.SuspendLayout();
            this.m_NeutrinoHD_FtpGroupBox.SuspendLayout();
            this.m_NeutrinoHD_ServiceTypesGroupBox.SuspendLayout();
            this.m_NeutrinoHD_TelnetGroupBox.SuspendLayout();
            this.SuspendLayout();

            //
            // m_ColumnSortingGoupBox
            //
            this.m_ColumnSortingGoupBox.Controls.Add(this.m_CaseSensitiveColumnSortCheckBox);
            this.m_ColumnSortingGoupBox.Location = new System.Drawing.Point(6, 85);
            this.m_ColumnSortingGoupBox.Name = "m_ColumnSortingGoupBox";
            this.m_ColumnSortingGoupBox.Size = new System.Drawing.Size(350, 65);
            this.m_ColumnSortingGoupBox.TabIndex = 0;
            this.m_ColumnSortingGoupBox.TabStop = false;
            this.m_ColumnSortingGoupBox.Text = "Column sorting options";

            //
            // m_CaseSensitiveColumnSortCheckBox
            //
            this.m_CaseSensitiveColumnSortCheckBox.AutoSize = true;
            this.m_CaseSensitiveColumnSortCheckBox.Location = new System.Drawing.Point(20, 30);
            this.m_CaseSensitiveColumnSortCheckBox.Name = "m_CaseSensitiveColumnSortCheckBox";
            this.m_CaseSensitiveColumnSortCheckBox.Size = new System.Drawing.Size(128, 17);
            this.m_CaseSensitiveColumnSortCheckBox.TabIndex = 0;
            this.m_CaseSensitiveColumnSortCheckBox.Text = "Case sensitive sorting";
            this.m_CaseSensitiveColumnSortCheckBox.UseVisualStyleBackColor = true;

            //
            // m_OKButton
            //
            this.m_OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OKButton.Location = new System.Drawing.Point(12, 413);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(75, 23);
            this.m_OKButton.TabIndex = 1;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;

            //
            // m_CancelButton
            //
            this.m_CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CancelButton.Location = new System.Drawing.Point(304, 413);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_CancelButton.TabIndex = 2;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;

            //
            // m_ReceiverGroupBox
            //
            this.m_ReceiverGroupBox.Controls.Add(this.m_ReceiverComboBox);
            this.m_ReceiverGroupBox.Location = new System.Drawing.Point(6, 6);
            this.m_ReceiverGroupBox.Name = "m_ReceiverGroupBox";
            this.m_ReceiverGroupBox.Size = new System.Drawing.Size(350, 73);
            this.m_ReceiverGroupBox.TabIndex = 3;
            this.m_ReceiverGroupBox.TabStop = false;
            this.m_ReceiverGroupBox.Text = "Receiver";

            //
            // m_ReceiverComboBox
            //
            this.m_ReceiverComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ReceiverComboBox.FormattingEnabled = true;
            this.m_ReceiverComboBox.Location = new System.Drawing.Point(20, 31);
            this.m_ReceiverComboBox.Name = "m_ReceiverComboBox";
            this.m_ReceiverComboBox.Size = new System.Drawing.Size(310, 21);
            this.m_ReceiverComboBox.TabIndex = 0;

            //
            // m_UFS910RAW_FtpGroupBox
            //
            this.m_UFS910RAW_FtpGroupBox.Controls.Add(this.m_UFS910RAW_RemoteFolderLabel);
            this.m_UFS910RAW_FtpGroupBox.Controls.Add(this.m_UFS910RAW_TestConnectionButton);
            this.m_UFS910RAW_FtpGroupBox.Controls.Add(this.m_UFS910RAW_RemoteFolderTextBox);
            this.m_UFS910RAW_FtpGroupBox.Controls.Add(this.m_UFS910RAW_HostnameLabel);
            this.m_UFS910RAW_FtpGroupBox.Controls.Add(this.m_UFS910RAW_HostnameTextBox);
            this.m_UFS910RAW_FtpGroupBox.Controls.Add(this.m_UFS910RAW_PasswordTextBox);
            this.m_UFS910RAW_FtpGroupBox.Controls.Add(this.m_UFS910RAW_UsernameTextBox);
            this.m_UFS910RAW_FtpGroupBox.Controls.Add(this.m_UFS910RAW_PasswordLabel);
            this.m_UFS910RAW_FtpGroupBox.Controls.Add(this.m_UFS910RAW_UsernameLabel);
            this.m_UFS910RAW_FtpGroupBox.Location = new System.Drawing.Point(6, 6);
            this.m_UFS910RAW_FtpGroupBox.Name = "m_UFS910RAW_FtpGroupBox";
            this.m_UFS910RAW_FtpGroupBox.Size = new System.Drawing.Size(350, 209);
            this.m_UFS910RAW_FtpGroupBox.TabIndex = 4;
            this.m_UFS910RAW_FtpGroupBox.TabStop = false;
            this.m_UFS910RAW_FtpGroupBox.Text = "ftp settings";

            //
            // m_UFS910RAW_RemoteFolderLabel
            //
            this.m_UFS910RAW_RemoteFolderLabel.Location = new System.Drawing.Point(6, 115);
            this.m_UFS910RAW_RemoteFolderLabel.Name = "m_UFS910RAW_RemoteFolderLabel";
            this.m_UFS910RAW_RemoteFolderLabel.Size = new System.Drawing.Size(169, 13);
            this.m_UFS910RAW_RemoteFolderLabel.TabIndex = 9;
            this.m_UFS910RAW_RemoteFolderLabel.Text = "Folder on receiver";

            //
            // m_UFS910RAW_TestConnectionButton
            //
            this.m_UFS910RAW_TestConnectionButton.Location = new System.Drawing.Point(8, 168);
            this.m_UFS910RAW_TestConnectionButton.Name = "m_UFS910RAW_TestConnectionButton";
            this.m_UFS910RAW_TestConnectionButton.Size = new System.Drawing.Size(162, 23);
            this.m_UFS910RAW_TestConnectionButton.TabIndex = 8;
            this.m_UFS910RAW_TestConnectionButton.Text = "Test connection";
            this.m_UFS910RAW_TestConnectionButton.UseVisualStyleBackColor = true;
            this.m_UFS910RAW_TestConnectionButton.Click += new System.EventHandler(this.m_UFS910RAW_TestConnectionButton_Click);

            //
            // m_UFS910RAW_RemoteFolderTextBox
            //
            this.m_UFS910RAW_RemoteFolderTextBox.Enabled = false;
            this.m_UFS910RAW_RemoteFolderTextBox.Location = new System.Drawing.Point(8, 131);
            this.m_UFS910RAW_RemoteFolderTextBox.Name = "m_UFS910RAW_RemoteFolderTextBox";
            this.m_UFS910RAW_RemoteFolderTextBox.Size = new System.Drawing.Size(334, 20);
            this.m_UFS910RAW_RemoteFolderTextBox.TabIndex = 6;

            //
            // m_UFS910RAW_HostnameLabel
            //
            this.m_UFS910RAW_HostnameLabel.Location = new System.Drawing.Point(6, 69);
            this.m_UFS910RAW_HostnameLabel.Name = "m_UFS910RAW_HostnameLabel";
            this.m_UFS910RAW_HostnameLabel.Size = new System.Drawing.Size(336, 13);
            this.m_UFS910RAW_HostnameLabel.TabIndex = 5;
            this.m_UFS910RAW_HostnameLabel.Text = "Hostname";

            //
            // m_UFS910RAW_HostnameTextBox
            //
            this.m_UFS910RAW_HostnameTextBox.Location = new System.Drawing.Point(8, 85);
            this.m_UFS910RAW_HostnameTextBox.Name = "m_UFS910RAW_HostnameTextBox";
            this.m_UFS910RAW_HostnameTextBox.Size = new System.Drawing.Size(334, 20);
            this.m_UFS910RAW_HostnameTextBox.TabIndex = 4;
            this.m_UFS910RAW_HostnameTextBox.Text = "ftp.host.com";

            //
            // m_UFS910RAW_PasswordTextBox
            //
            this.m_UFS910RAW_PasswordTextBox.Location = new System.Drawing.Point(180, 39);
            this.m_UFS910RAW_PasswordTextBox.Name = "m_UFS910RAW_PasswordTextBox";
            this.m_UFS910RAW_PasswordTextBox.Size = new System.Drawing.Size(162, 20);
            this.m_UFS910RAW_PasswordTextBox.TabIndex = 3;
            this.m_UFS910RAW_PasswordTextBox.Text = "string.empty";
            this.m_UFS910RAW_PasswordTextBox.UseSystemPasswordChar = true;

            //
            // m_UFS910RAW_UsernameTextBox
            //
            this.m_UFS910RAW_UsernameTextBox.Location = new System.Drawing.Point(8, 39);
            this.m_UFS910RAW_UsernameTextBox.Name = "m_UFS910RAW_UsernameTextBox";
            this.m_UFS910RAW_UsernameTextBox.Size = new System.Drawing.Size(162, 20);
            this.m_UFS910RAW_UsernameTextBox.TabIndex = 2;
            this.m_UFS910RAW_UsernameTextBox.Text = "anonymous";

            //
            // m_UFS910RAW_PasswordLabel
            //
            this.m_UFS910RAW_PasswordLabel.Location = new System.Drawing.Point(180, 23);
            this.m_UFS910RAW_PasswordLabel.Name = "m_UFS910RAW_PasswordLabel";
            this.m_UFS910RAW_PasswordLabel.Size = new System.Drawing.Size(162, 13);
            this.m_UFS910RAW_PasswordLabel.TabIndex = 1;
            this.m_UFS910RAW_PasswordLabel.Text = "Password";

            //
            // m_UFS910RAW_UsernameLabel
            //
            this.m_UFS910RAW_UsernameLabel.Location = new System.Drawing.Point(6, 23);
            this.m_UFS910RAW_UsernameLabel.Name = "m_UFS910RAW_UsernameLabel";
            this.m_UFS910RAW_UsernameLabel.Size = new System.Drawing.Size(162, 13);
            this.m_UFS910RAW_UsernameLabel.TabIndex = 0;
            this.m_UFS910RAW_UsernameLabel.Text = "Username";

            //
            // m_TabControl
            //
            this.m_TabControl.Controls.Add(this.m_TabPageGeneral);
            this.m_TabControl.Controls.Add(this.m_TabPagePrint);
            this.m_TabControl.Controls.Add(this.m_TabPageEnigma2);
            this.m_TabControl.Controls.Add(this.m_TabPageUFS910RAW);
            this.m_TabControl.Controls.Add(this.m_TabPageUFS910XML);
            this.m_TabControl.Controls.Add(this.m_TabPageUFS922);
            this.m_TabControl.Controls.Add(this.m_TabPageTitan);
            this.m_TabControl.Controls.Add(this.m_TabPageNeutrinoHD);
            this.m_TabControl.Location = new System.Drawing.Point(12, 12);
            this.m_TabControl.Name = "m_TabControl";
            this.m_TabControl.SelectedIndex = 0;
            this.m_TabControl.Size = new System.Drawing.Size(370, 395);
            this.m_TabControl.TabIndex = 5;

            //
            // m_TabPageGeneral
            //
            this.m_TabPageGeneral.Controls.Add(this.m_ReceiverProfilesGroupBox);
            this.m_TabPageGeneral.Controls.Add(this.m_ReceiverGroupBox);
            this.m_TabPageGeneral.Controls.Add(this.m_ColumnSortingGoupBox);
            this.m_TabPageGeneral.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageGeneral.Name = "m_TabPageGeneral";
            this.m_TabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageGeneral.Size = new System.Drawing.Size(362, 369);
            this.m_TabPageGeneral.TabIndex = 0;
            this.m_TabPageGeneral.Text = "General";
            this.m_TabPageGeneral.UseVisualStyleBackColor = true;

            //
            // m_ReceiverProfilesGroupBox
            //
            this.m_ReceiverProfilesGroupBox.Controls.Add(this.m_ReceiverProfileComboBox);
            this.m_ReceiverProfilesGroupBox.Controls.Add(this.m_DeleteProfileButton);
            this.m_ReceiverProfilesGroupBox.Controls.Add(this.m_SaveProfileButton);
            this.m_ReceiverProfilesGroupBox.Controls.Add(this.m_ProfileNameLabel);
            this.m_ReceiverProfilesGroupBox.Controls.Add(this.m_UseReceiverProfilesCheckBox);
            this.m_ReceiverProfilesGroupBox.Location = new System.Drawing.Point(6, 156);
            this.m_ReceiverProfilesGroupBox.Name = "m_ReceiverProfilesGroupBox";
            this.m_ReceiverProfilesGroupBox.Size = new System.Drawing.Size(350, 150);
            this.m_ReceiverProfilesGroupBox.TabIndex = 4;
            this.m_ReceiverProfilesGroupBox.TabStop = false;
            this.m_ReceiverProfilesGroupBox.Text = "Receiver Profiles";

            //
            // m_ReceiverProfileComboBox
            //
            this.m_ReceiverProfileComboBox.FormattingEnabled = true;
            this.m_ReceiverProfileComboBox.Location = new System.Drawing.Point(20, 79);
            this.m_ReceiverProfileComboBox.Name = "m_ReceiverProfileComboBox";
            this.m_ReceiverProfileComboBox.Size = new System.Drawing.Size(310, 21);
            this.m_ReceiverProfileComboBox.TabIndex = 5;

            //
            // m_DeleteProfileButton
            //
            this.m_DeleteProfileButton.Location = new System.Drawing.Point(126, 106);
            this.m_DeleteProfileButton.Name = "m_DeleteProfileButton";
            this.m_DeleteProfileButton.Size = new System.Drawing.Size(100, 23);
            this.m_DeleteProfileButton.TabIndex = 4;
            this.m_DeleteProfileButton.Text = "Delete";
            this.m_DeleteProfileButton.UseVisualStyleBackColor = true;
            this.m_DeleteProfileButton.Click += new System.EventHandler(this.m_DeleteProfileButton_Click);

            //
            // m_SaveProfileButton
            //
            this.m_SaveProfileButton.Location = new System.Drawing.Point(20, 106);
            this.m_SaveProfileButton.Name = "m_SaveProfileButton";
            this.m_SaveProfileButton.Size = new System.Drawing.Size(100, 23);
            this.m_SaveProfileButton.TabIndex = 3;
            this.m_SaveProfileButton.Text = "Save";
            this.m_SaveProfileButton.UseVisualStyleBackColor = true;
            this.m_SaveProfileButton.Click += new System.EventHandler(this.m_SaveProfileButton_Click);

            //
            // m_ProfileNameLabel
            //
            this.m_ProfileNameLabel.AutoSize = true;
            this.m_ProfileNameLabel.Location = new System.Drawing.Point(17, 63);
            this.m_ProfileNameLabel.Name = "m_ProfileNameLabel";
            this.m_ProfileNameLabel.Size = new System.Drawing.Size(67, 13);
            this.m_ProfileNameLabel.TabIndex = 1;
            this.m_ProfileNameLabel.Text = "Profile Name";

            //
            // m_UseReceiverProfilesCheckBox
            //
            this.m_UseReceiverProfilesCheckBox.AutoSize = true;
            this.m_UseReceiverProfilesCheckBox.Location = new System.Drawing.Point(20, 30);
            this.m_UseReceiverProfilesCheckBox.Name = "m_UseReceiverProfilesCheckBox";
            this.m_UseReceiverProfilesCheckBox.Size = new System.Drawing.Size(122, 17);
            this.m_UseReceiverProfilesCheckBox.TabIndex = 0;
            this.m_UseReceiverProfilesCheckBox.Text = "Use receiver profiles";
            this.m_UseReceiverProfilesCheckBox.UseVisualStyleBackColor = true;
            this.m_UseReceiverProfilesCheckBox.CheckedChanged += new System.EventHandler(this.m_UseReceiverProfilesCheckBox_CheckedChanged);

            //
            // m_TabPagePrint
            //
            this.m_TabPagePrint.Controls.Add(this.m_PrintGroupBox);
            this.m_TabPagePrint.Location = new System.Drawing.Point(4, 22);
            this.m_TabPagePrint.Name = "m_TabPagePrint";
            this.m_TabPagePrint.Size = new System.Drawing.Size(362, 369);
            this.m_TabPagePrint.TabIndex = 2;
            this.m_TabPagePrint.Text = "Print";
            this.m_TabPagePrint.UseVisualStyleBackColor = true;

            //
            // m_PrintGroupBox
            //
            this.m_PrintGroupBox.Controls.Add(this.m_PrintFontLabel);
            this.m_PrintGroupBox.Controls.Add(this.m_PrintFontComboBox);
            this.m_PrintGroupBox.Controls.Add(this.m_PrintFontSizeLabel);
            this.m_PrintGroupBox.Controls.Add(this.m_PrintColumnsNumericUpDown);
            this.m_PrintGroupBox.Controls.Add(this.m_PrintFontSizeNumericUpDown);
            this.m_PrintGroupBox.Controls.Add(this.m_PrintColumnsLabel);
            this.m_PrintGroupBox.Location = new System.Drawing.Point(6, 6);
            this.m_PrintGroupBox.Name = "m_PrintGroupBox";
            this.m_PrintGroupBox.Size = new System.Drawing.Size(350, 124);
            this.m_PrintGroupBox.TabIndex = 4;
            this.m_PrintGroupBox.TabStop = false;
            this.m_PrintGroupBox.Text = "Print settings";

            //
            // m_PrintFontLabel
            //
            this.m_PrintFontLabel.Location = new System.Drawing.Point(140, 25);
            this.m_PrintFontLabel.Name = "m_PrintFontLabel";
            this.m_PrintFontLabel.Size = new System.Drawing.Size(185, 13);
            this.m_PrintFontLabel.TabIndex = 5;
            this.m_PrintFontLabel.Text = "Font";

            //
            // m_PrintFontComboBox
            //
            this.m_PrintFontComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_PrintFontComboBox.FormattingEnabled = true;
            this.m_PrintFontComboBox.Location = new System.Drawing.Point(140, 41);
            this.m_PrintFontComboBox.Name = "m_PrintFontComboBox";
            this.m_PrintFontComboBox.Size = new System.Drawing.Size(200, 21);
            this.m_PrintFontComboBox.TabIndex = 4;

            //
            // m_PrintFontSizeLabel
            //
            this.m_PrintFontSizeLabel.Location = new System.Drawing.Point(6, 25);
            this.m_PrintFontSizeLabel.Name = "m_PrintFontSizeLabel";
            this.m_PrintFontSizeLabel.Size = new System.Drawing.Size(123, 13);
            this.m_PrintFontSizeLabel.TabIndex = 1;
            this.m_PrintFontSizeLabel.Text = "Font size";

            //
            // m_PrintColumnsNumericUpDown
            //
            this.m_PrintColumnsNumericUpDown.Location = new System.Drawing.Point(9, 80);
            this.m_PrintColumnsNumericUpDown.Name = "m_PrintColumnsNumericUpDown";
            this.m_PrintColumnsNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.m_PrintColumnsNumericUpDown.TabIndex = 3;
            this.m_PrintColumnsNumericUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});

            //
            // m_PrintFontSizeNumericUpDown
            //
            this.m_PrintFontSizeNumericUpDown.Location = new System.Drawing.Point(9, 41);
            this.m_PrintFontSizeNumericUpDown.Name = "m_PrintFontSizeNumericUpDown";
            this.m_PrintFontSizeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.m_PrintFontSizeNumericUpDown.TabIndex = 0;
            this.m_PrintFontSizeNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});

            //
            // m_PrintColumnsLabel
            //
            this.m_PrintColumnsLabel.Location = new System.Drawing.Point(6, 64);
            this.m_PrintColumnsLabel.Name = "m_PrintColumnsLabel";
            this.m_PrintColumnsLabel.Size = new System.Drawing.Size(123, 13);
            this.m_PrintColumnsLabel.TabIndex = 2;
            this.m_PrintColumnsLabel.Text = "Number of columns";

            //
            // m_TabPageEnigma2
            //
            this.m_TabPageEnigma2.AutoScroll = true;
            this.m_TabPageEnigma2.Controls.Add(this.m_PanelEnigma2);
            this.m_TabPageEnigma2.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageEnigma2.Name = "m_TabPageEnigma2";
            this.m_TabPageEnigma2.Size = new System.Drawing.Size(362, 369);
            this.m_TabPageEnigma2.TabIndex = 4;
            this.m_TabPageEnigma2.Text = "Enigma2";
            this.m_TabPageEnigma2.UseVisualStyleBackColor = true;

            //
            // m_PanelEnigma2
            //
            this.m_PanelEnigma2.Controls.Add(this.m_Enigma2_FtpGroupBox);
            this.m_PanelEnigma2.Controls.Add(this.m_Enigma2_ServiceTypesGroupBox);
            this.m_PanelEnigma2.Controls.Add(this.m_Enigma2_TelnetGroupBox);
            this.m_PanelEnigma2.Location = new System.Drawing.Point(0, 0);
            this.m_PanelEnigma2.Name = "m_PanelEnigma2";
            this.m_PanelEnigma2.Size = new System.Drawing.Size(342, 550);
            this.m_PanelEnigma2.TabIndex = 8;

            //
            // m_Enigma2_FtpGroupBox
            //
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_FtpPortLabel);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_FtpPortTextBox);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_UploadSatellitesXmlCheckBox);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_RemoteFolderSatXMLTextBox);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_RemoteFolderSatXMLLabel);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_RemoteFolderLabel);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_TestConnectionButton);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_RemoteFolderTextBox);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_HostnameLabel);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_HostnameTextBox);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_PasswordTextBox);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_UsernameTextBox);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_PasswordLabel);
            this.m_Enigma2_FtpGroupBox.Controls.Add(this.m_Enigma2_UsernameLabel);
            this.m_Enigma2_FtpGroupBox.Location = new System.Drawing.Point(3, 3);
            this.m_Enigma2_FtpGroupBox.Name = "m_Enigma2_FtpGroupBox";
            this.m_Enigma2_FtpGroupBox.Size = new System.Drawing.Size(335, 249);
            this.m_Enigma2_FtpGroupBox.TabIndex = 5;
            this.m_Enigma2_FtpGroupBox.TabStop = false;
            this.m_Enigma2_FtpGroupBox.Text = "ftp settings";

            //
            // m_Enigma2_FtpPortLabel
            //
            this.m_Enigma2_FtpPortLabel.Location = new System.Drawing.Point(170, 69);
            this.m_Enigma2_FtpPortLabel.Name = "m_Enigma2_FtpPortLabel";
            this.m_Enigma2_FtpPortLabel.Size = new System.Drawing.Size(155, 13);
            this.m_Enigma2_FtpPortLabel.TabIndex = 16;
            this.m_Enigma2_FtpPortLabel.Text = "Port";

            //
            // m_Enigma2_FtpPortTextBox
            //
            this.m_Enigma2_FtpPortTextBox.Location = new System.Drawing.Point(170, 85);
            this.m_Enigma2_FtpPortTextBox.Name = "m_Enigma2_FtpPortTextBox";
            this.m_Enigma2_FtpPortTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Enigma2_FtpPortTextBox.TabIndex = 15;

            //
            // m_Enigma2_UploadSatellitesXmlCheckBox
            //
            this.m_Enigma2_UploadSatellitesXmlCheckBox.AutoSize = true;
            this.m_Enigma2_UploadSatellitesXmlCheckBox.Location = new System.Drawing.Point(182, 207);
            this.m_Enigma2_UploadSatellitesXmlCheckBox.Name = "m_Enigma2_UploadSatellitesXmlCheckBox";
            this.m_Enigma2_UploadSatellitesXmlCheckBox.Size = new System.Drawing.Size(121, 17);
            this.m_Enigma2_UploadSatellitesXmlCheckBox.TabIndex = 14;
            this.m_Enigma2_UploadSatellitesXmlCheckBox.Text = "Upload satellites.xml";
            this.m_Enigma2_UploadSatellitesXmlCheckBox.UseVisualStyleBackColor = true;

            //
            // m_Enigma2_RemoteFolderSatXMLTextBox
            //
            this.m_Enigma2_RemoteFolderSatXMLTextBox.Location = new System.Drawing.Point(8, 131);
            this.m_Enigma2_RemoteFolderSatXMLTextBox.Name = "m_Enigma2_RemoteFolderSatXMLTextBox";
            this.m_Enigma2_RemoteFolderSatXMLTextBox.Size = new System.Drawing.Size(317, 20);
            this.m_Enigma2_RemoteFolderSatXMLTextBox.TabIndex = 13;

            //
            // m_Enigma2_RemoteFolderSatXMLLabel
            //
            this.m_Enigma2_RemoteFolderSatXMLLabel.Location = new System.Drawing.Point(6, 115);
            this.m_Enigma2_RemoteFolderSatXMLLabel.Name = "m_Enigma2_RemoteFolderSatXMLLabel";
            this.m_Enigma2_RemoteFolderSatXMLLabel.Size = new System.Drawing.Size(213, 13);
            this.m_Enigma2_RemoteFolderSatXMLLabel.TabIndex = 12;
            this.m_Enigma2_RemoteFolderSatXMLLabel.Text = "Folder on receiver (satellites.xml)";

            //
            // m_Enigma2_RemoteFolderLabel
            //
            this.m_Enigma2_RemoteFolderLabel.Location = new System.Drawing.Point(6, 161);
            this.m_Enigma2_RemoteFolderLabel.Name = "m_Enigma2_RemoteFolderLabel";
            this.m_Enigma2_RemoteFolderLabel.Size = new System.Drawing.Size(225, 13);
            this.m_Enigma2_RemoteFolderLabel.TabIndex = 9;
            this.m_Enigma2_RemoteFolderLabel.Text = "Folder on receiver (bouquets/lamedb)";

            //
            // m_Enigma2_TestConnectionButton
            //
            this.m_Enigma2_TestConnectionButton.Location = new System.Drawing.Point(9, 203);
            this.m_Enigma2_TestConnectionButton.Name = "m_Enigma2_TestConnectionButton";
            this.m_Enigma2_TestConnectionButton.Size = new System.Drawing.Size(155, 23);
            this.m_Enigma2_TestConnectionButton.TabIndex = 8;
            this.m_Enigma2_TestConnectionButton.Text = "Test connection";
            this.m_Enigma2_TestConnectionButton.UseVisualStyleBackColor = true;
            this.m_Enigma2_TestConnectionButton.Click += new System.EventHandler(this.m_Enigma2_TestConnectionButton_Click);

            //
            // m_Enigma2_RemoteFolderTextBox
            //
            this.m_Enigma2_RemoteFolderTextBox.Location = new System.Drawing.Point(8, 177);
            this.m_Enigma2_RemoteFolderTextBox.Name = "m_Enigma2_RemoteFolderTextBox";
            this.m_Enigma2_RemoteFolderTextBox.Size = new System.Drawing.Size(317, 20);
            this.m_Enigma2_RemoteFolderTextBox.TabIndex = 6;

            //
            // m_Enigma2_HostnameLabel
            //
            this.m_Enigma2_HostnameLabel.Location = new System.Drawing.Point(6, 69);
            this.m_Enigma2_HostnameLabel.Name = "m_Enigma2_HostnameLabel";
            this.m_Enigma2_HostnameLabel.Size = new System.Drawing.Size(158, 13);
            this.m_Enigma2_HostnameLabel.TabIndex = 5;
            this.m_Enigma2_HostnameLabel.Text = "Hostname";

            //
            // m_Enigma2_HostnameTextBox
            //
            this.m_Enigma2_HostnameTextBox.Location = new System.Drawing.Point(8, 85);
            this.m_Enigma2_HostnameTextBox.Name = "m_Enigma2_HostnameTextBox";
            this.m_Enigma2_HostnameTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Enigma2_HostnameTextBox.TabIndex = 4;
            this.m_Enigma2_HostnameTextBox.Text = "ftp.host.com";

            //
            // m_Enigma2_PasswordTextBox
            //
            this.m_Enigma2_PasswordTextBox.Location = new System.Drawing.Point(170, 39);
            this.m_Enigma2_PasswordTextBox.Name = "m_Enigma2_PasswordTextBox";
            this.m_Enigma2_PasswordTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Enigma2_PasswordTextBox.TabIndex = 3;
            this.m_Enigma2_PasswordTextBox.Text = "string.empty";
            this.m_Enigma2_PasswordTextBox.UseSystemPasswordChar = true;

            //
            // m_Enigma2_UsernameTextBox
            //
            this.m_Enigma2_UsernameTextBox.Location = new System.Drawing.Point(8, 39);
            this.m_Enigma2_UsernameTextBox.Name = "m_Enigma2_UsernameTextBox";
            this.m_Enigma2_UsernameTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Enigma2_UsernameTextBox.TabIndex = 2;
            this.m_Enigma2_UsernameTextBox.Text = "anonymous";

            //
            // m_Enigma2_PasswordLabel
            //
            this.m_Enigma2_PasswordLabel.Location = new System.Drawing.Point(170, 23);
            this.m_Enigma2_PasswordLabel.Name = "m_Enigma2_PasswordLabel";
            this.m_Enigma2_PasswordLabel.Size = new System.Drawing.Size(155, 13);
            this.m_Enigma2_PasswordLabel.TabIndex = 1;
            this.m_Enigma2_PasswordLabel.Text = "Password";

            //
            // m_Enigma2_UsernameLabel
            //
            this.m_Enigma2_UsernameLabel.Location = new System.Drawing.Point(6, 23);
            this.m_Enigma2_UsernameLabel.Name = "m_Enigma2_UsernameLabel";
            this.m_Enigma2_UsernameLabel.Size = new System.Drawing.Size(157, 13);
            this.m_Enigma2_UsernameLabel.TabIndex = 0;
            this.m_Enigma2_UsernameLabel.Text = "Username";

            //
            // m_Enigma2_ServiceTypesGroupBox
            //
            this.m_Enigma2_ServiceTypesGroupBox.Controls.Add(this.m_Enigma2_ServiceTypesHelpButton);
            this.m_Enigma2_ServiceTypesGroupBox.Controls.Add(this.m_Enigma2_ServiceTypesDefaultButton);
            this.m_Enigma2_ServiceTypesGroupBox.Controls.Add(this.m_Enigma2_RadioServiceTypesLabel);
            this.m_Enigma2_ServiceTypesGroupBox.Controls.Add(this.m_Enigma2_TVServiceTypesTextBox);
            this.m_Enigma2_ServiceTypesGroupBox.Controls.Add(this.m_Enigma2_RadioServiceTypesTextBox);
            this.m_Enigma2_ServiceTypesGroupBox.Controls.Add(this.m_Enigma2_TVServiceTypesLabel);
            this.m_Enigma2_ServiceTypesGroupBox.Location = new System.Drawing.Point(3, 399);
            this.m_Enigma2_ServiceTypesGroupBox.Name = "m_Enigma2_ServiceTypesGroupBox";
            this.m_Enigma2_ServiceTypesGroupBox.Size = new System.Drawing.Size(335, 106);
            this.m_Enigma2_ServiceTypesGroupBox.TabIndex = 7;
            this.m_Enigma2_ServiceTypesGroupBox.TabStop = false;
            this.m_Enigma2_ServiceTypesGroupBox.Text = "Service Types";

            //
            // m_Enigma2_ServiceTypesHelpButton
            //
            this.m_Enigma2_ServiceTypesHelpButton.Location = new System.Drawing.Point(170, 71);
            this.m_Enigma2_ServiceTypesHelpButton.Name = "m_Enigma2_ServiceTypesHelpButton";
            this.m_Enigma2_ServiceTypesHelpButton.Size = new System.Drawing.Size(155, 23);
            this.m_Enigma2_ServiceTypesHelpButton.TabIndex = 19;
            this.m_Enigma2_ServiceTypesHelpButton.Text = "Help";
            this.m_Enigma2_ServiceTypesHelpButton.UseVisualStyleBackColor = true;
            this.m_Enigma2_ServiceTypesHelpButton.Click += new System.EventHandler(this.m_Enigma2_ServiceTypesHelpButton_Click);

            //
            // m_Enigma2_ServiceTypesDefaultButton
            //
            this.m_Enigma2_ServiceTypesDefaultButton.Location = new System.Drawing.Point(8, 71);
            this.m_Enigma2_ServiceTypesDefaultButton.Name = "m_Enigma2_ServiceTypesDefaultButton";
            this.m_Enigma2_ServiceTypesDefaultButton.Size = new System.Drawing.Size(155, 23);
            this.m_Enigma2_ServiceTypesDefaultButton.TabIndex = 18;
            this.m_Enigma2_ServiceTypesDefaultButton.Text = "Set Defaults";
            this.m_Enigma2_ServiceTypesDefaultButton.UseVisualStyleBackColor = true;
            this.m_Enigma2_ServiceTypesDefaultButton.Click += new System.EventHandler(this.m_Enigma2_ServiceTypesDefaultButton_Click);

            //
            // m_Enigma2_RadioServiceTypesLabel
            //
            this.m_Enigma2_RadioServiceTypesLabel.AutoSize = true;
            this.m_Enigma2_RadioServiceTypesLabel.Location = new System.Drawing.Point(170, 23);
            this.m_Enigma2_RadioServiceTypesLabel.Name = "m_Enigma2_RadioServiceTypesLabel";
            this.m_Enigma2_RadioServiceTypesLabel.Size = new System.Drawing.Size(106, 13);
            this.m_Enigma2_RadioServiceTypesLabel.TabIndex = 17;
            this.m_Enigma2_RadioServiceTypesLabel.Text = "Radio Service Types";

            //
            // m_Enigma2_TVServiceTypesTextBox
            //
            this.m_Enigma2_TVServiceTypesTextBox.Location = new System.Drawing.Point(8, 39);
            this.m_Enigma2_TVServiceTypesTextBox.Name = "m_Enigma2_TVServiceTypesTextBox";
            this.m_Enigma2_TVServiceTypesTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Enigma2_TVServiceTypesTextBox.TabIndex = 14;

            //
            // m_Enigma2_RadioServiceTypesTextBox
            //
            this.m_Enigma2_RadioServiceTypesTextBox.Location = new System.Drawing.Point(170, 39);
            this.m_Enigma2_RadioServiceTypesTextBox.Name = "m_Enigma2_RadioServiceTypesTextBox";
            this.m_Enigma2_RadioServiceTypesTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Enigma2_RadioServiceTypesTextBox.TabIndex = 15;

            //
            // m_Enigma2_TVServiceTypesLabel
            //
            this.m_Enigma2_TVServiceTypesLabel.AutoSize = true;
            this.m_Enigma2_TVServiceTypesLabel.Location = new System.Drawing.Point(6, 23);
            this.m_Enigma2_TVServiceTypesLabel.Name = "m_Enigma2_TVServiceTypesLabel";
            this.m_Enigma2_TVServiceTypesLabel.Size = new System.Drawing.Size(92, 13);
            this.m_Enigma2_TVServiceTypesLabel.TabIndex = 16;
            this.m_Enigma2_TVServiceTypesLabel.Text = "TV Service Types";

            //
            // m_Enigma2_TelnetGroupBox
            //
            this.m_Enigma2_TelnetGroupBox.Controls.Add(this.m_Enigma2_TelnetPortLabel);
            this.m_Enigma2_TelnetGroupBox.Controls.Add(this.m_Enigma2_TelnetPortTextBox);
            this.m_Enigma2_TelnetGroupBox.Controls.Add(this.m_Enigma2_RebootViaTelnetCheckBox);
            this.m_Enigma2_TelnetGroupBox.Controls.Add(this.m_Enigma2_TelnetPasswordTextBox);
            this.m_Enigma2_TelnetGroupBox.Controls.Add(this.m_Enigma2_TelnetUsernameTextBox);
            this.m_Enigma2_TelnetGroupBox.Controls.Add(this.m_Enigma2_TelnetPasswordLabel);
            this.m_Enigma2_TelnetGroupBox.Controls.Add(this.m_Enigma2_TelnetUsernameLabel);
            this.m_Enigma2_TelnetGroupBox.Location = new System.Drawing.Point(3, 258);
            this.m_Enigma2_TelnetGroupBox.Name = "m_Enigma2_TelnetGroupBox";
            this.m_Enigma2_TelnetGroupBox.Size = new System.Drawing.Size(335, 135);
            this.m_Enigma2_TelnetGroupBox.TabIndex = 6;
            this.m_Enigma2_TelnetGroupBox.TabStop = false;
            this.m_Enigma2_TelnetGroupBox.Text = "Telnet";

            //
            // m_Enigma2_TelnetPortLabel
            //
            this.m_Enigma2_TelnetPortLabel.Location = new System.Drawing.Point(6, 69);
            this.m_Enigma2_TelnetPortLabel.Name = "m_Enigma2_TelnetPortLabel";
            this.m_Enigma2_TelnetPortLabel.Size = new System.Drawing.Size(100, 13);
            this.m_Enigma2_TelnetPortLabel.TabIndex = 10;
            this.m_Enigma2_TelnetPortLabel.Text = "Port";

            //
            // m_Enigma2_TelnetPortTextBox
            //
            this.m_Enigma2_TelnetPortTextBox.Location = new System.Drawing.Point(8, 85);
            this.m_Enigma2_TelnetPortTextBox.Name = "m_Enigma2_TelnetPortTextBox";
            this.m_Enigma2_TelnetPortTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Enigma2_TelnetPortTextBox.TabIndex = 9;

            //
            // m_Enigma2_RebootViaTelnetCheckBox
            //
            this.m_Enigma2_RebootViaTelnetCheckBox.AutoSize = true;
            this.m_Enigma2_RebootViaTelnetCheckBox.Location = new System.Drawing.Point(9, 115);
            this.m_Enigma2_RebootViaTelnetCheckBox.Name = "m_Enigma2_RebootViaTelnetCheckBox";
            this.m_Enigma2_RebootViaTelnetCheckBox.Size = new System.Drawing.Size(164, 17);
            this.m_Enigma2_RebootViaTelnetCheckBox.TabIndex = 8;
            this.m_Enigma2_RebootViaTelnetCheckBox.Text = "Reboot Enigma2 after upload";
            this.m_Enigma2_RebootViaTelnetCheckBox.UseVisualStyleBackColor = true;

            //
            // m_Enigma2_TelnetPasswordTextBox
            //
            this.m_Enigma2_TelnetPasswordTextBox.Location = new System.Drawing.Point(170, 39);
            this.m_Enigma2_TelnetPasswordTextBox.Name = "m_Enigma2_TelnetPasswordTextBox";
            this.m_Enigma2_TelnetPasswordTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Enigma2_TelnetPasswordTextBox.TabIndex = 7;
            this.m_Enigma2_TelnetPasswordTextBox.Text = "string.empty";
            this.m_Enigma2_TelnetPasswordTextBox.UseSystemPasswordChar = true;

            //
            // m_Enigma2_TelnetUsernameTextBox
            //
            this.m_Enigma2_TelnetUsernameTextBox.Location = new System.Drawing.Point(9, 39);
            this.m_Enigma2_TelnetUsernameTextBox.Name = "m_Enigma2_TelnetUsernameTextBox";
            this.m_Enigma2_TelnetUsernameTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Enigma2_TelnetUsernameTextBox.TabIndex = 6;
            this.m_Enigma2_TelnetUsernameTextBox.Text = "anonymous";

            //
            // m_Enigma2_TelnetPasswordLabel
            //
            this.m_Enigma2_TelnetPasswordLabel.Location = new System.Drawing.Point(170, 23);
            this.m_Enigma2_TelnetPasswordLabel.Name = "m_Enigma2_TelnetPasswordLabel";
            this.m_Enigma2_TelnetPasswordLabel.Size = new System.Drawing.Size(155, 13);
            this.m_Enigma2_TelnetPasswordLabel.TabIndex = 5;
            this.m_Enigma2_TelnetPasswordLabel.Text = "Password";

            //
            // m_Enigma2_TelnetUsernameLabel
            //
            this.m_Enigma2_TelnetUsernameLabel.Location = new System.Drawing.Point(6, 23);
            this.m_Enigma2_TelnetUsernameLabel.Name = "m_Enigma2_TelnetUsernameLabel";
            this.m_Enigma2_TelnetUsernameLabel.Size = new System.Drawing.Size(167, 13);
            this.m_Enigma2_TelnetUsernameLabel.TabIndex = 4;
            this.m_Enigma2_TelnetUsernameLabel.Text = "Username";

            //
            // m_TabPageUFS910RAW
            //
            this.m_TabPageUFS910RAW.Controls.Add(this.m_UFS910RAW_FtpGroupBox);
            this.m_TabPageUFS910RAW.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageUFS910RAW.Name = "m_TabPageUFS910RAW";
            this.m_TabPageUFS910RAW.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageUFS910RAW.Size = new System.Drawing.Size(362, 369);
            this.m_TabPageUFS910RAW.TabIndex = 1;
            this.m_TabPageUFS910RAW.Text = "UFS910 - RAW";
            this.m_TabPageUFS910RAW.UseVisualStyleBackColor = true;

            //
            // m_TabPageUFS910XML
            //
            this.m_TabPageUFS910XML.Controls.Add(this.m_UFS910XML_ConnectionSettings_GroupBox1);
            this.m_TabPageUFS910XML.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageUFS910XML.Name = "m_TabPageUFS910XML";
            this.m_TabPageUFS910XML.Size = new System.Drawing.Size(362, 369);
            this.m_TabPageUFS910XML.TabIndex = 3;
            this.m_TabPageUFS910XML.Text = "UFS910 - XML";
            this.m_TabPageUFS910XML.UseVisualStyleBackColor = true;

            //
            // m_UFS910XML_ConnectionSettings_GroupBox1
            //
            this.m_UFS910XML_ConnectionSettings_GroupBox1.Controls.Add(this.m_UFS910XML_Port_Label);
            this.m_UFS910XML_ConnectionSettings_GroupBox1.Controls.Add(this.m_UFS910XML_TestConnection_Button);
            this.m_UFS910XML_ConnectionSettings_GroupBox1.Controls.Add(this.m_UFS910XML_IP_Label);
            this.m_UFS910XML_ConnectionSettings_GroupBox1.Controls.Add(this.m_UFS910XML_IP_TextBox);
            this.m_UFS910XML_ConnectionSettings_GroupBox1.Controls.Add(this.m_UFS910XML_Port_TextBox);
            this.m_UFS910XML_ConnectionSettings_GroupBox1.Location = new System.Drawing.Point(6, 6);
            this.m_UFS910XML_ConnectionSettings_GroupBox1.Name = "m_UFS910XML_ConnectionSettings_GroupBox1";
            this.m_UFS910XML_ConnectionSettings_GroupBox1.Size = new System.Drawing.Size(350, 117);
            this.m_UFS910XML_ConnectionSettings_GroupBox1.TabIndex = 3;
            this.m_UFS910XML_ConnectionSettings_GroupBox1.TabStop = false;
            this.m_UFS910XML_ConnectionSettings_GroupBox1.Text = "Connection Settings";

            //
            // m_UFS910XML_Port_Label
            //
            this.m_UFS910XML_Port_Label.AutoSize = true;
            this.m_UFS910XML_Port_Label.Location = new System.Drawing.Point(180, 23);
            this.m_UFS910XML_Port_Label.Name = "m_UFS910XML_Port_Label";
            this.m_UFS910XML_Port_Label.Size = new System.Drawing.Size(26, 13);
            this.m_UFS910XML_Port_Label.TabIndex = 3;
            this.m_UFS910XML_Port_Label.Text = "Port";

            //
            // m_UFS910XML_TestConnection_Button
            //
            this.m_UFS910XML_TestConnection_Button.Location = new System.Drawing.Point(8, 76);
            this.m_UFS910XML_TestConnection_Button.Name = "m_UFS910XML_TestConnection_Button";
            this.m_UFS910XML_TestConnection_Button.Size = new System.Drawing.Size(162, 23);
            this.m_UFS910XML_TestConnection_Button.TabIndex = 2;
            this.m_UFS910XML_TestConnection_Button.Text = "Test connection";
            this.m_UFS910XML_TestConnection_Button.UseVisualStyleBackColor = true;
            this.m_UFS910XML_TestConnection_Button.Click += new System.EventHandler(this.m_UFS910XML_TestConnection_Button_Click);

            //
            // m_UFS910XML_IP_Label
            //
            this.m_UFS910XML_IP_Label.AutoSize = true;
            this.m_UFS910XML_IP_Label.Location = new System.Drawing.Point(6, 23);
            this.m_UFS910XML_IP_Label.Name = "m_UFS910XML_IP_Label";
            this.m_UFS910XML_IP_Label.Size = new System.Drawing.Size(17, 13);
            this.m_UFS910XML_IP_Label.TabIndex = 2;
            this.m_UFS910XML_IP_Label.Text = "IP";

            //
            // m_UFS910XML_IP_TextBox
            //
            this.m_UFS910XML_IP_TextBox.Location = new System.Drawing.Point(8, 39);
            this.m_UFS910XML_IP_TextBox.Name = "m_UFS910XML_IP_TextBox";
            this.m_UFS910XML_IP_TextBox.Size = new System.Drawing.Size(162, 20);
            this.m_UFS910XML_IP_TextBox.TabIndex = 0;
            this.m_UFS910XML_IP_TextBox.Text = "192.168.1.100";

            //
            // m_UFS910XML_Port_TextBox
            //
            this.m_UFS910XML_Port_TextBox.Enabled = false;
            this.m_UFS910XML_Port_TextBox.Location = new System.Drawing.Point(180, 39);
            this.m_UFS910XML_Port_TextBox.Name = "m_UFS910XML_Port_TextBox";
            this.m_UFS910XML_Port_TextBox.Size = new System.Drawing.Size(162, 20);
            this.m_UFS910XML_Port_TextBox.TabIndex = 1;
            this.m_UFS910XML_Port_TextBox.Text = "34004";

            //
            // m_TabPageUFS922
            //
            this.m_TabPageUFS922.Controls.Add(this.m_UFS922_FtpGroupBox);
            this.m_TabPageUFS922.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageUFS922.Name = "m_TabPageUFS922";
            this.m_TabPageUFS922.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageUFS922.Size = new System.Drawing.Size(362, 369);
            this.m_TabPageUFS922.TabIndex = 5;
            this.m_TabPageUFS922.Text = "UFS922";
            this.m_TabPageUFS922.UseVisualStyleBackColor = true;

            //
            // m_UFS922_FtpGroupBox
            //
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_PortTextBox);
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_PortLabel);
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_RemoteFolderLabel);
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_TestConnectionButton);
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_RemoteFolderTextBox);
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_HostnameLabel);
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_HostnameTextBox);
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_PasswordTextBox);
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_UsernameTextBox);
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_PasswordLabel);
            this.m_UFS922_FtpGroupBox.Controls.Add(this.m_UFS922_UsernameLabel);
            this.m_UFS922_FtpGroupBox.Location = new System.Drawing.Point(6, 6);
            this.m_UFS922_FtpGroupBox.Name = "m_UFS922_FtpGroupBox";
            this.m_UFS922_FtpGroupBox.Size = new System.Drawing.Size(350, 205);
            this.m_UFS922_FtpGroupBox.TabIndex = 4;
            this.m_UFS922_FtpGroupBox.TabStop = false;
            this.m_UFS922_FtpGroupBox.Text = "ftp settings";

            //
            // m_UFS922_PortTextBox
            //
            this.m_UFS922_PortTextBox.Location = new System.Drawing.Point(180, 85);
            this.m_UFS922_PortTextBox.Name = "m_UFS922_PortTextBox";
            this.m_UFS922_PortTextBox.Size = new System.Drawing.Size(162, 20);
            this.m_UFS922_PortTextBox.TabIndex = 11;
            this.m_UFS922_PortTextBox.Text = "21";

            //
            // m_UFS922_PortLabel
            //
            this.m_UFS922_PortLabel.Location = new System.Drawing.Point(180, 69);
            this.m_UFS922_PortLabel.Name = "m_UFS922_PortLabel";
            this.m_UFS922_PortLabel.Size = new System.Drawing.Size(162, 13);
            this.m_UFS922_PortLabel.TabIndex = 10;
            this.m_UFS922_PortLabel.Text = "Port";

            //
            // m_UFS922_RemoteFolderLabel
            //
            this.m_UFS922_RemoteFolderLabel.Location = new System.Drawing.Point(6, 115);
            this.m_UFS922_RemoteFolderLabel.Name = "m_UFS922_RemoteFolderLabel";
            this.m_UFS922_RemoteFolderLabel.Size = new System.Drawing.Size(169, 13);
            this.m_UFS922_RemoteFolderLabel.TabIndex = 9;
            this.m_UFS922_RemoteFolderLabel.Text = "Folder on receiver";

            //
            // m_UFS922_TestConnectionButton
            //
            this.m_UFS922_TestConnectionButton.Location = new System.Drawing.Point(8, 166);
            this.m_UFS922_TestConnectionButton.Name = "m_UFS922_TestConnectionButton";
            this.m_UFS922_TestConnectionButton.Size = new System.Drawing.Size(162, 23);
            this.m_UFS922_TestConnectionButton.TabIndex = 8;
            this.m_UFS922_TestConnectionButton.Text = "Test connection";
            this.m_UFS922_TestConnectionButton.UseVisualStyleBackColor = true;
            this.m_UFS922_TestConnectionButton.Click += new System.EventHandler(this.m_UFS922_TestConnectionButton_Click);

            //
            // m_UFS922_RemoteFolderTextBox
            //
            this.m_UFS922_RemoteFolderTextBox.Enabled = false;
            this.m_UFS922_RemoteFolderTextBox.Location = new System.Drawing.Point(8, 131);
            this.m_UFS922_RemoteFolderTextBox.Name = "m_UFS922_RemoteFolderTextBox";
            this.m_UFS922_RemoteFolderTextBox.Size = new System.Drawing.Size(334, 20);
            this.m_UFS922_RemoteFolderTextBox.TabIndex = 6;

            //
            // m_UFS922_HostnameLabel
            //
            this.m_UFS922_HostnameLabel.Location = new System.Drawing.Point(6, 69);
            this.m_UFS922_HostnameLabel.Name = "m_UFS922_HostnameLabel";
            this.m_UFS922_HostnameLabel.Size = new System.Drawing.Size(164, 13);
            this.m_UFS922_HostnameLabel.TabIndex = 5;
            this.m_UFS922_HostnameLabel.Text = "Hostname";

            //
            // m_UFS922_HostnameTextBox
            //
            this.m_UFS922_HostnameTextBox.Location = new System.Drawing.Point(8, 85);
            this.m_UFS922_HostnameTextBox.Name = "m_UFS922_HostnameTextBox";
            this.m_UFS922_HostnameTextBox.Size = new System.Drawing.Size(162, 20);
            this.m_UFS922_HostnameTextBox.TabIndex = 4;
            this.m_UFS922_HostnameTextBox.Text = "ftp.host.com";

            //
            // m_UFS922_PasswordTextBox
            //
            this.m_UFS922_PasswordTextBox.Location = new System.Drawing.Point(180, 39);
            this.m_UFS922_PasswordTextBox.Name = "m_UFS922_PasswordTextBox";
            this.m_UFS922_PasswordTextBox.Size = new System.Drawing.Size(162, 20);
            this.m_UFS922_PasswordTextBox.TabIndex = 3;
            this.m_UFS922_PasswordTextBox.Text = "string.empty";
            this.m_UFS922_PasswordTextBox.UseSystemPasswordChar = true;

            //
            // m_UFS922_UsernameTextBox
            //
            this.m_UFS922_UsernameTextBox.Location = new System.Drawing.Point(8, 39);
            this.m_UFS922_UsernameTextBox.Name = "m_UFS922_UsernameTextBox";
            this.m_UFS922_UsernameTextBox.Size = new System.Drawing.Size(162, 20);
            this.m_UFS922_UsernameTextBox.TabIndex = 2;
            this.m_UFS922_UsernameTextBox.Text = "anonymous";

            //
            // m_UFS922_PasswordLabel
            //
            this.m_UFS922_PasswordLabel.Location = new System.Drawing.Point(180, 23);
            this.m_UFS922_PasswordLabel.Name = "m_UFS922_PasswordLabel";
            this.m_UFS922_PasswordLabel.Size = new System.Drawing.Size(162, 13);
            this.m_UFS922_PasswordLabel.TabIndex = 1;
            this.m_UFS922_PasswordLabel.Text = "Password";

            //
            // m_UFS922_UsernameLabel
            //
            this.m_UFS922_UsernameLabel.Location = new System.Drawing.Point(6, 23);
            this.m_UFS922_UsernameLabel.Name = "m_UFS922_UsernameLabel";
            this.m_UFS922_UsernameLabel.Size = new System.Drawing.Size(162, 13);
            this.m_UFS922_UsernameLabel.TabIndex = 0;
            this.m_UFS922_UsernameLabel.Text = "Username";

            //
            // m_TabPageTitan
            //
            this.m_TabPageTitan.AutoScroll = true;
            this.m_TabPageTitan.Controls.Add(this.m_PanelTitan);
            this.m_TabPageTitan.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageTitan.Name = "m_TabPageTitan";
            this.m_TabPageTitan.Size = new System.Drawing.Size(362, 369);
            this.m_TabPageTitan.TabIndex = 6;
            this.m_TabPageTitan.Text = "Titan";
            this.m_TabPageTitan.UseVisualStyleBackColor = true;

            //
            // m_PanelTitan
            //
            this.m_PanelTitan.Controls.Add(this.m_Titan_PiconGroupBox);
            this.m_PanelTitan.Controls.Add(this.m_Titan_FtpGroupBox);
            this.m_PanelTitan.Controls.Add(this.m_Titan_TelnetGroupBox);
            this.m_PanelTitan.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTitan.Name = "m_PanelTitan";
            this.m_PanelTitan.Size = new System.Drawing.Size(342, 460);
            this.m_PanelTitan.TabIndex = 12;

            //
            // m_Titan_PiconGroupBox
            //
            this.m_Titan_PiconGroupBox.Controls.Add(this.m_Titan_PiconUploadDownloadCheckBox);
            this.m_Titan_PiconGroupBox.Controls.Add(this.m_Titan_PiconRemoteFolderTextBox);
            this.m_Titan_PiconGroupBox.Controls.Add(this.m_Titan_PiconRemoteFolderLabel);
            this.m_Titan_PiconGroupBox.Location = new System.Drawing.Point(3, 354);
            this.m_Titan_PiconGroupBox.Name = "m_Titan_PiconGroupBox";
            this.m_Titan_PiconGroupBox.Size = new System.Drawing.Size(335, 97);
            this.m_Titan_PiconGroupBox.TabIndex = 8;
            this.m_Titan_PiconGroupBox.TabStop = false;
            this.m_Titan_PiconGroupBox.Text = "Picons";

            //
            // m_Titan_PiconUploadDownloadCheckBox
            //
            this.m_Titan_PiconUploadDownloadCheckBox.AutoSize = true;
            this.m_Titan_PiconUploadDownloadCheckBox.Location = new System.Drawing.Point(9, 70);
            this.m_Titan_PiconUploadDownloadCheckBox.Name = "m_Titan_PiconUploadDownloadCheckBox";
            this.m_Titan_PiconUploadDownloadCheckBox.Size = new System.Drawing.Size(154, 17);
            this.m_Titan_PiconUploadDownloadCheckBox.TabIndex = 2;
            this.m_Titan_PiconUploadDownloadCheckBox.Text = "Upload / Download Picons";
            this.m_Titan_PiconUploadDownloadCheckBox.UseVisualStyleBackColor = true;

            //
            // m_Titan_PiconRemoteFolderTextBox
            //
            this.m_Titan_PiconRemoteFolderTextBox.Location = new System.Drawing.Point(8, 39);
            this.m_Titan_PiconRemoteFolderTextBox.Name = "m_Titan_PiconRemoteFolderTextBox";
            this.m_Titan_PiconRemoteFolderTextBox.Size = new System.Drawing.Size(317, 20);
            this.m_Titan_PiconRemoteFolderTextBox.TabIndex = 1;

            //
            // m_Titan_PiconRemoteFolderLabel
            //
            this.m_Titan_PiconRemoteFolderLabel.Location = new System.Drawing.Point(6, 23);
            this.m_Titan_PiconRemoteFolderLabel.Name = "m_Titan_PiconRemoteFolderLabel";
            this.m_Titan_PiconRemoteFolderLabel.Size = new System.Drawing.Size(157, 13);
            this.m_Titan_PiconRemoteFolderLabel.TabIndex = 0;
            this.m_Titan_PiconRemoteFolderLabel.Text = "Folder on receiver";

            //
            // m_Titan_FtpGroupBox
            //
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_FtpPortLabel);
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_FtpPortTextBox);
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_RemoteFolderLabel);
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_TestConnectionButton);
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_RemoteFolderTextBox);
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_HostnameLabel);
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_HostnameTextBox);
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_PasswordTextBox);
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_UsernameTextBox);
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_PasswordLabel);
            this.m_Titan_FtpGroupBox.Controls.Add(this.m_Titan_UsernameLabel);
            this.m_Titan_FtpGroupBox.Location = new System.Drawing.Point(3, 3);
            this.m_Titan_FtpGroupBox.Name = "m_Titan_FtpGroupBox";
            this.m_Titan_FtpGroupBox.Size = new System.Drawing.Size(335, 205);
            this.m_Titan_FtpGroupBox.TabIndex = 5;
            this.m_Titan_FtpGroupBox.TabStop = false;
            this.m_Titan_FtpGroupBox.Text = "ftp settings";

            //
            // m_Titan_FtpPortLabel
            //
            this.m_Titan_FtpPortLabel.Location = new System.Drawing.Point(167, 69);
            this.m_Titan_FtpPortLabel.Name = "m_Titan_FtpPortLabel";
            this.m_Titan_FtpPortLabel.Size = new System.Drawing.Size(158, 13);
            this.m_Titan_FtpPortLabel.TabIndex = 11;
            this.m_Titan_FtpPortLabel.Text = "Port";

            //
            // m_Titan_FtpPortTextBox
            //
            this.m_Titan_FtpPortTextBox.Location = new System.Drawing.Point(170, 85);
            this.m_Titan_FtpPortTextBox.Name = "m_Titan_FtpPortTextBox";
            this.m_Titan_FtpPortTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Titan_FtpPortTextBox.TabIndex = 10;

            //
            // m_Titan_RemoteFolderLabel
            //
            this.m_Titan_RemoteFolderLabel.Location = new System.Drawing.Point(6, 115);
            this.m_Titan_RemoteFolderLabel.Name = "m_Titan_RemoteFolderLabel";
            this.m_Titan_RemoteFolderLabel.Size = new System.Drawing.Size(169, 13);
            this.m_Titan_RemoteFolderLabel.TabIndex = 9;
            this.m_Titan_RemoteFolderLabel.Text = "Folder on receiver";

            //
            // m_Titan_TestConnectionButton
            //
            this.m_Titan_TestConnectionButton.Location = new System.Drawing.Point(8, 166);
            this.m_Titan_TestConnectionButton.Name = "m_Titan_TestConnectionButton";
            this.m_Titan_TestConnectionButton.Size = new System.Drawing.Size(162, 23);
            this.m_Titan_TestConnectionButton.TabIndex = 8;
            this.m_Titan_TestConnectionButton.Text = "Test connection";
            this.m_Titan_TestConnectionButton.UseVisualStyleBackColor = true;
            this.m_Titan_TestConnectionButton.Click += new System.EventHandler(this.m_Titan_TestConnectionButton_Click);

            //
            // m_Titan_RemoteFolderTextBox
            //
            this.m_Titan_RemoteFolderTextBox.Location = new System.Drawing.Point(8, 131);
            this.m_Titan_RemoteFolderTextBox.Name = "m_Titan_RemoteFolderTextBox";
            this.m_Titan_RemoteFolderTextBox.Size = new System.Drawing.Size(317, 20);
            this.m_Titan_RemoteFolderTextBox.TabIndex = 6;

            //
            // m_Titan_HostnameLabel
            //
            this.m_Titan_HostnameLabel.Location = new System.Drawing.Point(6, 69);
            this.m_Titan_HostnameLabel.Name = "m_Titan_HostnameLabel";
            this.m_Titan_HostnameLabel.Size = new System.Drawing.Size(157, 13);
            this.m_Titan_HostnameLabel.TabIndex = 5;
            this.m_Titan_HostnameLabel.Text = "Hostname";

            //
            // m_Titan_HostnameTextBox
            //
            this.m_Titan_HostnameTextBox.Location = new System.Drawing.Point(8, 85);
            this.m_Titan_HostnameTextBox.Name = "m_Titan_HostnameTextBox";
            this.m_Titan_HostnameTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Titan_HostnameTextBox.TabIndex = 4;
            this.m_Titan_HostnameTextBox.Text = "ftp.host.com";

            //
            // m_Titan_PasswordTextBox
            //
            this.m_Titan_PasswordTextBox.Location = new System.Drawing.Point(170, 39);
            this.m_Titan_PasswordTextBox.Name = "m_Titan_PasswordTextBox";
            this.m_Titan_PasswordTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Titan_PasswordTextBox.TabIndex = 3;
            this.m_Titan_PasswordTextBox.Text = "string.empty";
            this.m_Titan_PasswordTextBox.UseSystemPasswordChar = true;

            //
            // m_Titan_UsernameTextBox
            //
            this.m_Titan_UsernameTextBox.Location = new System.Drawing.Point(8, 39);
            this.m_Titan_UsernameTextBox.Name = "m_Titan_UsernameTextBox";
            this.m_Titan_UsernameTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Titan_UsernameTextBox.TabIndex = 2;
            this.m_Titan_UsernameTextBox.Text = "anonymous";

            //
            // m_Titan_PasswordLabel
            //
            this.m_Titan_PasswordLabel.Location = new System.Drawing.Point(167, 23);
            this.m_Titan_PasswordLabel.Name = "m_Titan_PasswordLabel";
            this.m_Titan_PasswordLabel.Size = new System.Drawing.Size(158, 13);
            this.m_Titan_PasswordLabel.TabIndex = 1;
            this.m_Titan_PasswordLabel.Text = "Password";

            //
            // m_Titan_UsernameLabel
            //
            this.m_Titan_UsernameLabel.Location = new System.Drawing.Point(6, 23);
            this.m_Titan_UsernameLabel.Name = "m_Titan_UsernameLabel";
            this.m_Titan_UsernameLabel.Size = new System.Drawing.Size(157, 13);
            this.m_Titan_UsernameLabel.TabIndex = 0;
            this.m_Titan_UsernameLabel.Text = "Username";

            //
            // m_Titan_TelnetGroupBox
            //
            this.m_Titan_TelnetGroupBox.Controls.Add(this.m_Titan_TelnetPortLabel);
            this.m_Titan_TelnetGroupBox.Controls.Add(this.m_Titan_TelnetPortTextBox);
            this.m_Titan_TelnetGroupBox.Controls.Add(this.m_Titan_RebootViaTelnetCheckBox);
            this.m_Titan_TelnetGroupBox.Controls.Add(this.m_Titan_TelnetPasswordTextBox);
            this.m_Titan_TelnetGroupBox.Controls.Add(this.m_Titan_TelnetUsernameTextBox);
            this.m_Titan_TelnetGroupBox.Controls.Add(this.m_Titan_TelnetPasswordLabel);
            this.m_Titan_TelnetGroupBox.Controls.Add(this.m_Titan_TelnetUsernameLabel);
            this.m_Titan_TelnetGroupBox.Location = new System.Drawing.Point(3, 211);
            this.m_Titan_TelnetGroupBox.Name = "m_Titan_TelnetGroupBox";
            this.m_Titan_TelnetGroupBox.Size = new System.Drawing.Size(335, 140);
            this.m_Titan_TelnetGroupBox.TabIndex = 7;
            this.m_Titan_TelnetGroupBox.TabStop = false;
            this.m_Titan_TelnetGroupBox.Text = "Telnet";

            //
            // m_Titan_TelnetPortLabel
            //
            this.m_Titan_TelnetPortLabel.Location = new System.Drawing.Point(6, 69);
            this.m_Titan_TelnetPortLabel.Name = "m_Titan_TelnetPortLabel";
            this.m_Titan_TelnetPortLabel.Size = new System.Drawing.Size(100, 13);
            this.m_Titan_TelnetPortLabel.TabIndex = 10;
            this.m_Titan_TelnetPortLabel.Text = "Port";

            //
            // m_Titan_TelnetPortTextBox
            //
            this.m_Titan_TelnetPortTextBox.Location = new System.Drawing.Point(8, 85);
            this.m_Titan_TelnetPortTextBox.Name = "m_Titan_TelnetPortTextBox";
            this.m_Titan_TelnetPortTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Titan_TelnetPortTextBox.TabIndex = 9;

            //
            // m_Titan_RebootViaTelnetCheckBox
            //
            this.m_Titan_RebootViaTelnetCheckBox.AutoSize = true;
            this.m_Titan_RebootViaTelnetCheckBox.Location = new System.Drawing.Point(9, 115);
            this.m_Titan_RebootViaTelnetCheckBox.Name = "m_Titan_RebootViaTelnetCheckBox";
            this.m_Titan_RebootViaTelnetCheckBox.Size = new System.Drawing.Size(147, 17);
            this.m_Titan_RebootViaTelnetCheckBox.TabIndex = 8;
            this.m_Titan_RebootViaTelnetCheckBox.Text = "Reboot Titan after upload";
            this.m_Titan_RebootViaTelnetCheckBox.UseVisualStyleBackColor = true;

            //
            // m_Titan_TelnetPasswordTextBox
            //
            this.m_Titan_TelnetPasswordTextBox.Location = new System.Drawing.Point(170, 39);
            this.m_Titan_TelnetPasswordTextBox.Name = "m_Titan_TelnetPasswordTextBox";
            this.m_Titan_TelnetPasswordTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Titan_TelnetPasswordTextBox.TabIndex = 7;
            this.m_Titan_TelnetPasswordTextBox.Text = "string.empty";
            this.m_Titan_TelnetPasswordTextBox.UseSystemPasswordChar = true;

            //
            // m_Titan_TelnetUsernameTextBox
            //
            this.m_Titan_TelnetUsernameTextBox.Location = new System.Drawing.Point(8, 39);
            this.m_Titan_TelnetUsernameTextBox.Name = "m_Titan_TelnetUsernameTextBox";
            this.m_Titan_TelnetUsernameTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_Titan_TelnetUsernameTextBox.TabIndex = 6;
            this.m_Titan_TelnetUsernameTextBox.Text = "anonymous";

            //
            // m_Titan_TelnetPasswordLabel
            //
            this.m_Titan_TelnetPasswordLabel.Location = new System.Drawing.Point(167, 23);
            this.m_Titan_TelnetPasswordLabel.Name = "m_Titan_TelnetPasswordLabel";
            this.m_Titan_TelnetPasswordLabel.Size = new System.Drawing.Size(158, 13);
            this.m_Titan_TelnetPasswordLabel.TabIndex = 5;
            this.m_Titan_TelnetPasswordLabel.Text = "Password";

            //
            // m_Titan_TelnetUsernameLabel
            //
            this.m_Titan_TelnetUsernameLabel.Location = new System.Drawing.Point(6, 23);
            this.m_Titan_TelnetUsernameLabel.Name = "m_Titan_TelnetUsernameLabel";
            this.m_Titan_TelnetUsernameLabel.Size = new System.Drawing.Size(157, 13);
            this.m_Titan_TelnetUsernameLabel.TabIndex = 4;
            this.m_Titan_TelnetUsernameLabel.Text = "Username";

            //
            // m_TabPageNeutrinoHD
            //
            this.m_TabPageNeutrinoHD.AutoScroll = true;
            this.m_TabPageNeutrinoHD.Controls.Add(this.m_PanelNeutrinoHD);
            this.m_TabPageNeutrinoHD.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageNeutrinoHD.Name = "m_TabPageNeutrinoHD";
            this.m_TabPageNeutrinoHD.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageNeutrinoHD.Size = new System.Drawing.Size(362, 369);
            this.m_TabPageNeutrinoHD.TabIndex = 7;
            this.m_TabPageNeutrinoHD.Text = "NeutrinoHD";
            this.m_TabPageNeutrinoHD.UseVisualStyleBackColor = true;

            //
            // m_PanelNeutrinoHD
            //
            this.m_PanelNeutrinoHD.Controls.Add(this.m_NeutrinoHD_FtpGroupBox);
            this.m_PanelNeutrinoHD.Controls.Add(this.m_NeutrinoHD_ServiceTypesGroupBox);
            this.m_PanelNeutrinoHD.Controls.Add(this.m_NeutrinoHD_TelnetGroupBox);
            this.m_PanelNeutrinoHD.Location = new System.Drawing.Point(0, 0);
            this.m_PanelNeutrinoHD.Name = "m_PanelNeutrinoHD";
            this.m_PanelNeutrinoHD.Size = new System.Drawing.Size(342, 550);
            this.m_PanelNeutrinoHD.TabIndex = 9;

            //
            // m_NeutrinoHD_FtpGroupBox
            //
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_FtpPortLabel);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_FtpPortTextBox);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_UploadSatellitesXmlCheckBox);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_RemoteFolderSatXMLTextBox);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_RemoteFolderSatXMLLabel);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_RemoteFolderLabel);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_TestConnectionButton);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_RemoteFolderTextBox);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_HostnameLabel);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_HostnameTextBox);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_PasswordTextBox);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_UsernameTextBox);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_PasswordLabel);
            this.m_NeutrinoHD_FtpGroupBox.Controls.Add(this.m_NeutrinoHD_UsernameLabel);
            this.m_NeutrinoHD_FtpGroupBox.Location = new System.Drawing.Point(3, 3);
            this.m_NeutrinoHD_FtpGroupBox.Name = "m_NeutrinoHD_FtpGroupBox";
            this.m_NeutrinoHD_FtpGroupBox.Size = new System.Drawing.Size(335, 249);
            this.m_NeutrinoHD_FtpGroupBox.TabIndex = 5;
            this.m_NeutrinoHD_FtpGroupBox.TabStop = false;
            this.m_NeutrinoHD_FtpGroupBox.Text = "ftp settings";

            //
            // m_NeutrinoHD_FtpPortLabel
            //
            this.m_NeutrinoHD_FtpPortLabel.Location = new System.Drawing.Point(170, 69);
            this.m_NeutrinoHD_FtpPortLabel.Name = "m_NeutrinoHD_FtpPortLabel";
            this.m_NeutrinoHD_FtpPortLabel.Size = new System.Drawing.Size(155, 13);
            this.m_NeutrinoHD_FtpPortLabel.TabIndex = 16;
            this.m_NeutrinoHD_FtpPortLabel.Text = "Port";

            //
            // m_NeutrinoHD_FtpPortTextBox
            //
            this.m_NeutrinoHD_FtpPortTextBox.Location = new System.Drawing.Point(170, 85);
            this.m_NeutrinoHD_FtpPortTextBox.Name = "m_NeutrinoHD_FtpPortTextBox";
            this.m_NeutrinoHD_FtpPortTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_NeutrinoHD_FtpPortTextBox.TabIndex = 15;

            //
            // m_NeutrinoHD_UploadSatellitesXmlCheckBox
            //
            this.m_NeutrinoHD_UploadSatellitesXmlCheckBox.AutoSize = true;
            this.m_NeutrinoHD_UploadSatellitesXmlCheckBox.Location = new System.Drawing.Point(182, 207);
            this.m_NeutrinoHD_UploadSatellitesXmlCheckBox.Name = "m_NeutrinoHD_UploadSatellitesXmlCheckBox";
            this.m_NeutrinoHD_UploadSatellitesXmlCheckBox.Size = new System.Drawing.Size(121, 17);
            this.m_NeutrinoHD_UploadSatellitesXmlCheckBox.TabIndex = 14;
            this.m_NeutrinoHD_UploadSatellitesXmlCheckBox.Text = "Upload satellites.xml";
            this.m_NeutrinoHD_UploadSatellitesXmlCheckBox.Visible = false;
            this.m_NeutrinoHD_UploadSatellitesXmlCheckBox.UseVisualStyleBackColor = true;

            //
            // m_NeutrinoHD_RemoteFolderSatXMLTextBox
            //
            this.m_NeutrinoHD_RemoteFolderSatXMLTextBox.Location = new System.Drawing.Point(8, 131);
            this.m_NeutrinoHD_RemoteFolderSatXMLTextBox.Name = "m_NeutrinoHD_RemoteFolderSatXMLTextBox";
            this.m_NeutrinoHD_RemoteFolderSatXMLTextBox.Size = new System.Drawing.Size(317, 20);
            this.m_NeutrinoHD_RemoteFolderSatXMLTextBox.TabIndex = 13;

            //
            // m_NeutrinoHD_RemoteFolderSatXMLLabel
            //
            this.m_NeutrinoHD_RemoteFolderSatXMLLabel.Location = new System.Drawing.Point(6, 115);
            this.m_NeutrinoHD_RemoteFolderSatXMLLabel.Name = "m_NeutrinoHD_RemoteFolderSatXMLLabel";
            this.m_NeutrinoHD_RemoteFolderSatXMLLabel.Size = new System.Drawing.Size(213, 13);
            this.m_NeutrinoHD_RemoteFolderSatXMLLabel.TabIndex = 12;
            this.m_NeutrinoHD_RemoteFolderSatXMLLabel.Text = "Folder on receiver (satellites.xml)";

            //
            // m_NeutrinoHD_RemoteFolderLabel
            //
            this.m_NeutrinoHD_RemoteFolderLabel.Location = new System.Drawing.Point(6, 161);
            this.m_NeutrinoHD_RemoteFolderLabel.Name = "m_NeutrinoHD_RemoteFolderLabel";
            this.m_NeutrinoHD_RemoteFolderLabel.Size = new System.Drawing.Size(319, 13);
            this.m_NeutrinoHD_RemoteFolderLabel.TabIndex = 9;
            this.m_NeutrinoHD_RemoteFolderLabel.Text = "Folder on receiver (services.xml/ubouquets.xml)";

            //
            // m_NeutrinoHD_TestConnectionButton
            //
            this.m_NeutrinoHD_TestConnectionButton.Location = new System.Drawing.Point(9, 203);
            this.m_NeutrinoHD_TestConnectionButton.Name = "m_NeutrinoHD_TestConnectionButton";
            this.m_NeutrinoHD_TestConnectionButton.Size = new System.Drawing.Size(155, 23);
            this.m_NeutrinoHD_TestConnectionButton.TabIndex = 8;
            this.m_NeutrinoHD_TestConnectionButton.Text = "Test connection";
            this.m_NeutrinoHD_TestConnectionButton.UseVisualStyleBackColor = true;
            this.m_NeutrinoHD_TestConnectionButton.Click += new System.EventHandler(this.m_NeutrinoHD_TestConnectionButton_Click);

            //
            // m_NeutrinoHD_RemoteFolderTextBox
            //
            this.m_NeutrinoHD_RemoteFolderTextBox.Location = new System.Drawing.Point(8, 177);
            this.m_NeutrinoHD_RemoteFolderTextBox.Name = "m_NeutrinoHD_RemoteFolderTextBox";
            this.m_NeutrinoHD_RemoteFolderTextBox.Size = new System.Drawing.Size(317, 20);
            this.m_NeutrinoHD_RemoteFolderTextBox.TabIndex = 6;

            //
            // m_NeutrinoHD_HostnameLabel
            //
            this.m_NeutrinoHD_HostnameLabel.Location = new System.Drawing.Point(6, 69);
            this.m_NeutrinoHD_HostnameLabel.Name = "m_NeutrinoHD_HostnameLabel";
            this.m_NeutrinoHD_HostnameLabel.Size = new System.Drawing.Size(157, 13);
            this.m_NeutrinoHD_HostnameLabel.TabIndex = 5;
            this.m_NeutrinoHD_HostnameLabel.Text = "Hostname";

            //
            // m_NeutrinoHD_HostnameTextBox
            //
            this.m_NeutrinoHD_HostnameTextBox.Location = new System.Drawing.Point(8, 85);
            this.m_NeutrinoHD_HostnameTextBox.Name = "m_NeutrinoHD_HostnameTextBox";
            this.m_NeutrinoHD_HostnameTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_NeutrinoHD_HostnameTextBox.TabIndex = 4;
            this.m_NeutrinoHD_HostnameTextBox.Text = "ftp.host.com";

            //
            // m_NeutrinoHD_PasswordTextBox
            //
            this.m_NeutrinoHD_PasswordTextBox.Location = new System.Drawing.Point(170, 39);
            this.m_NeutrinoHD_PasswordTextBox.Name = "m_NeutrinoHD_PasswordTextBox";
            this.m_NeutrinoHD_PasswordTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_NeutrinoHD_PasswordTextBox.TabIndex = 3;
            this.m_NeutrinoHD_PasswordTextBox.Text = "string.empty";
            this.m_NeutrinoHD_PasswordTextBox.UseSystemPasswordChar = true;

            //
            // m_NeutrinoHD_UsernameTextBox
            //
            this.m_NeutrinoHD_UsernameTextBox.Location = new System.Drawing.Point(8, 39);
            this.m_NeutrinoHD_UsernameTextBox.Name = "m_NeutrinoHD_UsernameTextBox";
            this.m_NeutrinoHD_UsernameTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_NeutrinoHD_UsernameTextBox.TabIndex = 2;
            this.m_NeutrinoHD_UsernameTextBox.Text = "anonymous";

            //
            // m_NeutrinoHD_PasswordLabel
            //
            this.m_NeutrinoHD_PasswordLabel.Location = new System.Drawing.Point(170, 23);
            this.m_NeutrinoHD_PasswordLabel.Name = "m_NeutrinoHD_PasswordLabel";
            this.m_NeutrinoHD_PasswordLabel.Size = new System.Drawing.Size(155, 13);
            this.m_NeutrinoHD_PasswordLabel.TabIndex = 1;
            this.m_NeutrinoHD_PasswordLabel.Text = "Password";

            //
            // m_NeutrinoHD_UsernameLabel
            //
            this.m_NeutrinoHD_UsernameLabel.Location = new System.Drawing.Point(6, 23);
            this.m_NeutrinoHD_UsernameLabel.Name = "m_NeutrinoHD_UsernameLabel";
            this.m_NeutrinoHD_UsernameLabel.Size = new System.Drawing.Size(157, 13);
            this.m_NeutrinoHD_UsernameLabel.TabIndex = 0;
            this.m_NeutrinoHD_UsernameLabel.Text = "Username";

            //
            // m_NeutrinoHD_ServiceTypesGroupBox
            //
            this.m_NeutrinoHD_ServiceTypesGroupBox.Controls.Add(this.m_NeutrinoHD_ServiceTypesHelpButton);
            this.m_NeutrinoHD_ServiceTypesGroupBox.Controls.Add(this.m_NeutrinoHD_ServiceTypesDefaultButton);
            this.m_NeutrinoHD_ServiceTypesGroupBox.Controls.Add(this.m_NeutrinoHD_RadioServiceTypesLabel);
            this.m_NeutrinoHD_ServiceTypesGroupBox.Controls.Add(this.m_NeutrinoHD_TVServiceTypesTextBox);
            this.m_NeutrinoHD_ServiceTypesGroupBox.Controls.Add(this.m_NeutrinoHD_RadioServiceTypesTextBox);
            this.m_NeutrinoHD_ServiceTypesGroupBox.Controls.Add(this.m_NeutrinoHD_TVServiceTypesLabel);
            this.m_NeutrinoHD_ServiceTypesGroupBox.Location = new System.Drawing.Point(4, 399);
            this.m_NeutrinoHD_ServiceTypesGroupBox.Name = "m_NeutrinoHD_ServiceTypesGroupBox";
            this.m_NeutrinoHD_ServiceTypesGroupBox.Size = new System.Drawing.Size(335, 106);
            this.m_NeutrinoHD_ServiceTypesGroupBox.TabIndex = 7;
            this.m_NeutrinoHD_ServiceTypesGroupBox.TabStop = false;
            this.m_NeutrinoHD_ServiceTypesGroupBox.Text = "Service Types";

            //
            // m_NeutrinoHD_ServiceTypesHelpButton
            //
            this.m_NeutrinoHD_ServiceTypesHelpButton.Location = new System.Drawing.Point(170, 71);
            this.m_NeutrinoHD_ServiceTypesHelpButton.Name = "m_NeutrinoHD_ServiceTypesHelpButton";
            this.m_NeutrinoHD_ServiceTypesHelpButton.Size = new System.Drawing.Size(155, 23);
            this.m_NeutrinoHD_ServiceTypesHelpButton.TabIndex = 19;
            this.m_NeutrinoHD_ServiceTypesHelpButton.Text = "Help";
            this.m_NeutrinoHD_ServiceTypesHelpButton.UseVisualStyleBackColor = true;
            this.m_NeutrinoHD_ServiceTypesHelpButton.Click += new System.EventHandler(this.m_NeutrinoHD_ServiceTypesHelpButton_Click);

            //
            // m_NeutrinoHD_ServiceTypesDefaultButton
            //
            this.m_NeutrinoHD_ServiceTypesDefaultButton.Location = new System.Drawing.Point(8, 71);
            this.m_NeutrinoHD_ServiceTypesDefaultButton.Name = "m_NeutrinoHD_ServiceTypesDefaultButton";
            this.m_NeutrinoHD_ServiceTypesDefaultButton.Size = new System.Drawing.Size(155, 23);
            this.m_NeutrinoHD_ServiceTypesDefaultButton.TabIndex = 18;
            this.m_NeutrinoHD_ServiceTypesDefaultButton.Text = "Set Defaults";
            this.m_NeutrinoHD_ServiceTypesDefaultButton.UseVisualStyleBackColor = true;
            this.m_NeutrinoHD_ServiceTypesDefaultButton.Click += new System.EventHandler(this.m_NeutrinoHD_ServiceTypesDefaultButton_Click);

            //
            // m_NeutrinoHD_RadioServiceTypesLabel
            //
            this.m_NeutrinoHD_RadioServiceTypesLabel.AutoSize = true;
            this.m_NeutrinoHD_RadioServiceTypesLabel.Location = new System.Drawing.Point(170, 23);
            this.m_NeutrinoHD_RadioServiceTypesLabel.Name = "m_NeutrinoHD_RadioServiceTypesLabel";
            this.m_NeutrinoHD_RadioServiceTypesLabel.Size = new System.Drawing.Size(106, 13);
            this.m_NeutrinoHD_RadioServiceTypesLabel.TabIndex = 17;
            this.m_NeutrinoHD_RadioServiceTypesLabel.Text = "Radio Service Types";

            //
            // m_NeutrinoHD_TVServiceTypesTextBox
            //
            this.m_NeutrinoHD_TVServiceTypesTextBox.Location = new System.Drawing.Point(8, 39);
            this.m_NeutrinoHD_TVServiceTypesTextBox.Name = "m_NeutrinoHD_TVServiceTypesTextBox";
            this.m_NeutrinoHD_TVServiceTypesTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_NeutrinoHD_TVServiceTypesTextBox.TabIndex = 14;

            //
            // m_NeutrinoHD_RadioServiceTypesTextBox
            //
            this.m_NeutrinoHD_RadioServiceTypesTextBox.Location = new System.Drawing.Point(170, 39);
            this.m_NeutrinoHD_RadioServiceTypesTextBox.Name = "m_NeutrinoHD_RadioServiceTypesTextBox";
            this.m_NeutrinoHD_RadioServiceTypesTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_NeutrinoHD_RadioServiceTypesTextBox.TabIndex = 15;

            //
            // m_NeutrinoHD_TVServiceTypesLabel
            //
            this.m_NeutrinoHD_TVServiceTypesLabel.AutoSize = true;
            this.m_NeutrinoHD_TVServiceTypesLabel.Location = new System.Drawing.Point(6, 23);
            this.m_NeutrinoHD_TVServiceTypesLabel.Name = "m_NeutrinoHD_TVServiceTypesLabel";
            this.m_NeutrinoHD_TVServiceTypesLabel.Size = new System.Drawing.Size(92, 13);
            this.m_NeutrinoHD_TVServiceTypesLabel.TabIndex = 16;
            this.m_NeutrinoHD_TVServiceTypesLabel.Text = "TV Service Types";

            //
            // m_NeutrinoHD_TelnetGroupBox
            //
            this.m_NeutrinoHD_TelnetGroupBox.Controls.Add(this.m_NeutrinoHD_TelnetPortLabel);
            this.m_NeutrinoHD_TelnetGroupBox.Controls.Add(this.m_NeutrinoHD_TelnetPortTextBox);
            this.m_NeutrinoHD_TelnetGroupBox.Controls.Add(this.m_NeutrinoHD_RebootViaTelnetCheckBox);
            this.m_NeutrinoHD_TelnetGroupBox.Controls.Add(this.m_NeutrinoHD_TelnetPasswordTextBox);
            this.m_NeutrinoHD_TelnetGroupBox.Controls.Add(this.m_NeutrinoHD_TelnetUsernameTextBox);
            this.m_NeutrinoHD_TelnetGroupBox.Controls.Add(this.m_NeutrinoHD_TelnetPasswordLabel);
            this.m_NeutrinoHD_TelnetGroupBox.Controls.Add(this.m_NeutrinoHD_TelnetUsernameLabel);
            this.m_NeutrinoHD_TelnetGroupBox.Location = new System.Drawing.Point(3, 258);
            this.m_NeutrinoHD_TelnetGroupBox.Name = "m_NeutrinoHD_TelnetGroupBox";
            this.m_NeutrinoHD_TelnetGroupBox.Size = new System.Drawing.Size(335, 135);
            this.m_NeutrinoHD_TelnetGroupBox.TabIndex = 6;
            this.m_NeutrinoHD_TelnetGroupBox.TabStop = false;
            this.m_NeutrinoHD_TelnetGroupBox.Text = "Telnet";

            //
            // m_NeutrinoHD_TelnetPortLabel
            //
            this.m_NeutrinoHD_TelnetPortLabel.AutoSize = true;
            this.m_NeutrinoHD_TelnetPortLabel.Location = new System.Drawing.Point(6, 69);
            this.m_NeutrinoHD_TelnetPortLabel.Name = "m_NeutrinoHD_TelnetPortLabel";
            this.m_NeutrinoHD_TelnetPortLabel.Size = new System.Drawing.Size(26, 13);
            this.m_NeutrinoHD_TelnetPortLabel.TabIndex = 10;
            this.m_NeutrinoHD_TelnetPortLabel.Text = "Port";

            //
            // m_NeutrinoHD_TelnetPortTextBox
            //
            this.m_NeutrinoHD_TelnetPortTextBox.Location = new System.Drawing.Point(8, 85);
            this.m_NeutrinoHD_TelnetPortTextBox.Name = "m_NeutrinoHD_TelnetPortTextBox";
            this.m_NeutrinoHD_TelnetPortTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_NeutrinoHD_TelnetPortTextBox.TabIndex = 9;

            //
            // m_NeutrinoHD_RebootViaTelnetCheckBox
            //
            this.m_NeutrinoHD_RebootViaTelnetCheckBox.AutoSize = true;
            this.m_NeutrinoHD_RebootViaTelnetCheckBox.Location = new System.Drawing.Point(9, 115);
            this.m_NeutrinoHD_RebootViaTelnetCheckBox.Name = "m_NeutrinoHD_RebootViaTelnetCheckBox";
            this.m_NeutrinoHD_RebootViaTelnetCheckBox.Size = new System.Drawing.Size(179, 17);
            this.m_NeutrinoHD_RebootViaTelnetCheckBox.TabIndex = 8;
            this.m_NeutrinoHD_RebootViaTelnetCheckBox.Text = "Reboot NeutrinoHD after upload";
            this.m_NeutrinoHD_RebootViaTelnetCheckBox.UseVisualStyleBackColor = true;

            //
            // m_NeutrinoHD_TelnetPasswordTextBox
            //
            this.m_NeutrinoHD_TelnetPasswordTextBox.Location = new System.Drawing.Point(170, 39);
            this.m_NeutrinoHD_TelnetPasswordTextBox.Name = "m_NeutrinoHD_TelnetPasswordTextBox";
            this.m_NeutrinoHD_TelnetPasswordTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_NeutrinoHD_TelnetPasswordTextBox.TabIndex = 7;
            this.m_NeutrinoHD_TelnetPasswordTextBox.Text = "string.empty";
            this.m_NeutrinoHD_TelnetPasswordTextBox.UseSystemPasswordChar = true;

            //
            // m_NeutrinoHD_TelnetUsernameTextBox
            //
            this.m_NeutrinoHD_TelnetUsernameTextBox.Location = new System.Drawing.Point(8, 39);
            this.m_NeutrinoHD_TelnetUsernameTextBox.Name = "m_NeutrinoHD_TelnetUsernameTextBox";
            this.m_NeutrinoHD_TelnetUsernameTextBox.Size = new System.Drawing.Size(155, 20);
            this.m_NeutrinoHD_TelnetUsernameTextBox.TabIndex = 6;
            this.m_NeutrinoHD_TelnetUsernameTextBox.Text = "anonymous";

            //
            // m_NeutrinoHD_TelnetPasswordLabel
            //
            this.m_NeutrinoHD_TelnetPasswordLabel.Location = new System.Drawing.Point(170, 23);
            this.m_NeutrinoHD_TelnetPasswordLabel.Name = "m_NeutrinoHD_TelnetPasswordLabel";
            this.m_NeutrinoHD_TelnetPasswordLabel.Size = new System.Drawing.Size(155, 13);
            this.m_NeutrinoHD_TelnetPasswordLabel.TabIndex = 5;
            this.m_NeutrinoHD_TelnetPasswordLabel.Text = "Password";

            //
            // m_NeutrinoHD_TelnetUsernameLabel
            //
            this.m_NeutrinoHD_TelnetUsernameLabel.Location = new System.Drawing.Point(6, 23);
            this.m_NeutrinoHD_TelnetUsernameLabel.Name = "m_NeutrinoHD_TelnetUsernameLabel";
            this.m_NeutrinoHD_TelnetUsernameLabel.Size = new System.Drawing.Size(167, 13);
            this.m_NeutrinoHD_TelnetUsernameLabel.TabIndex = 4;
            this.m_NeutrinoHD_TelnetUsernameLabel.Text = "Username";

            //
            // SettingsDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 448);
            this.Controls.Add(this.m_TabControl);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SettingsDialog";
            this.m_ColumnSortingGoupBox.ResumeLayout(false);
            this.m_ColumnSortingGoupBox.PerformLayout();
            this.m_ReceiverGroupBox.ResumeLayout(false);
            this.m_UFS910RAW_FtpGroupBox.ResumeLayout(false);
            this.m_UFS910RAW_FtpGroupBox.PerformLayout();
            this.m_TabControl.ResumeLayout(false);
            this.m_TabPageGeneral.ResumeLayout(false);
            this.m_ReceiverProfilesGroupBox.ResumeLayout(false);
            this.m_ReceiverProfilesGroupBox.PerformLayout();
            this.m_TabPagePrint.ResumeLayout(false);
            this.m_PrintGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_PrintColumnsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PrintFontSizeNumericUpDown)).EndInit();
            this.m_TabPageEnigma2.ResumeLayout(false);
            this.m_PanelEnigma2.ResumeLayout(false);
            this.m_Enigma2_FtpGroupBox.ResumeLayout(false);
            this.m_Enigma2_FtpGroupBox.PerformLayout();
            this.m_Enigma2_ServiceTypesGroupBox.ResumeLayout(false);
            this.m_Enigma2_ServiceTypesGroupBox.PerformLayout();
            this.m_Enigma2_TelnetGroupBox.ResumeLayout(false);
            this.m_Enigma2_TelnetGroupBox.PerformLayout();
            this.m_TabPageUFS910RAW.ResumeLayout(false);
            this.m_TabPageUFS910XML.ResumeLayout(false);
            this.m_UFS910XML_ConnectionSettings_GroupBox1.ResumeLayout(false);
            this.m_UFS910XML_ConnectionSettings_GroupBox1.PerformLayout();
            this.m_TabPageUFS922.ResumeLayout(false);
            this.m_UFS922_FtpGroupBox.ResumeLayout(false);
            this.m_UFS922_FtpGroupBox.PerformLayout();
            this.m_TabPageTitan.ResumeLayout(false);
            this.m_PanelTitan.ResumeLayout(false);
            this.m_Titan_PiconGroupBox.ResumeLayout(false);
            this.m_Titan_PiconGroupBox.PerformLayout();
            this.m_Titan_FtpGroupBox.ResumeLayout(false);
            this.m_Titan_FtpGroupBox.PerformLayout();
            this.m_Titan_TelnetGroupBox.ResumeLayout(false);
            this.m_Titan_TelnetGroupBox.PerformLayout();
            this.m_TabPageNeutrinoHD.ResumeLayout(false);
            this.m_PanelNeutrinoHD.ResumeLayout(false);
            this.m_NeutrinoHD_FtpGroupBox.ResumeLayout(false);
            this.m_NeutrinoHD_FtpGroupBox.PerformLayout();
            this.m_NeutrinoHD_ServiceTypesGroupBox.ResumeLayout(false);
            this.m_NeutrinoHD_ServiceTypesGroupBox.PerformLayout();
            this.m_NeutrinoHD_TelnetGroupBox.ResumeLayout(false);
            this.m_NeutrinoHD_TelnetGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
