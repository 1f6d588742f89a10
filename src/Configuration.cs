/*
 * Holds the editor's settings and the state its windows share, and reads and writes them as one
 * XML file. The constructor fills in defaults, including the supported receivers, the two offered
 * cultures and the four service-type lists. Load starts from a fresh instance, overlays whatever
 * attributes the file holds, rebuilds the receiver profiles and favourite colours, and sets the
 * receiver last; Save writes the same attributes back. A matched pair of helpers writes and reads
 * the per-receiver connection settings, and profiles reuse them through a temporary instance of
 * their own. The capability properties answer from the current receiver alone, and two static
 * events tell listeners when the culture or the receiver is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;

namespace SatChannelListEditor
{
    /// <summary>
    /// The program's settings and the state shared by the windows: the current receiver, channel
    /// type and channel list, the per-receiver connection settings and the receiver profiles.
    /// The constructor only sets defaults; the settings file is read by Load and written by Save.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Shared by the settings path and the temporary folder, so both sit under a folder of the
        /// same name.
        /// </summary>
        private const string ProgramFolderName = "SatChannelListEditor";

        /// <summary>
        /// The settings file in the user's application-data folder. Tests point it elsewhere.
        /// </summary>
        internal static string SettingsFile = Path.Combine(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProgramFolderName),
            "Settings.xml");

        /// <summary>
        /// Sets defaults only: it reads no file and raises no event, because neither
        /// CurrentReceiver nor CurrentCulture is assigned through its property here. Load and Save
        /// also create an instance for each profile, so every profile field starts from these same
        /// defaults.
        /// </summary>
        public Configuration()
        {
            m_ReceiversSupported = new List<Receiver>();
            // Enum.GetValues returns the members in the order of their numeric values, so this
            // list follows the enum's numbering, not the order of the switch statements below.
            foreach (Receiver receiver in Enum.GetValues(typeof(Receiver)))
            {
                m_ReceiversSupported.Add(receiver);
            }

            // Keys are culture names such as en-US. Lookups return object and need a cast to
            // CultureInfo.
            m_AvailableCultures = new Hashtable();
            m_AvailableCultures.Add("en-US", new CultureInfo("en-US"));
            m_AvailableCultures.Add("de-DE", new CultureInfo("de-DE"));

            // Only read here, not applied. Load replaces it through the property when the file
            // names a culture, and that also switches the thread and the resources.
            m_CurrentCulture = Thread.CurrentThread.CurrentUICulture;

            // The four lists are created empty at their declarations. Filling them here gives
            // every new instance, the temporary profile instances included, the default service
            // types.
            SetEnigma2DefaultTVServiceTypes();
            SetEnigma2DefaultRadioServiceTypes();
            SetNeutrinoHDDefaultTVServiceTypes();
            SetNeutrinoHDDefaultRadioServiceTypes();
        }

        #region Events
        /// <summary>
        /// Static, so a handler added once hears the change from any instance, including the one
        /// Load builds and returns.
        /// </summary>
        public static event EventHandler LanguageSettingChanged;
        public static event EventHandler ReceiverSelectedChanged;

        /// <summary>
        /// Public, so code outside this class can raise it as well; the sender is always this
        /// instance.
        /// </summary>
        public void OnLanguageSettingChanged(EventArgs e)
        {
            // Checked first because invoking an event field that has no handlers would throw.
            if (LanguageSettingChanged != null)
            {
                LanguageSettingChanged(this, e);
            }
        }

        /// <summary>
        /// Raised only from the CurrentReceiver setter.
        /// </summary>
        private void OnReceiverSelectedChanged(EventArgs e)
        {
            if (ReceiverSelectedChanged != null)
            {
                ReceiverSelectedChanged(this, e);
            }
        }
        #endregion

        #region Runtime State
        /// <summary>
        /// The initializer assigns the field directly, so the default raises no event; only the
        /// property setter notifies.
        /// </summary>
        private Receiver m_CurrentReceiver = Receiver.UFS_821;
        /// <summary>
        /// Setting the receiver raises ReceiverSelectedChanged, even when the value is unchanged, so
        /// the main window can rebuild its columns.
        /// </summary>
        public Receiver CurrentReceiver
        {
            get { return m_CurrentReceiver; }
            set
            {
                // Stored before the event, so handlers that read CurrentReceiver or any capability
                // property already see the new receiver.
                m_CurrentReceiver = value;
                OnReceiverSelectedChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Neither Save nor Load touches this, so every start of the program begins with TV.
        /// </summary>
        private ChannelType m_CurrentChannelType = ChannelType.TV;
        public ChannelType CurrentChannelType
        {
            get { return m_CurrentChannelType; }
            set { m_CurrentChannelType = value; }
        }

        /// <summary>
        /// Runtime state only: the channel list is never written to or read from the settings file.
        /// </summary>
        private ChannelList m_ChannelList;
        public ChannelList ChannelList
        {
            get { return m_ChannelList; }
            set { m_ChannelList = value; }
        }

        /// <summary>
        /// PostMessage relies on this. Until the windows set it, posted log messages are dropped.
        /// </summary>
        private MainControl m_MainControl;
        public MainControl MainControl
        {
            get { return m_MainControl; }
            set { m_MainControl = value; }
        }

        private MainForm m_MainForm;
        public MainForm MainForm
        {
            get { return m_MainForm; }
            set { m_MainForm = value; }
        }

        /// <summary>
        /// Returned as the live list, so a caller that changes it changes what this instance
        /// offers.
        /// </summary>
        private List<Receiver> m_ReceiversSupported;
        public List<Receiver> ReceiversSupported
        {
            get { return m_ReceiversSupported; }
        }

        private Hashtable m_AvailableCultures;
        public Hashtable AvailableCultures
        {
            get { return m_AvailableCultures; }
        }

        private CultureInfo m_CurrentCulture;
        /// <summary>
        /// Setting the culture applies it to the thread and to the resources, then raises
        /// LanguageSettingChanged so the windows take the new texts.
        /// </summary>
        public CultureInfo CurrentCulture
        {
            get { return m_CurrentCulture; }
            set
            {
                // Stored first so that handlers reading CurrentCulture during the event already
                // see the new value.
                m_CurrentCulture = value;
                // Both thread cultures change, so number and date formatting follow the language
                // as well as the texts. This applies only to the calling thread.
                Thread.CurrentThread.CurrentCulture = value;
                Thread.CurrentThread.CurrentUICulture = value;
                // The generated resource class uses this culture for every lookup, so later
                // resource reads return texts in the new language.
                Properties.Resources.Culture = value;
                OnLanguageSettingChanged(EventArgs.Empty);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shows the message in the main control's log. Does nothing while no main control is set.
        /// </summary>
        public void PostMessage(string message, bool switchToLogWindow)
        {
            // Null until the windows assign MainControl. Messages posted before then are lost.
            if (m_MainControl != null)
            {
                m_MainControl.PostLogMessage(message, switchToLogWindow);
            }
        }

        /// <summary>
        /// The local folder for downloaded and uploaded files. It is created when missing.
        /// </summary>
        public string GetTmpFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), ProgramFolderName);
            // CreateDirectory does nothing when the folder already exists, so repeated calls
            // return the same path without error.
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Maps each receiver to its display text. The text is read from the resources at call
        /// time, so it follows the current culture.
        /// </summary>
        public string GetReceiverString(Receiver receiver)
        {
            switch (receiver)
            {
                case Receiver.UFS_821:
                    return Properties.Resources.ReceiverType_UFS821;
                case Receiver.UFS_910_RAW:
                    return Properties.Resources.ReceiverType_UFS910_RAW;
                case Receiver.UFS_910_XML:
                    return Properties.Resources.ReceiverType_UFS910_XML;
                case Receiver.UFS_922:
                    return Properties.Resources.ReceiverType_UFS922;
                case Receiver.Enigma2_V3:
                    return Properties.Resources.Receivertype_Enigma2_V3;
                case Receiver.Enigma2_V4:
                    return Properties.Resources.Receivertype_Enigma2_V4;
                case Receiver.Titan:
                    return Properties.Resources.Receivertype_Titan;
                case Receiver.NeutrinoHD:
                    return Properties.Resources.Receivertype_NeutrinoHD;
            }
            // Any value without a case, such as a number cast to Receiver that names no member,
            // falls back to its enum name, or to its digits when it has no name.
            return receiver.ToString();
        }
        #endregion

        #region General Settings
        /// <summary>
        /// The general settings below are stored in the General element, together with the current
        /// receiver, the culture and the name of the current profile.
        /// </summary>
        private bool m_CaseSensitiveColumnSort = false;
        public bool CaseSensitiveColumnSort
        {
            get { return m_CaseSensitiveColumnSort; }
            set { m_CaseSensitiveColumnSort = value; }
        }

        private string m_PrintFont = "Verdana";
        public string PrintFont
        {
            get { return m_PrintFont; }
            set { m_PrintFont = value; }
        }

        private int m_PrintFontSize = 10;
        public int PrintFontSize
        {
            get { return m_PrintFontSize; }
            set { m_PrintFontSize = value; }
        }

        private int m_PrintColumns = 2;
        public int PrintColumns
        {
            get { return m_PrintColumns; }
            set { m_PrintColumns = value; }
        }

        /// <summary>
        /// Only stored and restored here. Load and Save handle ReceiverProfiles whether or not this
        /// is set.
        /// </summary>
        private bool m_UseReceiverProfiles = false;
        public bool UseReceiverProfiles
        {
            get { return m_UseReceiverProfiles; }
            set { m_UseReceiverProfiles = value; }
        }

        /// <summary>
        /// Load fills this from the Profile elements, and Save writes every entry. Only the getter
        /// is exposed, so callers add and remove profiles in place.
        /// </summary>
        private List<ReceiverProfile> m_ReceiverProfiles = new List<ReceiverProfile>();
        public List<ReceiverProfile> ReceiverProfiles
        {
            get { return m_ReceiverProfiles; }
        }

        /// <summary>
        /// Save stores only this profile's name, and Load finds it again by matching that name
        /// against the loaded profiles. A profile that is not in ReceiverProfiles therefore cannot
        /// be restored.
        /// </summary>
        private ReceiverProfile m_CurrentReceiverProfile;
        public ReceiverProfile CurrentReceiverProfile
        {
            get { return m_CurrentReceiverProfile; }
            set { m_CurrentReceiverProfile = value; }
        }

        /// <summary>
        /// Key: position of the favourite in ChannelList.TVFavorites.
        /// </summary>
        private Dictionary<int, Color> m_ColorsTVFavorites = new Dictionary<int, Color>();
        /// <summary>
        /// Save writes each pair as a Color element with List set to TV. Load puts any Color
        /// element whose List is not Radio back into this dictionary.
        /// </summary>
        public Dictionary<int, Color> ColorsTVFavorites
        {
            get { return m_ColorsTVFavorites; }
        }

        /// <summary>
        /// Key: position of the favourite in ChannelList.RadioFavorites.
        /// </summary>
        private Dictionary<int, Color> m_ColorsRadioFavorites = new Dictionary<int, Color>();
        /// <summary>
        /// Filled only from Color elements whose List attribute is exactly Radio.
        /// </summary>
        public Dictionary<int, Color> ColorsRadioFavorites
        {
            get { return m_ColorsRadioFavorites; }
        }
        #endregion

        #region Capabilities
        /// <summary>
        /// The receivers whose first list column shows favourite positions or the picon instead of
        /// the channel index.
        /// </summary>
        private bool IsBouquetReceiver
        {
            get
            {
                // Four receivers count here. UpdateIndexColumnOnReindex and the three
                // channel-editing capabilities below are each the negation of this value.
                switch (m_CurrentReceiver)
                {
                    case Receiver.Enigma2_V3:
                    case Receiver.Enigma2_V4:
                    case Receiver.Titan:
                    case Receiver.NeutrinoHD:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// UFS910 lists are fixed bit positions and UFS922 always has eight lists of each type.
        /// </summary>
        private bool HasFixedFavorites
        {
            get
            {
                switch (m_CurrentReceiver)
                {
                    case Receiver.UFS_910_RAW:
                    case Receiver.UFS_910_XML:
                    case Receiver.UFS_922:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only for Titan; the Titan picon folder and the picon upload switch belong with
        /// this.
        /// </summary>
        public bool SupportsPicons
        {
            get { return m_CurrentReceiver == Receiver.Titan; }
        }

        /// <summary>
        /// Bouquet receivers use the first column for favourite positions or the picon, so a
        /// reindex must leave that column alone.
        /// </summary>
        public bool UpdateIndexColumnOnReindex
        {
            get { return !IsBouquetReceiver; }
        }

        /// <summary>
        /// For bouquet receivers, moving, reindexing and cut, copy and paste of channels are all
        /// switched off together.
        /// </summary>
        public bool CanMoveChannels
        {
            get { return !IsBouquetReceiver; }
        }

        public bool CanReindexChannelList
        {
            get { return !IsBouquetReceiver; }
        }

        public bool CanCutCopyPasteChannels
        {
            get { return !IsBouquetReceiver; }
        }

        /// <summary>
        /// Gives the same answer for every receiver, as do the other constant capabilities below.
        /// </summary>
        public bool CanEditChannels
        {
            get { return true; }
        }

        public bool CanCreateChannels
        {
            get { return true; }
        }

        public bool CanDeleteChannels
        {
            get { return true; }
        }

        public bool CanEditFavorites
        {
            get { return true; }
        }

        /// <summary>
        /// False for both UFS910 formats and for UFS922, whose favourite lists cannot be added or
        /// removed. The same rule governs CanDeleteFavorites.
        /// </summary>
        public bool CanCreateFavorites
        {
            get { return !HasFixedFavorites; }
        }

        public bool CanDeleteFavorites
        {
            get { return !HasFixedFavorites; }
        }

        public bool CanSortFavorites
        {
            get { return true; }
        }

        /// <summary>
        /// UFS910 keeps favourite entries sorted by channel index; their order cannot be stored.
        /// </summary>
        public bool CanSortFavoriteEntries
        {
            get
            {
                switch (m_CurrentReceiver)
                {
                    case Receiver.UFS_910_RAW:
                    case Receiver.UFS_910_XML:
                        return false;
                }
                return true;
            }
        }

        public bool CanEditTransponders
        {
            get { return true; }
        }

        public bool CanCreateTransponders
        {
            get { return true; }
        }

        public bool CanDeleteTransponders
        {
            get { return true; }
        }

        public bool CanEditSatellites
        {
            get { return true; }
        }

        /// <summary>
        /// The raw UFS910 format has no satellite editor for new satellites.
        /// </summary>
        public bool CanCreateSatellites
        {
            // True for every receiver except raw UFS910.
            get { return m_CurrentReceiver != Receiver.UFS_910_RAW; }
        }

        public bool CanDeleteSatellites
        {
            get { return true; }
        }

        public bool CanEditAdvancedSatelliteSettings
        {
            get { return true; }
        }

        public bool CanEditAdvancedTransponderSettings
        {
            get { return true; }
        }

        public bool CanEditAdvancedChannelSettings
        {
            get { return true; }
        }

        /// <summary>
        /// The raw UFS910 writer needs the header buffers of an earlier read.
        /// </summary>
        public bool CanCreateNewChannelListFromScratch
        {
            get { return m_CurrentReceiver != Receiver.UFS_910_RAW; }
        }
        #endregion

        #region UFS910 XML / fixed values
        // The receiver's address is the user's to set; until then the settings point at this machine.
        private IPAddress m_UFS910XML_IPAddress = IPAddress.Loopback;
        public IPAddress UFS910XML_IPAddress
        {
            get { return m_UFS910XML_IPAddress; }
            set { m_UFS910XML_IPAddress = value; }
        }

        /// <summary>
        /// A constant, so it is neither saved nor loaded.
        /// </summary>
        public int UFS910XML_Port
        {
            get { return 34004; }
        }

        /// <summary>
        /// This folder and the UFS922 folder below are constants too, and they never appear in the
        /// settings file.
        /// </summary>
        public string UFS910RAW_FtpRemoteFolder
        {
            get { return "/var/tuxbox/config/"; }
        }

        public string UFS922_FtpRemoteFolder
        {
            get { return "/var/etc/"; }
        }
        #endregion

        #region UFS910 RAW
        /// <summary>
        /// Empty until the user enters a host. Save writes the empty string, and Load keeps it,
        /// because ReadString returns a present but empty attribute as it is.
        /// </summary>
        private string m_UFS910RAW_FtpHostname = string.Empty;
        public string UFS910RAW_FtpHostname
        {
            get { return m_UFS910RAW_FtpHostname; }
            set { m_UFS910RAW_FtpHostname = value; }
        }

        private string m_UFS910RAW_FtpUsername = string.Empty;
        public string UFS910RAW_FtpUsername
        {
            get { return m_UFS910RAW_FtpUsername; }
            set { m_UFS910RAW_FtpUsername = value; }
        }

        private string m_UFS910RAW_FtpPassword = string.Empty;
        public string UFS910RAW_FtpPassword
        {
            get { return m_UFS910RAW_FtpPassword; }
            set { m_UFS910RAW_FtpPassword = value; }
        }

        #endregion

        #region UFS922
        private string m_UFS922_FtpHostname = string.Empty;
        public string UFS922_FtpHostname
        {
            get { return m_UFS922_FtpHostname; }
            set { m_UFS922_FtpHostname = value; }
        }

        /// <summary>
        /// Unlike raw UFS910, which starts with empty credentials, UFS922 and the receivers below
        /// start with a default user name.
        /// </summary>
        private string m_UFS922_FtpUsername = "root";
        public string UFS922_FtpUsername
        {
            get { return m_UFS922_FtpUsername; }
            set { m_UFS922_FtpUsername = value; }
        }

        private string m_UFS922_FtpPassword = "0000";
        public string UFS922_FtpPassword
        {
            get { return m_UFS922_FtpPassword; }
            set { m_UFS922_FtpPassword = value; }
        }

        /// <summary>
        /// Of the two FTP-based UFS receivers, only UFS922 has a port setting.
        /// </summary>
        private int m_UFS922_FtpPort = 21;
        public int UFS922_FtpPort
        {
            get { return m_UFS922_FtpPort; }
            set { m_UFS922_FtpPort = value; }
        }

        #endregion

        #region Enigma2
        /// <summary>
        /// Each field in this group has a matching attribute in WriteReceiverSettings and
        /// ReadReceiverSettings. A new field needs a line in both, or it will not survive a
        /// restart.
        /// </summary>
        private string m_Enigma2_FtpHostname = string.Empty;
        public string Enigma2_FtpHostname
        {
            get { return m_Enigma2_FtpHostname; }
            set { m_Enigma2_FtpHostname = value; }
        }

        /// <summary>
        /// The FTP port defaults to the standard port 21 here and for Titan and NeutrinoHD.
        /// </summary>
        private int m_Enigma2_FtpPort = 21;
        public int Enigma2_FtpPort
        {
            get { return m_Enigma2_FtpPort; }
            set { m_Enigma2_FtpPort = value; }
        }

        private string m_Enigma2_FtpUsername = "root";
        public string Enigma2_FtpUsername
        {
            get { return m_Enigma2_FtpUsername; }
            set { m_Enigma2_FtpUsername = value; }
        }

        private string m_Enigma2_FtpPassword = "kathrein";
        public string Enigma2_FtpPassword
        {
            get { return m_Enigma2_FtpPassword; }
            set { m_Enigma2_FtpPassword = value; }
        }

        private string m_Enigma2_FtpRemoteFolder = "/etc/enigma2/";
        public string Enigma2_FtpRemoteFolder
        {
            get { return m_Enigma2_FtpRemoteFolder; }
            set { m_Enigma2_FtpRemoteFolder = value; }
        }

        /// <summary>
        /// Kept apart from the bouquet folder, so satellite files can be sent to a different place.
        /// </summary>
        private string m_Enigma2_FtpRemoteFolderSatXML = "/etc/tuxbox/";
        public string Enigma2_FtpRemoteFolderSatXML
        {
            get { return m_Enigma2_FtpRemoteFolderSatXML; }
            set { m_Enigma2_FtpRemoteFolderSatXML = value; }
        }

        private string m_Enigma2_TelnetUsername = "root";
        public string Enigma2_TelnetUsername
        {
            get { return m_Enigma2_TelnetUsername; }
            set { m_Enigma2_TelnetUsername = value; }
        }

        private string m_Enigma2_TelnetPassword = "kathrein";
        public string Enigma2_TelnetPassword
        {
            get { return m_Enigma2_TelnetPassword; }
            set { m_Enigma2_TelnetPassword = value; }
        }

        /// <summary>
        /// The Telnet port defaults to the standard port 23 for each receiver that has Telnet
        /// settings.
        /// </summary>
        private int m_Enigma2_TelnetPort = 23;
        public int Enigma2_TelnetPort
        {
            get { return m_Enigma2_TelnetPort; }
            set { m_Enigma2_TelnetPort = value; }
        }

        private bool m_Enigma2_RebootViaTelnet = true;
        public bool Enigma2_RebootViaTelnet
        {
            get { return m_Enigma2_RebootViaTelnet; }
            set { m_Enigma2_RebootViaTelnet = value; }
        }

        /// <summary>
        /// Off by default. Like the other booleans, it is stored as True or False.
        /// </summary>
        private bool m_Enigma2_UploadSatellitesXml = false;
        public bool Enigma2_UploadSatellitesXml
        {
            get { return m_Enigma2_UploadSatellitesXml; }
            set { m_Enigma2_UploadSatellitesXml = value; }
        }

        #endregion

        #region Titan
        /// <summary>
        /// Titan has no separate satellites folder setting, unlike Enigma2 and NeutrinoHD.
        /// </summary>
        private string m_Titan_FtpHostname = string.Empty;
        public string Titan_FtpHostname
        {
            get { return m_Titan_FtpHostname; }
            set { m_Titan_FtpHostname = value; }
        }

        private int m_Titan_FtpPort = 21;
        public int Titan_FtpPort
        {
            get { return m_Titan_FtpPort; }
            set { m_Titan_FtpPort = value; }
        }

        private string m_Titan_FtpUsername = "root";
        public string Titan_FtpUsername
        {
            get { return m_Titan_FtpUsername; }
            set { m_Titan_FtpUsername = value; }
        }

        private string m_Titan_FtpPassword = "kathrein";
        public string Titan_FtpPassword
        {
            get { return m_Titan_FtpPassword; }
            set { m_Titan_FtpPassword = value; }
        }

        private string m_Titan_FtpRemoteFolder = "/mnt/settings/";
        public string Titan_FtpRemoteFolder
        {
            get { return m_Titan_FtpRemoteFolder; }
            set { m_Titan_FtpRemoteFolder = value; }
        }

        private string m_Titan_TelnetUsername = "root";
        public string Titan_TelnetUsername
        {
            get { return m_Titan_TelnetUsername; }
            set { m_Titan_TelnetUsername = value; }
        }

        private string m_Titan_TelnetPassword = "kathrein";
        public string Titan_TelnetPassword
        {
            get { return m_Titan_TelnetPassword; }
            set { m_Titan_TelnetPassword = value; }
        }

        private int m_Titan_TelnetPort = 23;
        public int Titan_TelnetPort
        {
            get { return m_Titan_TelnetPort; }
            set { m_Titan_TelnetPort = value; }
        }

        private bool m_Titan_RebootViaTelnet = true;
        public bool Titan_RebootViaTelnet
        {
            get { return m_Titan_RebootViaTelnet; }
            set { m_Titan_RebootViaTelnet = value; }
        }

        private string m_Titan_PiconRemoteFolder = "/mnt/swapextensions/titanpicons/";
        public string Titan_PiconRemoteFolder
        {
            get { return m_Titan_PiconRemoteFolder; }
            set { m_Titan_PiconRemoteFolder = value; }
        }

        /// <summary>
        /// Off by default. SupportsPicons is true only for Titan, so this switch matters only while
        /// Titan is the current receiver.
        /// </summary>
        private bool m_Titan_PiconUploadDownload = false;
        public bool Titan_PiconUploadDownload
        {
            get { return m_Titan_PiconUploadDownload; }
            set { m_Titan_PiconUploadDownload = value; }
        }

        #endregion

        #region NeutrinoHD
        /// <summary>
        /// Mirrors the Enigma2 group field for field, with its own default folders.
        /// </summary>
        private string m_NeutrinoHD_FtpHostname = string.Empty;
        public string NeutrinoHD_FtpHostname
        {
            get { return m_NeutrinoHD_FtpHostname; }
            set { m_NeutrinoHD_FtpHostname = value; }
        }

        private int m_NeutrinoHD_FtpPort = 21;
        public int NeutrinoHD_FtpPort
        {
            get { return m_NeutrinoHD_FtpPort; }
            set { m_NeutrinoHD_FtpPort = value; }
        }

        private string m_NeutrinoHD_FtpUsername = "root";
        public string NeutrinoHD_FtpUsername
        {
            get { return m_NeutrinoHD_FtpUsername; }
            set { m_NeutrinoHD_FtpUsername = value; }
        }

        private string m_NeutrinoHD_FtpPassword = "kathrein";
        public string NeutrinoHD_FtpPassword
        {
            get { return m_NeutrinoHD_FtpPassword; }
            set { m_NeutrinoHD_FtpPassword = value; }
        }

        private string m_NeutrinoHD_FtpRemoteFolder = "/var/tuxbox/config/zapit/";
        public string NeutrinoHD_FtpRemoteFolder
        {
            get { return m_NeutrinoHD_FtpRemoteFolder; }
            set { m_NeutrinoHD_FtpRemoteFolder = value; }
        }

        private string m_NeutrinoHD_FtpRemoteFolderSatXML = "/var/tuxbox/config/";
        public string NeutrinoHD_FtpRemoteFolderSatXML
        {
            get { return m_NeutrinoHD_FtpRemoteFolderSatXML; }
            set { m_NeutrinoHD_FtpRemoteFolderSatXML = value; }
        }

        private string m_NeutrinoHD_TelnetUsername = "root";
        public string NeutrinoHD_TelnetUsername
        {
            get { return m_NeutrinoHD_TelnetUsername; }
            set { m_NeutrinoHD_TelnetUsername = value; }
        }

        private string m_NeutrinoHD_TelnetPassword = "kathrein";
        public string NeutrinoHD_TelnetPassword
        {
            get { return m_NeutrinoHD_TelnetPassword; }
            set { m_NeutrinoHD_TelnetPassword = value; }
        }

        private int m_NeutrinoHD_TelnetPort = 23;
        public int NeutrinoHD_TelnetPort
        {
            get { return m_NeutrinoHD_TelnetPort; }
            set { m_NeutrinoHD_TelnetPort = value; }
        }

        private bool m_NeutrinoHD_RebootViaTelnet = true;
        public bool NeutrinoHD_RebootViaTelnet
        {
            get { return m_NeutrinoHD_RebootViaTelnet; }
            set { m_NeutrinoHD_RebootViaTelnet = value; }
        }

        private bool m_NeutrinoHD_UploadSatellitesXml = false;
        public bool NeutrinoHD_UploadSatellitesXml
        {
            get { return m_NeutrinoHD_UploadSatellitesXml; }
            set { m_NeutrinoHD_UploadSatellitesXml = value; }
        }

        #endregion

        #region Service Types
        /// <summary>
        /// Each list is exposed through a getter only. Editors change it in place, and
        /// ReadServiceTypes refills it rather than replacing it.
        /// </summary>
        private List<int> m_Enigma2_TVServiceTypes = new List<int>();
        public List<int> Enigma2_TVServiceTypes
        {
            get { return m_Enigma2_TVServiceTypes; }
        }

        private List<int> m_Enigma2_RadioServiceTypes = new List<int>();
        public List<int> Enigma2_RadioServiceTypes
        {
            get { return m_Enigma2_RadioServiceTypes; }
        }

        private List<int> m_NeutrinoHD_TVServiceTypes = new List<int>();
        public List<int> NeutrinoHD_TVServiceTypes
        {
            get { return m_NeutrinoHD_TVServiceTypes; }
        }

        private List<int> m_NeutrinoHD_RadioServiceTypes = new List<int>();
        public List<int> NeutrinoHD_RadioServiceTypes
        {
            get { return m_NeutrinoHD_RadioServiceTypes; }
        }

        /// <summary>
        /// TV, MPEG-2 HD, NVOD reference, AVC SD and AVC HD. TV comes first, so new channels
        /// default to it.
        /// </summary>
        internal static readonly int[] DefaultTVServiceTypes = new int[] { 1, 4, 17, 22, 25 };

        /// <summary>
        /// Radio and advanced codec radio.
        /// </summary>
        internal static readonly int[] DefaultRadioServiceTypes = new int[] { 2, 10 };

        /// <summary>
        /// Clearing first means that calling this again resets the list rather than appending to
        /// it. AddRange copies the values, so later edits to the list never alter the shared
        /// default array.
        /// </summary>
        public void SetEnigma2DefaultTVServiceTypes()
        {
            m_Enigma2_TVServiceTypes.Clear();
            m_Enigma2_TVServiceTypes.AddRange(DefaultTVServiceTypes);
        }

        public void SetEnigma2DefaultRadioServiceTypes()
        {
            m_Enigma2_RadioServiceTypes.Clear();
            m_Enigma2_RadioServiceTypes.AddRange(DefaultRadioServiceTypes);
        }

        /// <summary>
        /// NeutrinoHD takes the same defaults as Enigma2, from the same two arrays.
        /// </summary>
        public void SetNeutrinoHDDefaultTVServiceTypes()
        {
            m_NeutrinoHD_TVServiceTypes.Clear();
            m_NeutrinoHD_TVServiceTypes.AddRange(DefaultTVServiceTypes);
        }

        public void SetNeutrinoHDDefaultRadioServiceTypes()
        {
            m_NeutrinoHD_RadioServiceTypes.Clear();
            m_NeutrinoHD_RadioServiceTypes.AddRange(DefaultRadioServiceTypes);
        }
        #endregion

        #region Persistence
        /// <summary>
        /// Returns the settings of the settings file, or the defaults when there is no file yet.
        /// </summary>
        public static Configuration Load()
        {
            // Starts from the defaults, so every setting the file lacks keeps its default value.
            // Without a file, nothing is read and no event is raised.
            Configuration config = new Configuration();
            if (!File.Exists(SettingsFile))
            {
                return config;
            }

            XmlDocument doc = new XmlDocument();
            // XmlDocument.Load throws on a file that is not well-formed XML, and that exception
            // leaves this method.
            doc.Load(SettingsFile);
            XmlElement root = doc.DocumentElement;

            // SelectSingleNode takes the first child element of the root named General. When it is
            // absent, the general settings, the current receiver and the current profile all keep
            // their defaults.
            XmlElement general = (XmlElement)root.SelectSingleNode("General");
            if (general != null)
            {
                string cultureName = general.GetAttribute("CurrentCulture");
                // An empty name is skipped. A non-empty name goes through the property, so the
                // thread and the resources switch and LanguageSettingChanged fires while loading.
                if (cultureName.Length > 0)
                {
                    config.CurrentCulture = new CultureInfo(cultureName);
                }
                // Each Read helper returns the stored value when the attribute exists, and
                // otherwise the value passed in, which here is still the default.
                config.CaseSensitiveColumnSort = ReadBool(general, "CaseSensitiveColumnSort", config.CaseSensitiveColumnSort);
                config.PrintFont = ReadString(general, "PrintFont", config.PrintFont);
                config.PrintFontSize = ReadInt(general, "PrintFontSize", config.PrintFontSize);
                config.PrintColumns = ReadInt(general, "PrintColumns", config.PrintColumns);
                config.UseReceiverProfiles = ReadBool(general, "UseReceiverProfiles", config.UseReceiverProfiles);
            }

            XmlElement receiverSettings = (XmlElement)root.SelectSingleNode("ReceiverSettings");
            if (receiverSettings != null)
            {
                // Fills the connection settings and the service types of the instance being
                // returned.
                ReadReceiverSettings(receiverSettings, config);
            }

            // Each profile is re-created from its receiver code and takes its fields from a
            // configuration that holds the stored values.
            foreach (XmlElement element in root.SelectNodes("Profile"))
            {
                ReceiverProfile profile = null;
                // A missing Receiver attribute reads as 0, and that number goes through the same
                // switch as a stored one.
                switch ((Receiver)ReadInt(element, "Receiver", 0))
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
                    // Both Enigma2 versions share one profile class.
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
                // Any code without a case leaves profile null, and that element is skipped without
                // an error.
                if (profile == null)
                {
                    continue;
                }
                profile.ProfileName = element.GetAttribute("Name");
                // A fresh instance is used rather than config, so attributes missing from the
                // profile element fall back to the built-in defaults, not to the main settings.
                // ReadReceiverSettings uses no setter that raises an event.
                Configuration profileConfig = new Configuration();
                ReadReceiverSettings(element, profileConfig);
                // After this call the temporary instance is no longer referenced.
                profile.FromSettings(profileConfig);
                config.ReceiverProfiles.Add(profile);
            }

            // Runs only after all profiles exist, so the stored name can be matched against them.
            if (general != null && general.HasAttribute("CurrentReceiverProfile"))
            {
                string profileName = general.GetAttribute("CurrentReceiverProfile");
                // The loop does not stop at a match, so when names repeat the last matching
                // profile wins. With no match, CurrentReceiverProfile stays null.
                foreach (ReceiverProfile profile in config.ReceiverProfiles)
                {
                    if (profile.ProfileName == profileName)
                    {
                        config.CurrentReceiverProfile = profile;
                    }
                }
            }

            // Color elements sit directly under the root, with one element for each coloured
            // favourite list.
            foreach (XmlElement element in root.SelectNodes("Color"))
            {
                // Only the exact value Radio selects the radio colours. Anything else, including a
                // missing attribute, goes to the TV colours.
                Dictionary<int, Color> colors = element.GetAttribute("List") == "Radio" ? config.ColorsRadioFavorites : config.ColorsTVFavorites;
                // Uses the indexer rather than Add, so a repeated Index keeps the last colour
                // instead of throwing. Example: Index 3 with Argb -65536 (0xFFFF0000) stores
                // opaque red at key 3.
                colors[ReadInt(element, "Index", 0)] = Color.FromArgb(ReadInt(element, "Argb", 0));
            }

            // Set last and through the property, so ReceiverSelectedChanged fires once the
            // profiles and colours are in place, and its handlers see a complete instance.
            if (general != null)
            {
                // Without the attribute the current value is passed back in, and the setter still
                // raises the event.
                config.CurrentReceiver = (Receiver)ReadInt(general, "CurrentReceiver", (int)config.CurrentReceiver);
            }
            return config;
        }

        /// <summary>
        /// Writes the settings to the settings file, creating its folder when needed.
        /// </summary>
        public void Save()
        {
            // Builds the whole document in memory and writes it only at the end. An exception
            // while building therefore leaves the existing file untouched.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Settings");
            doc.AppendChild(root);

            XmlElement general = doc.CreateElement("General");
            // The receiver is stored as its number, which Load casts back. Renumbering the enum
            // would change what the stored numbers mean.
            general.SetAttribute("CurrentReceiver", ((int)m_CurrentReceiver).ToString());
            // Stores the culture name, for example de-DE. A culture with an empty name is written
            // as empty and skipped by Load.
            general.SetAttribute("CurrentCulture", m_CurrentCulture.Name);
            // bool.ToString writes True or False, which bool.Parse in ReadBool accepts.
            general.SetAttribute("CaseSensitiveColumnSort", m_CaseSensitiveColumnSort.ToString());
            general.SetAttribute("PrintFont", m_PrintFont);
            general.SetAttribute("PrintFontSize", m_PrintFontSize.ToString());
            general.SetAttribute("PrintColumns", m_PrintColumns.ToString());
            general.SetAttribute("UseReceiverProfiles", m_UseReceiverProfiles.ToString());
            // Written only when a profile is selected, which matches the HasAttribute check in
            // Load.
            if (m_CurrentReceiverProfile != null)
            {
                general.SetAttribute("CurrentReceiverProfile", m_CurrentReceiverProfile.ProfileName);
            }
            root.AppendChild(general);

            XmlElement receiverSettings = doc.CreateElement("ReceiverSettings");
            // The main settings use the same attribute names as each Profile element, so one
            // reader serves both.
            WriteReceiverSettings(receiverSettings, this);
            root.AppendChild(receiverSettings);

            // A profile's fields go through a configuration of their own, so they are written
            // with the same names as the current settings.
            foreach (ReceiverProfile profile in m_ReceiverProfiles)
            {
                XmlElement element = doc.CreateElement("Profile");
                // Load reads this code before anything else in the element to choose the profile
                // class.
                element.SetAttribute("Receiver", ((int)profile.Receiver).ToString());
                element.SetAttribute("Name", profile.ProfileName);
                // A fresh instance supplies defaults for any field that ToSettings does not set,
                // so every attribute is still written.
                Configuration profileConfig = new Configuration();
                profile.ToSettings(profileConfig);
                WriteReceiverSettings(element, profileConfig);
                root.AppendChild(element);
            }

            // Dictionary enumeration order is not defined, so the Color elements may come out in
            // any order. Load does not depend on that order.
            foreach (KeyValuePair<int, Color> pair in m_ColorsTVFavorites)
            {
                root.AppendChild(CreateColorElement(doc, "TV", pair.Key, pair.Value));
            }
            foreach (KeyValuePair<int, Color> pair in m_ColorsRadioFavorites)
            {
                root.AppendChild(CreateColorElement(doc, "Radio", pair.Key, pair.Value));
            }

            // Creates the settings folder on the first save. CreateDirectory returns without error
            // when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            // Replaces any earlier settings file.
            doc.Save(SettingsFile);
        }

        /// <summary>
        /// Argb holds the signed 32-bit value of Color.ToArgb, and Load rebuilds the colour with
        /// Color.FromArgb. Example: opaque blue, 0xFF0000FF, is written as -16776961.
        /// </summary>
        private static XmlElement CreateColorElement(XmlDocument doc, string list, int index, Color color)
        {
            XmlElement element = doc.CreateElement("Color");
            element.SetAttribute("List", list);
            element.SetAttribute("Index", index.ToString());
            element.SetAttribute("Argb", color.ToArgb().ToString());
            return element;
        }

        /// <summary>
        /// Must write exactly the attribute names that ReadReceiverSettings reads. A name that
        /// differs between the two would be written but never read back.
        /// </summary>
        private static void WriteReceiverSettings(XmlElement element, Configuration config)
        {
            element.SetAttribute("UFS910RAW_FtpHostname", config.UFS910RAW_FtpHostname);
            element.SetAttribute("UFS910RAW_FtpUsername", config.UFS910RAW_FtpUsername);
            element.SetAttribute("UFS910RAW_FtpPassword", config.UFS910RAW_FtpPassword);
            element.SetAttribute("UFS922_FtpHostname", config.UFS922_FtpHostname);
            element.SetAttribute("UFS922_FtpUsername", config.UFS922_FtpUsername);
            element.SetAttribute("UFS922_FtpPassword", config.UFS922_FtpPassword);
            element.SetAttribute("UFS922_FtpPort", config.UFS922_FtpPort.ToString());
            element.SetAttribute("Enigma2_FtpHostname", config.Enigma2_FtpHostname);
            element.SetAttribute("Enigma2_FtpPort", config.Enigma2_FtpPort.ToString());
            element.SetAttribute("Enigma2_FtpUsername", config.Enigma2_FtpUsername);
            element.SetAttribute("Enigma2_FtpPassword", config.Enigma2_FtpPassword);
            element.SetAttribute("Enigma2_FtpRemoteFolder", config.Enigma2_FtpRemoteFolder);
            element.SetAttribute("Enigma2_FtpRemoteFolderSatXML", config.Enigma2_FtpRemoteFolderSatXML);
            element.SetAttribute("Enigma2_TelnetUsername", config.Enigma2_TelnetUsername);
            element.SetAttribute("Enigma2_TelnetPassword", config.Enigma2_TelnetPassword);
            element.SetAttribute("Enigma2_TelnetPort", config.Enigma2_TelnetPort.ToString());
            element.SetAttribute("Enigma2_RebootViaTelnet", config.Enigma2_RebootViaTelnet.ToString());
            element.SetAttribute("Enigma2_UploadSatellitesXml", config.Enigma2_UploadSatellitesXml.ToString());
            element.SetAttribute("Titan_FtpHostname", config.Titan_FtpHostname);
            element.SetAttribute("Titan_FtpPort", config.Titan_FtpPort.ToString());
            element.SetAttribute("Titan_FtpUsername", config.Titan_FtpUsername);
            element.SetAttribute("Titan_FtpPassword", config.Titan_FtpPassword);
            element.SetAttribute("Titan_FtpRemoteFolder", config.Titan_FtpRemoteFolder);
            element.SetAttribute("Titan_TelnetUsername", config.Titan_TelnetUsername);
            element.SetAttribute("Titan_TelnetPassword", config.Titan_TelnetPassword);
            element.SetAttribute("Titan_TelnetPort", config.Titan_TelnetPort.ToString());
            element.SetAttribute("Titan_RebootViaTelnet", config.Titan_RebootViaTelnet.ToString());
            element.SetAttribute("Titan_PiconRemoteFolder", config.Titan_PiconRemoteFolder);
            element.SetAttribute("Titan_PiconUploadDownload", config.Titan_PiconUploadDownload.ToString());
            element.SetAttribute("NeutrinoHD_FtpHostname", config.NeutrinoHD_FtpHostname);
            element.SetAttribute("NeutrinoHD_FtpPort", config.NeutrinoHD_FtpPort.ToString());
            element.SetAttribute("NeutrinoHD_FtpUsername", config.NeutrinoHD_FtpUsername);
            element.SetAttribute("NeutrinoHD_FtpPassword", config.NeutrinoHD_FtpPassword);
            element.SetAttribute("NeutrinoHD_FtpRemoteFolder", config.NeutrinoHD_FtpRemoteFolder);
            element.SetAttribute("NeutrinoHD_FtpRemoteFolderSatXML", config.NeutrinoHD_FtpRemoteFolderSatXML);
            element.SetAttribute("NeutrinoHD_TelnetUsername", config.NeutrinoHD_TelnetUsername);
            element.SetAttribute("NeutrinoHD_TelnetPassword", config.NeutrinoHD_TelnetPassword);
            element.SetAttribute("NeutrinoHD_TelnetPort", config.NeutrinoHD_TelnetPort.ToString());
            element.SetAttribute("NeutrinoHD_RebootViaTelnet", config.NeutrinoHD_RebootViaTelnet.ToString());
            element.SetAttribute("NeutrinoHD_UploadSatellitesXml", config.NeutrinoHD_UploadSatellitesXml.ToString());
            // IPAddress.ToString gives the text form that IPAddress.Parse in ReadReceiverSettings
            // reads back.
            element.SetAttribute("UFS910XML_IPAddress", config.UFS910XML_IPAddress.ToString());
            element.SetAttribute("Enigma2_TVServiceTypes", JoinServiceTypes(config.Enigma2_TVServiceTypes));
            element.SetAttribute("Enigma2_RadioServiceTypes", JoinServiceTypes(config.Enigma2_RadioServiceTypes));
            element.SetAttribute("NeutrinoHD_TVServiceTypes", JoinServiceTypes(config.NeutrinoHD_TVServiceTypes));
            element.SetAttribute("NeutrinoHD_RadioServiceTypes", JoinServiceTypes(config.NeutrinoHD_RadioServiceTypes));
        }

        /// <summary>
        /// Assigns only through plain setters, so it serves both the instance returned by Load and
        /// the temporary profile instances.
        /// </summary>
        private static void ReadReceiverSettings(XmlElement element, Configuration config)
        {
            config.UFS910RAW_FtpHostname = ReadString(element, "UFS910RAW_FtpHostname", config.UFS910RAW_FtpHostname);
            config.UFS910RAW_FtpUsername = ReadString(element, "UFS910RAW_FtpUsername", config.UFS910RAW_FtpUsername);
            config.UFS910RAW_FtpPassword = ReadString(element, "UFS910RAW_FtpPassword", config.UFS910RAW_FtpPassword);
            config.UFS922_FtpHostname = ReadString(element, "UFS922_FtpHostname", config.UFS922_FtpHostname);
            config.UFS922_FtpUsername = ReadString(element, "UFS922_FtpUsername", config.UFS922_FtpUsername);
            config.UFS922_FtpPassword = ReadString(element, "UFS922_FtpPassword", config.UFS922_FtpPassword);
            config.UFS922_FtpPort = ReadInt(element, "UFS922_FtpPort", config.UFS922_FtpPort);
            config.Enigma2_FtpHostname = ReadString(element, "Enigma2_FtpHostname", config.Enigma2_FtpHostname);
            config.Enigma2_FtpPort = ReadInt(element, "Enigma2_FtpPort", config.Enigma2_FtpPort);
            config.Enigma2_FtpUsername = ReadString(element, "Enigma2_FtpUsername", config.Enigma2_FtpUsername);
            config.Enigma2_FtpPassword = ReadString(element, "Enigma2_FtpPassword", config.Enigma2_FtpPassword);
            config.Enigma2_FtpRemoteFolder = ReadString(element, "Enigma2_FtpRemoteFolder", config.Enigma2_FtpRemoteFolder);
            config.Enigma2_FtpRemoteFolderSatXML = ReadString(element, "Enigma2_FtpRemoteFolderSatXML", config.Enigma2_FtpRemoteFolderSatXML);
            config.Enigma2_TelnetUsername = ReadString(element, "Enigma2_TelnetUsername", config.Enigma2_TelnetUsername);
            config.Enigma2_TelnetPassword = ReadString(element, "Enigma2_TelnetPassword", config.Enigma2_TelnetPassword);
            config.Enigma2_TelnetPort = ReadInt(element, "Enigma2_TelnetPort", config.Enigma2_TelnetPort);
            config.Enigma2_RebootViaTelnet = ReadBool(element, "Enigma2_RebootViaTelnet", config.Enigma2_RebootViaTelnet);
            config.Enigma2_UploadSatellitesXml = ReadBool(element, "Enigma2_UploadSatellitesXml", config.Enigma2_UploadSatellitesXml);
            config.Titan_FtpHostname = ReadString(element, "Titan_FtpHostname", config.Titan_FtpHostname);
            config.Titan_FtpPort = ReadInt(element, "Titan_FtpPort", config.Titan_FtpPort);
            config.Titan_FtpUsername = ReadString(element, "Titan_FtpUsername", config.Titan_FtpUsername);
            config.Titan_FtpPassword = ReadString(element, "Titan_FtpPassword", config.Titan_FtpPassword);
            config.Titan_FtpRemoteFolder = ReadString(element, "Titan_FtpRemoteFolder", config.Titan_FtpRemoteFolder);
            config.Titan_TelnetUsername = ReadString(element, "Titan_TelnetUsername", config.Titan_TelnetUsername);
            config.Titan_TelnetPassword = ReadString(element, "Titan_TelnetPassword", config.Titan_TelnetPassword);
            config.Titan_TelnetPort = ReadInt(element, "Titan_TelnetPort", config.Titan_TelnetPort);
            config.Titan_RebootViaTelnet = ReadBool(element, "Titan_RebootViaTelnet", config.Titan_RebootViaTelnet);
            config.Titan_PiconRemoteFolder = ReadString(element, "Titan_PiconRemoteFolder", config.Titan_PiconRemoteFolder);
            config.Titan_PiconUploadDownload = ReadBool(element, "Titan_PiconUploadDownload", config.Titan_PiconUploadDownload);
            config.NeutrinoHD_FtpHostname = ReadString(element, "NeutrinoHD_FtpHostname", config.NeutrinoHD_FtpHostname);
            config.NeutrinoHD_FtpPort = ReadInt(element, "NeutrinoHD_FtpPort", config.NeutrinoHD_FtpPort);
            config.NeutrinoHD_FtpUsername = ReadString(element, "NeutrinoHD_FtpUsername", config.NeutrinoHD_FtpUsername);
            config.NeutrinoHD_FtpPassword = ReadString(element, "NeutrinoHD_FtpPassword", config.NeutrinoHD_FtpPassword);
            config.NeutrinoHD_FtpRemoteFolder = ReadString(element, "NeutrinoHD_FtpRemoteFolder", config.NeutrinoHD_FtpRemoteFolder);
            config.NeutrinoHD_FtpRemoteFolderSatXML = ReadString(element, "NeutrinoHD_FtpRemoteFolderSatXML", config.NeutrinoHD_FtpRemoteFolderSatXML);
            config.NeutrinoHD_TelnetUsername = ReadString(element, "NeutrinoHD_TelnetUsername", config.NeutrinoHD_TelnetUsername);
            config.NeutrinoHD_TelnetPassword = ReadString(element, "NeutrinoHD_TelnetPassword", config.NeutrinoHD_TelnetPassword);
            config.NeutrinoHD_TelnetPort = ReadInt(element, "NeutrinoHD_TelnetPort", config.NeutrinoHD_TelnetPort);
            config.NeutrinoHD_RebootViaTelnet = ReadBool(element, "NeutrinoHD_RebootViaTelnet", config.NeutrinoHD_RebootViaTelnet);
            config.NeutrinoHD_UploadSatellitesXml = ReadBool(element, "NeutrinoHD_UploadSatellitesXml", config.NeutrinoHD_UploadSatellitesXml);
            // Handled apart from the Read helpers because the text has to be parsed into an
            // IPAddress. Without the attribute, the loopback default stays.
            if (element.HasAttribute("UFS910XML_IPAddress"))
            {
                config.UFS910XML_IPAddress = IPAddress.Parse(element.GetAttribute("UFS910XML_IPAddress"));
            }
            ReadServiceTypes(element, "Enigma2_TVServiceTypes", config.Enigma2_TVServiceTypes);
            ReadServiceTypes(element, "Enigma2_RadioServiceTypes", config.Enigma2_RadioServiceTypes);
            ReadServiceTypes(element, "NeutrinoHD_TVServiceTypes", config.NeutrinoHD_TVServiceTypes);
            ReadServiceTypes(element, "NeutrinoHD_RadioServiceTypes", config.NeutrinoHD_RadioServiceTypes);
        }

        /// <summary>
        /// Example: the list 1, 4, 17 becomes "1,4,17". An empty list becomes an empty string,
        /// which ReadServiceTypes reads back as an empty list.
        /// </summary>
        private static string JoinServiceTypes(List<int> serviceTypes)
        {
            return string.Join(",", serviceTypes.ConvertAll(delegate(int serviceType) { return serviceType.ToString(); }).ToArray());
        }

        /// <summary>
        /// Replaces the list's contents with the stored comma-separated values. Without a stored
        /// value the list keeps its defaults.
        /// </summary>
        private static void ReadServiceTypes(XmlElement element, string name, List<int> serviceTypes)
        {
            if (!element.HasAttribute(name))
            {
                return;
            }
            // A present attribute always clears the list, so an empty stored value leaves it empty
            // instead of restoring the defaults.
            serviceTypes.Clear();
            // Empty pieces are dropped, so "1,,4," yields 1 and 4.
            foreach (string part in element.GetAttribute(name).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                serviceTypes.Add(int.Parse(part));
            }
        }

        /// <summary>
        /// A present but empty attribute returns an empty string, not the default.
        /// </summary>
        private static string ReadString(XmlElement element, string name, string defaultValue)
        {
            return element.HasAttribute(name) ? element.GetAttribute(name) : defaultValue;
        }

        private static int ReadInt(XmlElement element, string name, int defaultValue)
        {
            // Only the attribute's presence is checked; the stored text goes to int.Parse
            // unchanged.
            return element.HasAttribute(name) ? int.Parse(element.GetAttribute(name)) : defaultValue;
        }

        private static bool ReadBool(XmlElement element, string name, bool defaultValue)
        {
            // bool.Parse ignores case, so True, true and TRUE all read as true.
            return element.HasAttribute(name) ? bool.Parse(element.GetAttribute(name)) : defaultValue;
        }
        #endregion
    }
}
