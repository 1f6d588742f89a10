/*
 * Converts a whole ChannelList from one receiver format to another (UFS910, UFS922, UFS821,
 * Enigma2, Titan, NeutrinoHD) by building a new list and reading the source without writing to it;
 * only ConvertEnigma2_V3_to_V4 edits a list in place. Every converter runs the same stages in a
 * fixed order: satellites, then transponders, then TV and radio channels, then favorites. Each
 * stage looks up the new parent made from an old parent in a dictionary filled by the stage
 * before, so an item whose parent is null or was not converted is dropped, along with its children
 * and its favorite entries. Frequencies and symbol rates are scaled by 1000 between the UFS
 * formats and Enigma2. West longitudes are negative in Enigma2 but written as 3600 minus the
 * westward value in UFS922 and UFS821. FEC, modulation and system values are remapped through
 * switch tables, and each table has its own fallback.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SatChannelListEditor
{
    /// <summary>
    /// Stateless: every method is static and keeps its lookup dictionaries in locals, so calls
    /// share no data and can run in any order. Each converter expects the source lists to hold only
    /// objects of the source format's classes: a foreach with a typed loop variable casts each
    /// element and throws InvalidCastException on any other type.
    /// </summary>
    class ConvertChannelList
    {
        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertUFS910ToEnigma2(ChannelList oldChannelList, Receiver newReceiver)
        {
            // UFS910 to Enigma2. The three maps are keyed by the source object and hold the new
            // object built from it. Transponders find their new satellite through the first map,
            // channels find their new transponder through the second, and favorites find their new
            // channels through the third. Because of this chaining, the stages must run in this
            // order. newReceiver only decides which Flags value a transponder gets:
            // Receiver.Enigma2_V3 takes one path and every other value takes the other.
            Dictionary<Satellite_UFS910, Satellite_Enigma2> addedSat910 = new Dictionary<Satellite_UFS910, Satellite_Enigma2>(); //is filled while adding the satellites to the new List
            Dictionary<Transponder_UFS910, Transponder_Enigma2> addedTransp910 = new Dictionary<Transponder_UFS910, Transponder_Enigma2>(); //is filled while adding the transponder to the new List
            Dictionary<Channel_UFS910, Channel_Enigma2> addedChannels910 = new Dictionary<Channel_UFS910, Channel_Enigma2>(); //is filled while adding the channels to the new List

            // Satellites, transponders and channels are appended in source order, so list
            // positions in the result follow the source lists, minus any dropped items.
            ChannelList tempList = new ChannelList(); //the new channel list (which is getting returned at the end

            //takeing over the satellites
            foreach (Satellite_UFS910 tempSat in oldChannelList.Satellites)
            {
                // UFS910 satellites are not read for a position here, so the longitude is derived
                // from the name text alone. Tests run top to bottom and the first hit wins. A name
                // that matches none keeps longitude 0. Values are tenths of a degree, negative for
                // west, as the reverse table in ConvertEnigma2ToUFS910 shows. Example: "ASTRA
                // 19.2E" contains "19.2" and gets 192. "Hispasat 30W" misses every test before the
                // hispasat one, so it gets -300. Family words are compared in lower case, but the
                // number tests are case-sensitive: the telecom branch only matches "2D" in upper
                // case.
                string tempName = tempSat.Name;
                int tempFlags = 5; // = 1 (binary 00000001) + 4 (binary 00000100) ; 
                //Fags: 1 = automatically select best tuner; 4 = 0 = no-rotor; 
                int tempLongitude = 0;

                //set longitude for some known satellite-positions
                if ((tempName.Contains("192")) || (tempName.Contains("19,2")) || (tempName.Contains("19.2")))
                    tempLongitude = 192;
                else if ((tempName.Contains("235")) || (tempName.Contains("23,5")) || (tempName.Contains("23.5")))
                    tempLongitude = 235;
                else if ((tempName.Contains("282")) || (tempName.Contains("28,2")) || (tempName.Contains("28.2")))
                    tempLongitude = 282;
                else if ((tempName.ToLower().Contains("hotbird")) || (tempName.Contains("130")) || (tempName.Contains("13,0")) || (tempName.Contains("13.0")))
                    tempLongitude = 130;
                else if ((tempName.ToLower().Contains("turksat")))
                    tempLongitude = 420;
                else if ((tempName.ToLower().Contains("sirius")))
                    tempLongitude = 50;
                else if ((tempName.ToLower().Contains("eutelsat")) && (tempName.Contains("7")))
                    tempLongitude = 70;
                else if ((tempName.ToLower().Contains("eutelsat")) && (tempName.Contains("10")))
                    tempLongitude = 100;
                else if ((tempName.ToLower().Contains("eutelsat")) && (tempName.Contains("16")))
                    tempLongitude = 160;
                else if ((tempName.ToLower().Contains("hellas")) && (tempName.Contains("2")))
                    tempLongitude = 390;
                else if ((tempName.ToLower().Contains("hispasat")))
                    tempLongitude = 300 * (-1);
                else if ((tempName.ToLower().Contains("telstar")) && (tempName.Contains("12")))
                    tempLongitude = 150 * (-1);
                else if ((tempName.ToLower().Contains("telecom")) && (tempName.Contains("2D")))
                    tempLongitude = 80 * (-1);
                else if ((tempName.ToLower().Contains("atlantic")) && (tempName.ToLower().Contains("bird")))
                    tempLongitude = 50 * (-1);
                else if ((tempName.ToLower().Contains("amos")))
                    tempLongitude = 40 * (-1);
                else if ((tempName.ToLower().Contains("thor")))
                    tempLongitude = 08 * (-1);

                // The Index is Count + 1 before the add, so new satellites are numbered 1, 2, 3
                // and so on in source order. The transponder stage copies this Index into each
                // transponder it builds for the satellite.
                Satellite_Enigma2 addSat2 = new Satellite_Enigma2(tempList.Satellites.Count + 1, tempName, tempLongitude, (Satellite_Enigma2.Flags_E2)tempFlags);
                tempList.Satellites.Add(addSat2);
                // Dictionary.Add throws ArgumentException if the same source satellite object
                // appears twice in the list, so the source must not repeat an entry.
                addedSat910.Add(tempSat, addSat2);
            }

            //takeing over the transponders
            foreach (Transponder_UFS910 tempTransponder in oldChannelList.Transponders)
            {
                // A transponder with no parent satellite is skipped. Every channel on it is then
                // skipped too, because the channel stage only finds transponders that were added
                // to addedTransp910.
                if (tempTransponder.ParentSatellite != null)
                {
                    // The as-cast yields null when the parent is not a Satellite_UFS910, and
                    // ContainsKey(null) then throws ArgumentNullException. Every parent must
                    // therefore be of that type.
                    Satellite_UFS910 oldSat = tempTransponder.ParentSatellite as Satellite_UFS910;

                    Satellite_Enigma2 newSat = null;
                    // False only for a parent that is not in oldChannelList.Satellites. Such a
                    // transponder is left out, with its channels.
                    if (addedSat910.ContainsKey(oldSat))
                    {
                        newSat = addedSat910[oldSat];

                        // The namespace is derived from the new satellite's longitude. That is the
                        // value guessed from the name, so it is 0 when the name matched no known
                        // position.
                        int newNamespace = newSat.Longitude;
                        int newTID = tempTransponder.TID;
                        int newONID = tempTransponder.ONID;
                        // UFS910 frequency and symbol rate are multiplied by 1000 into Enigma2
                        // units. For example, 11836 becomes 11836000 and 27500 becomes 27500000.
                        // The scaled frequency is also what CalculateNamespace receives below.
                        int newFrequency = tempTransponder.Frequency * 1000;
                        int newSymbolRate = tempTransponder.SR * 1000;
                        char newPol = tempTransponder.Pol;
                        // Only 'H' becomes Horizontal. Every other character, such as 'V', 'L',
                        // 'R' or a blank, becomes Vertical. The raw character newPol is still
                        // passed to the constructor unchanged, so the two can disagree for
                        // circular values.
                        Transponder_Enigma2.Polarization_E2 newPolarisation;
                        if (newPol == 'H')
                            newPolarisation = Transponder_Enigma2.Polarization_E2.Horizontal;
                        else
                            newPolarisation = Transponder_Enigma2.Polarization_E2.Vertical;
                        string addN = string.Empty;
                        // CalculateNamespace receives the longitude, the already scaled frequency,
                        // ONID and TID, in that order. Its string result becomes the first
                        // constructor argument of the new transponder. It runs after the scaling,
                        // so moving the scaling below this call would change the namespace.
                        addN = TransponderEditor_Enigma2.CalculateNamespace(newNamespace, newFrequency, newONID, newTID);
                        // System and Modulation stay Undefined unless the FEC switch below finds a
                        // DVB-S2 value. Undefined values are not written to the transponder
                        // afterwards, so the transponder keeps what its constructor set.
                        Transponder_Enigma2.System_E2 newSystem = Transponder_Enigma2.System_E2.Undefined; //unknown
                        Transponder_Enigma2.Modulation_E2 newModulation = Transponder_Enigma2.Modulation_E2.Undefined; //unknown

                        Transponder_Enigma2.FEC_E2 newFEC = Transponder_Enigma2.FEC_E2.FEC_Auto;
                        // -1 is the flags value for everything that is not DVB-S2. The DVB-S2
                        // cases change it to 0, but only when the target is not Enigma2_V3. For a
                        // V3 target, newFlags is never applied at all.
                        int newFlags = -1;
                        // UFS910 folds system, modulation and code rate into one enum, and this
                        // switch splits it apart again. Plain DVB-S rates set only the FEC. DVB-S2
                        // values also set system DVB_S2 and modulation QPSK or 8PSK. Example:
                        // DVBS2_8PSK_3_4 gives DVB_S2, M8PSK and FEC_3_4, plus Flags 0 when the
                        // target is not V3. Any enum value without a case keeps FEC_Auto and
                        // leaves System and Modulation Undefined.
                        switch (tempTransponder.FEC.FEC_Enum)
                        {
                            // Plain DVB-S rates carry over as the same-named Enigma2 FEC. System
                            // is not assigned in these cases, so it stays Undefined and is not
                            // written later.
                            case FEC_UFS910.FECEnum.DVBS_1_2:
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_1_2;
                                break;
                            case FEC_UFS910.FECEnum.DVBS_2_3:
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_2_3;
                                break;
                            case FEC_UFS910.FECEnum.DVBS_3_4:
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_3_4;
                                break;
                            case FEC_UFS910.FECEnum.DVBS_5_6:
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_5_6;
                                break;
                            case FEC_UFS910.FECEnum.DVBS_7_8:
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_7_8;
                                break;

                            // Every case from here down is DVB-S2. Each case sets the same three
                            // fields and applies the same V3 check, differing only in modulation
                            // and rate.
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_1_2:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_1_2;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_2_3:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_2_3;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_3_4:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_3_4;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_3_5:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_3_5;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_4_5:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_4_5;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_5_6:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_5_6;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_8_9:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_8_9;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_9_10:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_9_10;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;

                            // The 8PSK cases cover 2/3, 3/4, 3/5, 5/6, 8/9 and 9/10.
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_2_3:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_2_3;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_3_4:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_3_4;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_3_5:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_3_5;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_5_6:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_5_6;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_8_9:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_8_9;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_9_10:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_9_10;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;

                            // FEC_UNDEFINED maps to FEC_Auto, the same as the starting value, so
                            // System and Modulation stay Undefined.
                            case FEC_UFS910.FECEnum.FEC_UNDEFINED:
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_Auto;
                                break;
                        }

                        // UFS910 carries no inversion setting that is read here, so every
                        // converted transponder gets Unknown.
                        Transponder_Enigma2.Inversion_E2 newInversion = Transponder_Enigma2.Inversion_E2.Unknown;

                        // newSat.Index gives the transponder its satellite number. The next line
                        // sets ParentSatellite to the same new satellite object, so the number and
                        // the link always agree.
                        Transponder_Enigma2 addTransp2 = new Transponder_Enigma2(addN, newSat.Index, newFrequency, newSymbolRate, newTID, newONID, newPol, newPolarisation, newFEC, newInversion); ;
                        addTransp2.ParentSatellite = newSat;
                        tempList.Transponders.Add(addTransp2);
                        // The map entry is how the channel stages find this transponder. Add
                        // throws if the same source transponder appears twice.
                        addedTransp910.Add(tempTransponder, addTransp2);

                        // For an Enigma2_V3 target, Flags is left as the constructor set it. For
                        // any other target, DVB-S2 transponders get 0 and all others get -1, as
                        // chosen in newFlags.
                        if (newReceiver != Receiver.Enigma2_V3)
                            addTransp2.Flags = newFlags;
                        // These are set only when the switch found a DVB-S2 value. A DVB-S source
                        // therefore leaves System and Modulation as constructed.
                        if (newSystem != Transponder_Enigma2.System_E2.Undefined)
                            addTransp2.System = newSystem;
                        if (newModulation != Transponder_Enigma2.Modulation_E2.Undefined)
                            addTransp2.Modulation = newModulation;
                    }
                }
            }

            //takeing over the TV-Channels
            foreach (Channel_UFS910 oldBouquetChannel in oldChannelList.TVChannels)
            {
                // A channel is built only when its transponder made it into addedTransp910. A
                // channel without a parent, or whose parent was dropped, is left out of the new
                // list and of every favorite.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    // Same precondition as for transponders: a parent of another type becomes null
                    // through the as-cast, and ContainsKey then throws.
                    Transponder_UFS910 oldTransp = oldBouquetChannel.ParentTransponder as Transponder_UFS910;

                    Transponder_Enigma2 newTransp = null;
                    if (addedTransp910.ContainsKey(oldTransp))
                    {
                        newTransp = addedTransp910[oldTransp];

                        // The channel keeps its UFS910 Index and Name. Nothing in this converter
                        // renumbers, so gaps or repeats in the source indexes carry over as they
                        // are.
                        int newNamespace_Index = oldBouquetChannel.Index;
                        string newNamespace_Name = oldBouquetChannel.Name;

                        ChannelType newChannelType = ChannelType.TV;

                        Channel_Enigma2.ServiceType_E2 newChannel_Type = Channel_Enigma2.ServiceType_E2.TV;
                        // The HD flag is the only input used to pick the service type. HD gives
                        // HDTV, and everything else gives TV.
                        if (oldBouquetChannel.HD)
                            newChannel_Type = Channel_Enigma2.ServiceType_E2.HDTV;

                        // Satellite name, position, polarisation character, frequency and symbol
                        // rate are read from the new Enigma2 objects. They are therefore already
                        // in Enigma2 form: frequency times 1000 and longitude from the name guess.
                        string newChannel_SatName = newTransp.ParentSatellite.Name;
                        int newChannel_SatPos = newTransp.ParentSatellite.Longitude;
                        // No provider or CA text is read from the UFS910 channel. The fixed
                        // strings "unknown" and "____" are used instead.
                        string newChannel_PROVName = "unknown";
                        char newChannel_Pol = newTransp.Pol;

                        string newChannel_CW = "____";

                        bool newChannel_Lock = oldBouquetChannel.Lock;
                        bool newChannel_Skip = oldBouquetChannel.Skip;
                        // Moved and Shift have no UFS910 field that is read here, so both start
                        // false.
                        bool newChannel_Moved = false;
                        bool newChannel_Shift = false;

                        int newChannel_Frequency = newTransp.Frequency;
                        int newChannel_SR = newTransp.SR;

                        // SID and the three PIDs come from the old channel. ONID and TID come from
                        // the transponder, so all channels on one transponder share them.
                        int newChannel_SID = oldBouquetChannel.SID;
                        int newChannel_ONID = newTransp.ONID;
                        int newChannel_TID = newTransp.TID;
                        int newChannel_VPID = oldBouquetChannel.VPID;
                        int newChannel_APID = oldBouquetChannel.APID;
                        int newChannel_PPID = oldBouquetChannel.PPID;
                        // PMT and teletext PIDs are set to 0 for every converted channel.
                        int newChannel_PMTPID = 0x00;
                        int newChannel_TPID = 0x00;

                        // No source field feeds the video details. The type is the enum cast from
                        // -1, and width, height, aspect and progressive flag are all 0.
                        Channel_Enigma2.VideoType_E2 newChannel_VideoType = (Channel_Enigma2.VideoType_E2)(-1);
                        int newChannel_VideoWidth = 0;
                        int newChannel_VideoHeight = 0;
                        int newChannel_VideoPAR = 0;
                        int newChannel_VideoProgressive = 0;

                        // The constructor takes 28 positional arguments, and the locals above are
                        // declared in that same order. Any change to one argument must keep its
                        // position in this call.
                        Channel_Enigma2 newChannel = new Channel_Enigma2(newNamespace_Index, newNamespace_Name, newChannelType, newChannel_Type, newChannel_SatName, newChannel_SatPos, newChannel_PROVName, newChannel_Pol, newChannel_CW, newChannel_Lock, newChannel_Skip, newChannel_Moved, newChannel_Shift, newChannel_Frequency, newChannel_SR, newChannel_SID, newChannel_ONID, newChannel_TID, newChannel_VPID, newChannel_APID, newChannel_PPID, newChannel_PMTPID, newChannel_TPID, newChannel_VideoType, newChannel_VideoWidth, newChannel_VideoHeight, newChannel_VideoPAR, newChannel_VideoProgressive);
                        newChannel.ParentTransponder = newTransp;
                        // DisplayName is given the same text as the name. The converters from
                        // Enigma2 to other formats read DisplayName, not Name.
                        newChannel.DisplayName = newNamespace_Name;
                        tempList.TVChannels.Add(newChannel); //Add channel entry to addedChannelsList    
                        // TV and radio channels share this one map, and the favorite stages search
                        // it. Add throws if one source channel object is listed twice.
                        addedChannels910.Add(oldBouquetChannel, newChannel);
                    }
                }
            }

            //takeing over the Radio-Channels
            foreach (Channel_UFS910 oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same pipeline as for TV channels, but the type is Radio and the service type is
                // Radio whatever the HD flag says.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS910 oldTransp = oldBouquetChannel.ParentTransponder as Transponder_UFS910;

                    Transponder_Enigma2 newTransp = null;
                    if (addedTransp910.ContainsKey(oldTransp))
                    {
                        newTransp = addedTransp910[oldTransp];

                        int newNamespace_Index = oldBouquetChannel.Index;
                        string newNamespace_Name = oldBouquetChannel.Name;
                        ChannelType newChannelType = ChannelType.Radio;

                        // Unlike the TV stage, HD is not consulted here.
                        Channel_Enigma2.ServiceType_E2 newChannel_Type = Channel_Enigma2.ServiceType_E2.Radio;


                        string newChannel_SatName = newTransp.ParentSatellite.Name;
                        int newChannel_SatPos = newTransp.ParentSatellite.Longitude;
                        // Provider and CA text get the same fixed strings as for TV.
                        string newChannel_PROVName = "unknown";
                        char newChannel_Pol = newTransp.Pol;
                        string newChannel_CW = "____";

                        bool newChannel_Lock = oldBouquetChannel.Lock;
                        bool newChannel_Skip = oldBouquetChannel.Skip;
                        bool newChannel_Moved = false;
                        bool newChannel_Shift = false;

                        int newChannel_Frequency = newTransp.Frequency;
                        int newChannel_SR = newTransp.SR;

                        // SID and PIDs come from the old channel, ONID and TID from the new
                        // transponder, as for TV.
                        int newChannel_SID = oldBouquetChannel.SID;
                        int newChannel_ONID = newTransp.ONID;
                        int newChannel_TID = newTransp.TID;
                        int newChannel_VPID = oldBouquetChannel.VPID;
                        int newChannel_APID = oldBouquetChannel.APID;
                        int newChannel_PPID = oldBouquetChannel.PPID;
                        int newChannel_PMTPID = 0x00;
                        int newChannel_TPID = 0x00;

                        // Video fields get the same fixed values as for TV channels.
                        Channel_Enigma2.VideoType_E2 newChannel_VideoType = (Channel_Enigma2.VideoType_E2)(-1);
                        int newChannel_VideoWidth = 0;
                        int newChannel_VideoHeight = 0;
                        int newChannel_VideoPAR = 0;
                        int newChannel_VideoProgressive = 0;

                        Channel_Enigma2 newChannel = new Channel_Enigma2(newNamespace_Index, newNamespace_Name, newChannelType, newChannel_Type, newChannel_SatName, newChannel_SatPos, newChannel_PROVName, newChannel_Pol, newChannel_CW, newChannel_Lock, newChannel_Skip, newChannel_Moved, newChannel_Shift, newChannel_Frequency, newChannel_SR, newChannel_SID, newChannel_ONID, newChannel_TID, newChannel_VPID, newChannel_APID, newChannel_PPID, newChannel_PMTPID, newChannel_TPID, newChannel_VideoType, newChannel_VideoWidth, newChannel_VideoHeight, newChannel_VideoPAR, newChannel_VideoProgressive);
                        newChannel.ParentTransponder = newTransp;
                        newChannel.DisplayName = newNamespace_Name;
                        tempList.RadioChannels.Add(newChannel); //Add channel entry to addedChannelsList    
                        // The map is shared with the TV stage, so Add throws if the same UFS910
                        // channel object is also in TVChannels.
                        addedChannels910.Add(oldBouquetChannel, newChannel);
                    }
                }
            }

            //takeing over the TV-Favorites
            foreach (Favorite_UFS910 oldBouquet in oldChannelList.TVFavorites)
            {
                // Invisible UFS910 favorites are not carried over. In UFS910 lists built by this
                // file, that is the first entry, the full list. Every visible favorite becomes a
                // plain Favorite with the same name.
                if (oldBouquet.Invisible == false)
                {
                    Favorite newBouquet = new Favorite(ChannelType.TV, oldBouquet.Name);
                    tempList.TVFavorites.Add(newBouquet);

                    // Members are added in the favorite's own order. Members that were dropped
                    // earlier (no parent, or parent not converted) are silently skipped, so a
                    // favorite can come out shorter or even empty. The foreach casts each member
                    // to Channel_UFS910.
                    foreach (Channel_UFS910 oldBouquetChannel in oldBouquet.Channels)
                    {
                        Channel_Enigma2 matchingChannel = null;
                        if (addedChannels910.ContainsKey(oldBouquetChannel))
                        {
                            matchingChannel = addedChannels910[oldBouquetChannel];
                            newBouquet.Channels.Add(matchingChannel);
                        }
                    }
                }
            }

            //takeing over the Radio-Favorites
            foreach (Favorite_UFS910 oldBouquet in oldChannelList.RadioFavorites)
            {
                // Same handling for radio favorites: invisible ones are skipped, and visible ones
                // keep their name and their converted members.
                if (oldBouquet.Invisible == false)
                {
                    Favorite newBouquet = new Favorite(ChannelType.Radio, oldBouquet.Name);
                    tempList.RadioFavorites.Add(newBouquet);

                    // Radio members are looked up in the shared map, which also holds TV channels.
                    // A TV channel listed in a radio favorite is therefore still found and added.
                    foreach (Channel_UFS910 oldBouquetChannel in oldBouquet.Channels)
                    {
                        Channel_Enigma2 matchingChannel = null;
                        if (addedChannels910.ContainsKey(oldBouquetChannel))
                        {
                            matchingChannel = addedChannels910[oldBouquetChannel];
                            newBouquet.Channels.Add(matchingChannel);
                        }
                    }
                }
            }

            // The returned list holds only new objects; the source list is left unchanged.
            return tempList;
        }

        //-------------------------------------------------------------------------------------------------
        //convert the transponder param set for Enigma2 V3 to param set for Enigma2 V4
        public static void ConvertEnigma2_V3_to_V4(ChannelList channelList)
        {
            // Changes the given list in place and returns nothing. Every transponder whose System
            // is anything other than Undefined gets Flags 0; transponders with an Undefined system
            // keep their flags. The foreach casts each transponder to Transponder_Enigma2, so the
            // list must hold only that type.
            foreach (Transponder_Enigma2 tempTransp in channelList.Transponders)
            {
                if (tempTransp.System != Transponder_Enigma2.System_E2.Undefined) // only for transponders with a known system
                    tempTransp.Flags = 0;                                     // remove "automatically select best tuner" flag
            }
        }

        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertEnigma2ToUFS910(ChannelList oldChannelList)
        {
            // Enigma2 to UFS910. Besides mapping items, this converter does three more things. It
            // builds UFS910's fixed favorite layout: a hidden full list plus eight slots. It
            // renumbers channels so that favorite members come first. Finally, it removes
            // satellites that no transponder uses. The maps work as in the other converters, keyed
            // by the Enigma2 source objects.
            Dictionary<Satellite_Enigma2, Satellite_UFS910> addedSatellitesEnigma2 = new Dictionary<Satellite_Enigma2, Satellite_UFS910>();
            Dictionary<Transponder_Enigma2, Transponder_UFS910> addedTranspondersEnigma2 = new Dictionary<Transponder_Enigma2, Transponder_UFS910>();
            Dictionary<Channel_Enigma2, Channel_UFS910> addedChannelsEnigma2 = new Dictionary<Channel_Enigma2, Channel_UFS910>();

            ChannelList tempList = new ChannelList();

            //takeing over the satellites
            for (int i = 0; i < oldChannelList.Satellites.Count; i++)
            {
                // An indexed loop, so the new satellite's Index is its position + 1. The as-cast
                // gives null for a satellite of another type, and oldSat.Name then throws
                // NullReferenceException.
                Satellite_Enigma2 oldSat = (oldChannelList.Satellites[i] as Satellite_Enigma2);

                int tempIndex = i + 1;
                string tempName = oldSat.Name;
                // Every satellite gets the same fixed tone, oscillator and DiSEqC values. None of
                // them is read from the Enigma2 data.
                int tempToneFreq = 9750;
                int tempLoLowFreq = 10600;
                int tempLoHighFreq = 11700;
                int tempDiseqC = 0;
                // The longitude is copied unchanged, so west positions stay negative in the UFS910
                // satellite.
                int tempLongitude = oldSat.Longitude;

                // For known positions, the name is replaced by a fixed label chosen by exact
                // longitude. Any other value keeps the Enigma2 name. Example: 282 gives "ASTRA
                // 28.2E", and -300 gives "HISPASAT 30.0W". A longitude of 283 matches nothing and
                // keeps its own name.
                if (oldSat.Longitude == 192)
                    tempName = "ASTRA 19.2E";
                else if (oldSat.Longitude == 235)
                    tempName = "ASTRA 23.5E";
                else if (oldSat.Longitude == 282)
                    tempName = "ASTRA 28.2E";
                else if (oldSat.Longitude == 130)
                    tempName = "HOTBIRD 13.0E";
                else if (oldSat.Longitude == 420)
                    tempName = "TURKSAT 42.0E";
                else if (oldSat.Longitude == 50)
                    tempName = "SIRIUS 5.0E";
                else if (oldSat.Longitude == 70)
                    tempName = "EUTELSAT 7.0E";
                else if (oldSat.Longitude == 100)
                    tempName = "EUTELSAT 10.0E";
                else if (oldSat.Longitude == 160)
                    tempName = "EUTELSAT 16.0E";
                else if (oldSat.Longitude == 390)
                    tempName = "HELLASSAT2 39.0E";
                else if (oldSat.Longitude == 300 * (-1))
                    tempName = "HISPASAT 30.0W";
                else if (oldSat.Longitude == 150 * (-1))
                    tempName = "TELSTAR12 15.0W";
                else if (oldSat.Longitude == 80 * (-1))
                    tempName = "TELECOM2D 8.0W";
                else if (oldSat.Longitude == 50 * (-1))
                    tempName = "ATLANTICBIRD3 5W";
                else if (oldSat.Longitude == 40 * (-1))
                    tempName = "AMOS 4.0W";
                else if (oldSat.Longitude == 08 * (-1))
                    tempName = "THOR 1.0W";

                // Besides index, name and longitude, the constructor receives the fixed tone,
                // oscillator and DiSEqC values set above.
                Satellite_UFS910 addSat2 = new Satellite_UFS910(tempIndex, tempName, tempToneFreq, tempLoLowFreq, tempLoHighFreq, tempLongitude, tempDiseqC);
                tempList.Satellites.Add(addSat2);
                // Keyed by the Enigma2 satellite, so each transponder can find its UFS910 parent.
                // Add throws on a repeated source satellite.
                addedSatellitesEnigma2.Add(oldSat, addSat2);
            }

            //takeing over the transponders
            foreach (Transponder_Enigma2 oldTransponder in oldChannelList.Transponders)
            {
                // A transponder without a parent, or whose parent is not in the satellite list, is
                // dropped together with its channels.
                if (oldTransponder.ParentSatellite != null)
                {
                    Satellite_Enigma2 oldSat = (oldTransponder.ParentSatellite as Satellite_Enigma2);

                    Satellite_UFS910 matchingSat = null;
                    if (addedSatellitesEnigma2.ContainsKey(oldSat))
                    {
                        matchingSat = addedSatellitesEnigma2[oldSat];

                        // Enigma2 units are divided by 1000 with integer division, which
                        // truncates. For example, 11836500 becomes 11836 and 27499999 becomes
                        // 27499.
                        int newFrequency = oldTransponder.Frequency / 1000;
                        int newSymboleRate = oldTransponder.SR / 1000;
                        int newTID = oldTransponder.TID;
                        int newONID = oldTransponder.ONID;
                        char newPolarisation = oldTransponder.Pol;
                        // UFS910 takes only 'H' or 'V'. Any other character, such as 'L' or 'R',
                        // becomes 'H'.
                        switch (newPolarisation)
                        {
                            case 'H':
                                break;
                            case 'V':
                                break;
                            default:
                                newPolarisation = 'H';
                                break;
                        }

                        // Only DVB_S2 counts as S2. Undefined or any other system becomes DVB_S.
                        Transponder_UFS910.DVB_Type newDVBType = Transponder_UFS910.DVB_Type.DVB_S;
                        if (oldTransponder.System == Transponder_Enigma2.System_E2.DVB_S2)
                            newDVBType = Transponder_UFS910.DVB_Type.DVB_S2;

                        // FEC starts as FEC_UNDEFINED and is refined only for DVB-S2, so a DVB-S
                        // transponder loses its code rate. For S2, the modulation and rate pair
                        // selects one combined UFS910 value; for example, M8PSK with FEC_3_4 gives
                        // DVBS2_8PSK_3_4. A pair with no branch stays undefined: this includes any
                        // FEC_Auto, 8PSK with 1/2 or 4/5, and any modulation other than QPSK and
                        // M8PSK.
                        FEC_UFS910 newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.FEC_UNDEFINED);
                        if (newDVBType == Transponder_UFS910.DVB_Type.DVB_S2)
                        {
                            if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_1_2))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_1_2);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_2_3))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_2_3);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_3_4))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_3_4);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_3_5))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_3_5);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_4_5))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_4_5);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_5_6))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_5_6);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_8_9))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_8_9);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_9_10))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_9_10);

                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_2_3)))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_2_3);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_3_4)))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_3_4);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_3_5)))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_3_5);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_5_6)))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_5_6);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_8_9)))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_8_9);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_9_10)))
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_9_10);
                        }



                        // matchingSat.Index is the 1-based satellite number set above.
                        // ParentSatellite links the same object, so the number and the link agree.
                        Transponder_UFS910 addTransp2 = new Transponder_UFS910(matchingSat.Index, newFrequency, newSymboleRate, newTID, newONID, newPolarisation, newFEC, newDVBType);
                        addTransp2.ParentSatellite = matchingSat;
                        tempList.Transponders.Add(addTransp2);
                        // Recorded so the channel stages can find this new transponder.
                        addedTranspondersEnigma2.Add(oldTransponder, addTransp2);
                    }
                }
            }

            //takeing over the Television Bouquets
            foreach (Channel_Enigma2 oldBouquetChannel in oldChannelList.TVChannels)
            {
                // TV channels keep their Enigma2 Index for now. The renumbering further down
                // overwrites it.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_Enigma2 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_Enigma2);

                    Transponder_UFS910 matchingTransp = null;
                    if (addedTranspondersEnigma2.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTranspondersEnigma2[oldTransp];

                        // Satellite index, name and longitude come from the new parent. The UFS910
                        // channel therefore shows the fixed label chosen above, not the Enigma2
                        // satellite name, whenever one matched.
                        int newSatellite_Index = matchingTransp.ParentSatellite.Index;

                        int newIndex = oldBouquetChannel.Index;
                        // The channel's name comes from DisplayName, not Name.
                        string newName = oldBouquetChannel.DisplayName;
                        ChannelType newBouquetType = ChannelType.TV;

                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;

                        // Provider and crypt text are copied as they are.
                        string newPROVName = oldBouquetChannel.Provider;

                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = oldBouquetChannel.Crypt;
                        // Encrypted is always false here, because no Enigma2 field is read for it.
                        bool newEncrypted = false;
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        // Frequency and symbol rate come from the new transponder, so they are
                        // already divided by 1000.
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;
                        // The HD flag carries over directly.
                        bool newHD = oldBouquetChannel.HD;

                        Channel_UFS910 newBouquetChannel = new Channel_UFS910(newSatellite_Index, newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newCAName, newEncrypted, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID, newHD);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.TVChannels.Add(newBouquetChannel);
                        // TV and radio share this map. The favorite stages and the renumbering
                        // below both rely on it.
                        addedChannelsEnigma2.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the radio bouquets
            foreach (Channel_Enigma2 oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same as the TV stage, but with type Radio; the HD flag is still copied.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_Enigma2 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_Enigma2);

                    Transponder_UFS910 matchingTransp = null;
                    if (addedTranspondersEnigma2.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTranspondersEnigma2[oldTransp];

                        int newSatellite_Index = matchingTransp.ParentSatellite.Index;

                        int newIndex = oldBouquetChannel.Index;
                        // DisplayName again supplies the channel's name.
                        string newName = oldBouquetChannel.DisplayName;
                        ChannelType newBouquetType = ChannelType.Radio;

                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;

                        string newPROVName = oldBouquetChannel.Provider;

                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = oldBouquetChannel.Crypt;
                        // Encrypted is false for radio channels too.
                        bool newEncrypted = false;
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;
                        bool newHD = oldBouquetChannel.HD;

                        Channel_UFS910 newBouquetChannel = new Channel_UFS910(newSatellite_Index, newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newCAName, newEncrypted, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID, newHD);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.RadioChannels.Add(newBouquetChannel);
                        // Add throws if this Enigma2 channel object was already added by the TV
                        // stage.
                        addedChannelsEnigma2.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }


            //Bouquets erzeugen
            for (int i = 0; i < 9; i++)
            {
                // Builds UFS910's fixed set of nine favorites per type. Slot 0 is the hidden full
                // list with index 0. Slots 1 to 8 are empty, named "- frei -", and indexed 1 << (i
                // - 1). The indexes therefore run 1, 2, 4, 8, 16, 32, 64, 128, and each slot owns
                // one bit.
                Favorite_UFS910 newTVBouquet = null;
                Favorite_UFS910 newRadioBouquet = null;
                if (i == 0)
                {
                    newTVBouquet = new Favorite_UFS910(ChannelType.TV, "Gesamtliste", i);
                    newTVBouquet.Invisible = true;
                    newRadioBouquet = new Favorite_UFS910(ChannelType.Radio, "Gesamtliste", i);
                    newRadioBouquet.Invisible = true;
                }
                else
                {
                    // Example: i = 3 gives 1 << 2 = 4, and i = 8 gives 128.
                    int newIndex = 1 << (i - 1);
                    newTVBouquet = new Favorite_UFS910(ChannelType.TV, "- frei -", newIndex);
                    newRadioBouquet = new Favorite_UFS910(ChannelType.Radio, "- frei -", newIndex);
                }
                // Both lists grow in step, so TV slot k and radio slot k always share the same
                // index value.
                tempList.TVFavorites.Add(newTVBouquet);
                tempList.RadioFavorites.Add(newRadioBouquet);
            }

            //Bouquets aktualisieren
            for (int j = 0; j < 8; j++)
            {
                // Copies at most the first eight Enigma2 TV favorites into slots 1 to 8; slot 0 is
                // never touched. The loop stops early when the source has fewer: with 3 source
                // favorites, slots 1 to 3 are filled and slots 4 to 8 keep "- frei -". Favorites
                // beyond the eighth are not carried over as favorites.
                if (j > oldChannelList.TVFavorites.Count - 1)
                    break;

                Favorite oldTVBouquet = oldChannelList.TVFavorites[j];
                // The as-cast cannot fail here, because every slot was created as Favorite_UFS910
                // just above.
                Favorite_UFS910 newTVBouquet = tempList.TVFavorites[j + 1] as Favorite_UFS910;
                newTVBouquet.Name = oldTVBouquet.Name;

                // Each member is looked up in addedChannelsEnigma2, and members whose channel was
                // dropped are skipped. The foreach casts each member to Channel_Enigma2.
                foreach (Channel_Enigma2 tempChannel in oldTVBouquet.Channels)
                {
                    Channel_UFS910 matchingChannel = null;
                    if (addedChannelsEnigma2.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannelsEnigma2[tempChannel];
                        newTVBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            for (int j = 0; j < 8; j++)
            {
                // Same copy for radio favorites: at most eight, filling slots 1 to 8, and stopping
                // when the source runs out.
                if (j > oldChannelList.RadioFavorites.Count - 1)
                    break;

                Favorite oldRadioBouquet = oldChannelList.RadioFavorites[j];
                // As for TV, slot j + 1 is always a Favorite_UFS910 created above.
                Favorite_UFS910 newRadioBouquet = tempList.RadioFavorites[j + 1] as Favorite_UFS910;
                newRadioBouquet.Name = oldRadioBouquet.Name;

                foreach (Channel_Enigma2 tempChannel in oldRadioBouquet.Channels)
                {
                    Channel_UFS910 matchingChannel = null;
                    if (addedChannelsEnigma2.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannelsEnigma2[tempChannel];
                        newRadioBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            // Collects every channel that appears in any TV favorite, once each, in order of first
            // appearance. This covers all favorites, including any beyond the eighth that were not
            // copied as favorites.
            List<Channel_UFS910> newChannelList = new List<Channel_UFS910>();

            foreach (Favorite tempFavorite in oldChannelList.TVFavorites)
            {
                foreach (Channel_Enigma2 tempChannel in tempFavorite.Channels)
                {
                    Channel_UFS910 matchingChannel = null;
                    if (addedChannelsEnigma2.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannelsEnigma2[tempChannel];
                        if (!newChannelList.Contains(matchingChannel))
                            newChannelList.Add(matchingChannel);
                    }
                }
            }

            // Numbering happens in two steps before the sort. First, every TV channel gets Count +
            // 1. Then favorite members get 1 to Count in the collected order. Example: favorites
            // [c3, c1] and [c1, c5] collect c3, c1, c5, so c3 = 1, c1 = 2, c5 = 3, and every other
            // TV channel gets 4.
            foreach (Channel_UFS910 tempChannel in tempList.TVChannels)
            {
                tempChannel.Index = newChannelList.Count + 1;
            }

            // Overwrites the shared value for members only, giving each one its position in the
            // collected list + 1.
            for (int j = 0; j < newChannelList.Count; j++)
            {
                Channel_UFS910 tempChannel = newChannelList[j];
                tempChannel.Index = j + 1;
            }

            // The sort runs on the indexes just assigned, in whatever order ChannelComparer
            // defines for them. The loop after it renumbers 1 to Count, so the final Index always
            // equals list position + 1, with no gaps and no repeats.
            ChannelComparer myComparer = new ChannelComparer();
            tempList.TVChannels.Sort(myComparer);
            for (int j = 0; j < tempList.TVChannels.Count; j++)
            {
                tempList.TVChannels[j].Index = j + 1;
            }

            // The list is reused for radio, so it is cleared first. Otherwise TV members would
            // keep their TV numbers and shift the radio numbering.
            newChannelList.Clear();

            // Collects radio favorite members the same way: once each, in order of first
            // appearance, across all radio favorites.
            foreach (Favorite tempFavorite in oldChannelList.RadioFavorites)
            {
                foreach (Channel_Enigma2 tempChannel in tempFavorite.Channels)
                {
                    Channel_UFS910 matchingChannel = null;
                    if (addedChannelsEnigma2.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannelsEnigma2[tempChannel];
                        if (!newChannelList.Contains(matchingChannel))
                            newChannelList.Add(matchingChannel);
                    }
                }
            }

            // Same two-step numbering for radio channels: every radio channel gets Count + 1, then
            // radio favorite members get 1 to Count.
            foreach (Channel_UFS910 tempChannel in tempList.RadioChannels)
            {
                tempChannel.Index = newChannelList.Count + 1;
            }

            for (int j = 0; j < newChannelList.Count; j++)
            {
                Channel_UFS910 tempChannel = newChannelList[j];
                tempChannel.Index = j + 1;
            }

            // Sorted with the same comparer instance, then renumbered 1 to Count so Index matches
            // position.
            tempList.RadioChannels.Sort(myComparer);
            for (int j = 0; j < tempList.RadioChannels.Count; j++)
            {
                tempList.RadioChannels[j].Index = j + 1;
            }

            //only add transponders and satellites where channels are located
            List<Satellite> satList = new List<Satellite>();
            // Collects each satellite that is the parent of at least one new transponder. All
            // transponders are kept, and channels are not consulted for this.
            foreach (Transponder tempTransponder in tempList.Transponders)
            {
                if ((tempTransponder.ParentSatellite != null) && (!satList.Contains(tempTransponder.ParentSatellite)))
                    satList.Add(tempTransponder.ParentSatellite);
            }

            // Removes unused satellites in place. The i-- compensates for Remove shifting the
            // later items down one place, so no satellite is skipped. Example: with [A, B, C] and
            // B unused, B is removed at i = 1, i goes back to 0, the loop increments it to 1, and
            // C is checked. Index values are not renumbered afterwards, so gaps can remain.
            for (int i = 0; i < tempList.Satellites.Count; i++)
            {
                Satellite oldSat = tempList.Satellites[i];
                if (!satList.Contains(oldSat))
                {
                    tempList.Satellites.Remove(oldSat);
                    i--;
                }
            }

            // The result carries UFS910's fixed favorite layout and channels numbered from 1.
            return tempList;
        }

        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertUFS910ToUFS821(ChannelList oldChannelList)
        {
            // UFS910 to UFS821, whose items are the base Satellite, Transponder and Channel
            // classes. Units are the same, so frequency and symbol rate are copied without
            // scaling. Satellite names are reduced to short labels, and longitudes are guessed
            // from the name. West positions are written as 3600 minus the westward value, as the
            // comments on those branches show.
            Dictionary<Satellite_UFS910, Satellite> addedSatellites910 = new Dictionary<Satellite_UFS910, Satellite>();
            Dictionary<Transponder_UFS910, Transponder> addedTransponders910 = new Dictionary<Transponder_UFS910, Transponder>();
            Dictionary<Channel_UFS910, Channel> addedChannels910 = new Dictionary<Channel_UFS910, Channel>();

            ChannelList tempList = new ChannelList();

            //takeing over the satellites
            foreach (Satellite_UFS910 tempSat in oldChannelList.Satellites)
            {
                // Tests run top to bottom, and the first hit sets both a short name and a
                // longitude. A name that matches none keeps its text and gets longitude 0.
                // Example: "Hispasat 30W" matches none of the earlier tests, reaches the hispasat
                // branch, and becomes HISPASAT at 3300, which is 3600 - 300.
                string tempName = tempSat.Name;
                int tempLongitude = 0;
                // Every satellite gets band "KU", and this converter never changes it.
                string tempBand = "KU";
                //set longitude for some known satellite-positions
                if ((tempName.Contains("192")) || (tempName.Contains("19,2")) || (tempName.Contains("19.2")))
                {
                    // The three ASTRA positions share one name and differ only in longitude.
                    tempName = "ASTRA";
                    tempLongitude = 192;
                }    
                else if ((tempName.Contains("235")) || (tempName.Contains("23,5")) || (tempName.Contains("23.5")))
                {
                    tempName = "ASTRA";
                    tempLongitude = 235;
                }
                else if ((tempName.Contains("282")) || (tempName.Contains("28,2")) || (tempName.Contains("28.2")))
                {
                    tempName = "ASTRA";
                    tempLongitude = 282;
                }
                else if ((tempName.ToLower().Contains("hotbird")) || (tempName.Contains("130")) || (tempName.Contains("13,0")) || (tempName.Contains("13.0")))
                {
                    tempName = "HOTBIRD";
                    tempLongitude = 130;
                }
                else if ((tempName.ToLower().Contains("turksat")))
                {
                    tempName = "TURKSAT";
                    tempLongitude = 420;
                }
                else if ((tempName.ToLower().Contains("sirius")))
                {
                    tempName = "SIRIUS";
                    tempLongitude = 50;
                }
                else if ((tempName.ToLower().Contains("eutelsat")) && (tempName.Contains("7")))
                {
                    // Any eutelsat name containing a "7" anywhere lands here before the 10 and 16
                    // tests are tried.
                    tempName = "EUTELSAT 7";
                    tempLongitude = 70;
                }
                else if ((tempName.ToLower().Contains("eutelsat")) && (tempName.Contains("10")))
                {
                    tempName = "EUTELSAT 10";
                    tempLongitude = 100;
                }
                else if ((tempName.ToLower().Contains("eutelsat")) && (tempName.Contains("16")))
                {
                    tempName = "EUTELSAT 16";
                    tempLongitude = 160;
                }
                else if ((tempName.ToLower().Contains("hellas")) && (tempName.Contains("2")))
                {
                    tempName = "HELLAS SAT 2";
                    tempLongitude = 390;
                }
                else if ((tempName.ToLower().Contains("hispasat")))
                {
                    tempName = "HISPASAT";
                    tempLongitude = 3300; //300 * (-1);
                }
                else if ((tempName.ToLower().Contains("telstar")) && (tempName.Contains("12")))
                {
                    tempName = "TELSTAR 12";
                    tempLongitude = 3450; //150 * (-1);
                }
                else if ((tempName.ToLower().Contains("telecom")) && (tempName.Contains("2D")))
                {
                    tempName = "TELECOM 2D";
                    tempLongitude = 3520; //80 * (-1);
                }
                else if ((tempName.ToLower().Contains("atlantic")) && (tempName.ToLower().Contains("bird")))
                {
                    tempName = "ATLANTIC BIRD 3";
                    tempLongitude = 3550; //50 * (-1);
                }
                else if ((tempName.ToLower().Contains("amos")))
                {
                    tempName = "AMOS";
                    tempLongitude = 3560; //40 * (-1);
                }
                else if ((tempName.ToLower().Contains("thor")))
                {
                    tempName = "THOR";
                    tempLongitude = 3592; //08 * (-1);
                }

                // Index is Count + 1, so satellites are numbered 1 and up in source order.
                Satellite addSat1 = new Satellite(tempList.Satellites.Count + 1, tempName, tempLongitude, tempBand);
                tempList.Satellites.Add(addSat1);
                addedSatellites910.Add(tempSat, addSat1);
            }

            //takeing over the transponders
            foreach (Transponder_UFS910 tempTransponder in oldChannelList.Transponders)
            {
                // Parentless transponders are skipped. A parent missing from the map also drops
                // the transponder and its channels.
                if (tempTransponder.ParentSatellite != null)
                {
                    // A parent of another type becomes null through the as-cast, and ContainsKey
                    // then throws.
                    Satellite_UFS910 oldSat = tempTransponder.ParentSatellite as Satellite_UFS910;
                    Satellite matchingSat = null;

                    if (addedSatellites910.ContainsKey(oldSat))
                    {
                        matchingSat = addedSatellites910[oldSat];
                        // The transponder records its satellite both as this index and, below, as
                        // ParentSatellite.
                        int newSatelliteIndex = matchingSat.Index;

                        // UFS910 and UFS821 share units, so frequency and symbol rate are copied
                        // unchanged. FEC and DVB type are not passed to the base Transponder.
                        int newFrequency = tempTransponder.Frequency;
                        int newSymbolRate = tempTransponder.SR;
                        int newTID = tempTransponder.TID;
                        int newONID = tempTransponder.ONID;
                        char newPolarisation = tempTransponder.Pol;

                        Transponder addTransp1 = new Transponder(newSatelliteIndex, newFrequency, newSymbolRate, newTID, newONID, newPolarisation);
                        addTransp1.ParentSatellite = matchingSat;
                        tempList.Transponders.Add(addTransp1);
                        addedTransponders910.Add(tempTransponder, addTransp1);
                    }
                }
            }

            //takeing over the Television Bouquets
            foreach (Channel_UFS910 oldBouquetChannel in oldChannelList.TVChannels)
            {
                // Channel data is gathered the same way as in the other converters. Index, name,
                // lock, skip, SID and PIDs come from the old channel. Satellite and tuning data
                // come from the new transponder.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS910 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_UFS910);

                    Transponder matchingTransp = null;
                    if (addedTransponders910.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponders910[oldTransp];

                        int newBouquetIndex = oldBouquetChannel.Index;
                        string newBouquetName = oldBouquetChannel.Name;
                        ChannelType newBouquetType = ChannelType.TV;

                        // The satellite name and position come from the new satellite, so they
                        // carry the short label and the 3600-based longitude.
                        string newSatName = matchingTransp.ParentSatellite.Name;
                        int newSatPos = matchingTransp.ParentSatellite.Longitude;
                        // Provider and CA name get fixed strings; the UFS910 values are not read.
                        string newPROVName = "unknown";
                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = "____";
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;

                        // HD, encryption and the UFS910 provider and crypt text are not passed to
                        // the base Channel.
                        Channel newBouquetChannel = new Channel(newBouquetIndex, newBouquetName, newBouquetType, newSatName, newSatPos, newPROVName, newPolarisation, newCAName, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.TVChannels.Add(newBouquetChannel);
                        // Shared map for TV and radio, used by the favorite stages.
                        addedChannels910.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the radio bouquets
            foreach (Channel_UFS910 oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same as the TV stage, with type Radio.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS910 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_UFS910);

                    Transponder matchingTransp = null;
                    if (addedTransponders910.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponders910[oldTransp];

                        int newBouquetIndex = oldBouquetChannel.Index;
                        string newBouquetName = oldBouquetChannel.Name;
                        ChannelType newBouquetType = ChannelType.Radio;

                        string newSatName = matchingTransp.ParentSatellite.Name;
                        int newSatPos = matchingTransp.ParentSatellite.Longitude;
                        string newPROVName = "unknown";
                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = "____";
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;

                        Channel newBouquetChannel = new Channel(newBouquetIndex, newBouquetName, newBouquetType, newSatName, newSatPos, newPROVName, newPolarisation, newCAName, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.RadioChannels.Add(newBouquetChannel);
                        // Add throws if the same UFS910 channel object was already added by the TV
                        // stage.
                        addedChannels910.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the TV-Favorites
            foreach (Favorite_UFS910 oldBouquet in oldChannelList.TVFavorites)
            {
                // The invisible full-list favorite is skipped. Every visible one, including empty
                // "- frei -" slots, becomes a plain Favorite with the same name.
                if (oldBouquet.Invisible == false)
                {
                    Favorite newBouquet = new Favorite(ChannelType.TV, oldBouquet.Name);
                    tempList.TVFavorites.Add(newBouquet);

                    // Members not converted earlier are left out, and the rest keep their order.
                    foreach (Channel_UFS910 oldBouquetChannel in oldBouquet.Channels)
                    {
                        Channel matchingChannel = null;
                        if (addedChannels910.ContainsKey(oldBouquetChannel))
                        {
                            matchingChannel = addedChannels910[oldBouquetChannel];
                            newBouquet.Channels.Add(matchingChannel);
                        }
                    }
                }
            }

            //takeing over the Radio-Favorites
            foreach (Favorite_UFS910 oldBouquet in oldChannelList.RadioFavorites)
            {
                // Radio favorites are handled the same way, skipping the invisible one.
                if (oldBouquet.Invisible == false)
                {
                    Favorite newBouquet = new Favorite(ChannelType.Radio, oldBouquet.Name);
                    tempList.RadioFavorites.Add(newBouquet);

                    foreach (Channel_UFS910 oldBouquetChannel in oldBouquet.Channels)
                    {
                        Channel matchingChannel = null;
                        if (addedChannels910.ContainsKey(oldBouquetChannel))
                        {
                            matchingChannel = addedChannels910[oldBouquetChannel];
                            newBouquet.Channels.Add(matchingChannel);
                        }
                    }
                }
            }

            // Channel indexes are the source indexes; nothing is renumbered or removed here.
            return tempList;
        }

        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertUFS922ToUFS821(ChannelList oldChannelList)
        {
            // UFS922 to UFS821. Both formats write west positions as 3600 minus the westward
            // value, so longitudes are copied as they are. Only the name and band change for known
            // positions. Frequencies and symbol rates carry over unchanged, and every favorite is
            // copied with no visibility check.
            Dictionary<Satellite_UFS922, Satellite> addedSatellites922 = new Dictionary<Satellite_UFS922, Satellite>();
            Dictionary<Transponder_UFS922, Transponder> addedTransponders922 = new Dictionary<Transponder_UFS922, Transponder>();
            Dictionary<Channel_UFS922, Channel> addedChannels922 = new Dictionary<Channel_UFS922, Channel>();

            ChannelList tempList = new ChannelList();

            //takeing over the satellites
            foreach (Satellite_UFS922 tempSat in oldChannelList.Satellites)
            {
                string tempName = tempSat.Name;
                // The longitude is taken from the source and never changed.
                int tempLongitude = tempSat.Longitude;
                // Known longitudes set a fixed short name and keep band "KU". Any other longitude
                // keeps the source name and takes the source band in upper case. Example: 3300
                // becomes HISPASAT with band KU, while an unlisted position with band "c" keeps
                // its name and gets "C".
                string tempBand = "KU";

                //set names for some known satellite-positions
                if (tempLongitude == 192)
                {
                    tempName = "ASTRA";
                }
                else if (tempLongitude == 235)
                {
                    tempName = "ASTRA";
                }
                else if (tempLongitude == 282)
                {
                    tempName = "ASTRA";
                }
                else if (tempLongitude == 130)
                {
                    tempName = "HOTBIRD";
                }
                else if (tempLongitude == 420)
                {
                    tempName = "TURKSAT";
                }
                else if (tempLongitude == 50)
                {
                    tempName = "SIRIUS";
                }
                else if (tempLongitude == 70)
                {
                    tempName = "EUTELSAT 7";
                }
                else if (tempLongitude == 100)
                {
                    tempName = "EUTELSAT 10";
                }
                else if (tempLongitude == 160)
                {
                    tempName = "EUTELSAT 16";
                }
                else if (tempLongitude == 390)
                {
                    tempName = "HELLAS SAT 2";
                }
                else if (tempLongitude == 3300) //300 * (-1)
                {
                    tempName = "HISPASAT";
                }
                else if (tempLongitude == 3450) //150 * (-1)
                {
                    tempName = "TELSTAR 12";
                }
                else if (tempLongitude == 3520) //80 * (-1)
                {
                    tempName = "TELECOM 2D";
                }
                else if (tempLongitude == 3550) //50 * (-1)
                {
                    tempName = "ATLANTIC BIRD 3";
                }
                else if (tempLongitude == 3560) //40 * (-1)
                {
                    tempName = "AMOS";
                }
                else if (tempLongitude == 3592) //08 * (-1)
                {
                    tempName = "THOR";
                }
                else
                {
                    // ToUpper throws NullReferenceException on a null band, so satellites at
                    // unlisted positions need a band string.
                    tempBand = tempSat.Band;
                    tempBand = tempBand.ToUpper();
                }

                // Index is Count + 1, numbering satellites 1 and up in source order.
                Satellite addSat1 = new Satellite(tempList.Satellites.Count + 1, tempName, tempLongitude, tempBand);
                tempList.Satellites.Add(addSat1);
                addedSatellites922.Add(tempSat, addSat1);
            }

            //takeing over the transponders
            foreach (Transponder_UFS922 tempTransponder in oldChannelList.Transponders)
            {
                // Parentless transponders are skipped, together with their channels.
                if (tempTransponder.ParentSatellite != null)
                {
                    // A parent that is not a Satellite_UFS922 becomes null, and ContainsKey then
                    // throws.
                    Satellite_UFS922 oldSat = tempTransponder.ParentSatellite as Satellite_UFS922;
                    Satellite matchingSat = null;

                    if (addedSatellites922.ContainsKey(oldSat))
                    {
                        matchingSat = addedSatellites922[oldSat];
                        int newSatelliteIndex = matchingSat.Index;

                        // Same units in both formats, so no scaling. FEC and DVB type are not
                        // passed to the base Transponder.
                        int newFrequency = tempTransponder.Frequency;
                        int newSymbolRate = tempTransponder.SR;
                        int newTID = tempTransponder.TID;
                        int newONID = tempTransponder.ONID;
                        char newPolarisation = tempTransponder.Pol;

                        Transponder addTransp1 = new Transponder(newSatelliteIndex, newFrequency, newSymbolRate, newTID, newONID, newPolarisation);
                        addTransp1.ParentSatellite = matchingSat;
                        tempList.Transponders.Add(addTransp1);
                        addedTransponders922.Add(tempTransponder, addTransp1);
                    }
                }
            }

            //takeing over the Television Bouquets
            foreach (Channel_UFS922 oldBouquetChannel in oldChannelList.TVChannels)
            {
                // Channels follow the same path as in the UFS910 to UFS821 converter. The Index is
                // kept from the source.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS922 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_UFS922);

                    Transponder matchingTransp = null;
                    if (addedTransponders922.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponders922[oldTransp];

                        int newBouquetIndex = oldBouquetChannel.Index;
                        string newBouquetName = oldBouquetChannel.Name;
                        ChannelType newBouquetType = ChannelType.TV;

                        string newSatName = matchingTransp.ParentSatellite.Name;
                        int newSatPos = matchingTransp.ParentSatellite.Longitude;
                        // Fixed provider and CA strings; the UFS922 values are not read.
                        string newPROVName = "unknown";
                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = "____";
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;

                        Channel newBouquetChannel = new Channel(newBouquetIndex, newBouquetName, newBouquetType, newSatName, newSatPos, newPROVName, newPolarisation, newCAName, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.TVChannels.Add(newBouquetChannel);
                        // Shared map for TV and radio channels.
                        addedChannels922.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the radio bouquets
            foreach (Channel_UFS922 oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same as the TV stage, with type Radio.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS922 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_UFS922);

                    Transponder matchingTransp = null;
                    if (addedTransponders922.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponders922[oldTransp];

                        int newBouquetIndex = oldBouquetChannel.Index;
                        string newBouquetName = oldBouquetChannel.Name;
                        ChannelType newBouquetType = ChannelType.Radio;

                        string newSatName = matchingTransp.ParentSatellite.Name;
                        int newSatPos = matchingTransp.ParentSatellite.Longitude;
                        string newPROVName = "unknown";
                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = "____";
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;

                        Channel newBouquetChannel = new Channel(newBouquetIndex, newBouquetName, newBouquetType, newSatName, newSatPos, newPROVName, newPolarisation, newCAName, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.RadioChannels.Add(newBouquetChannel);
                        addedChannels922.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the TV-Favorites
            foreach (Favorite oldBouquet in oldChannelList.TVFavorites)
            {
                // Every favorite is copied with its name. Members are mapped through
                // addedChannels922, and dropped ones are skipped. The foreach casts each member to
                // Channel_UFS922.
                Favorite newBouquet = new Favorite(ChannelType.TV, oldBouquet.Name);
                tempList.TVFavorites.Add(newBouquet);

                foreach (Channel_UFS922 oldBouquetChannel in oldBouquet.Channels)
                {
                    Channel matchingChannel = null;
                    if (addedChannels922.ContainsKey(oldBouquetChannel))
                    {
                        matchingChannel = addedChannels922[oldBouquetChannel];
                        newBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            //takeing over the Radio-Favorites
            foreach (Favorite oldBouquet in oldChannelList.RadioFavorites)
            {
                // Radio favorites are copied the same way, with no visibility check.
                Favorite newBouquet = new Favorite(ChannelType.Radio, oldBouquet.Name);
                tempList.RadioFavorites.Add(newBouquet);

                foreach (Channel_UFS922 oldBouquetChannel in oldBouquet.Channels)
                {
                    Channel matchingChannel = null;
                    if (addedChannels922.ContainsKey(oldBouquetChannel))
                    {
                        matchingChannel = addedChannels922[oldBouquetChannel];
                        newBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            // Indexes and satellites are left as converted; nothing is renumbered or removed.
            return tempList;
        }

        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertUFS922ToUFS910(ChannelList oldChannelList)
        {
            // UFS922 to UFS910. Units match, so frequency and symbol rate are copied. The combined
            // FEC value is mapped one to one. The DVB type and the channels' HD flag are both
            // derived from the mapped FEC. Favorites are rebuilt in UFS910's fixed nine-slot
            // layout.
            Dictionary<Satellite_UFS922, Satellite_UFS910> addedSatellites922 = new Dictionary<Satellite_UFS922, Satellite_UFS910>();
            Dictionary<Transponder_UFS922, Transponder_UFS910> addedTransponders922 = new Dictionary<Transponder_UFS922, Transponder_UFS910>();
            Dictionary<Channel_UFS922, Channel_UFS910> addedChannels922 = new Dictionary<Channel_UFS922, Channel_UFS910>();

            ChannelList tempList = new ChannelList();

            //takeing over the satellites
            for (int i = 0; i < oldChannelList.Satellites.Count; i++)
            {
                // The as-cast gives null for a satellite of another type, and oldSat.Name then
                // throws.
                Satellite_UFS922 oldSat = oldChannelList.Satellites[i] as Satellite_UFS922;

                int tempIndex = i + 1;
                string tempName = oldSat.Name;
                // Fixed tone, oscillator and DiSEqC values, the same as in the Enigma2 conversion.
                int tempToneFreq = 9750;
                int tempLoLowFreq = 10600;
                int tempLoHighFreq = 11700;
                int tempLongitude = 0;
                int tempDiseqC = 0;

                // The name is replaced when the source longitude equals one of the listed values;
                // otherwise the UFS922 name is kept.
                if (oldSat.Longitude == 192)
                    tempName = "ASTRA 19.2E";
                else if (oldSat.Longitude == 235)
                    tempName = "ASTRA 23.5E";
                else if (oldSat.Longitude == 282)
                    tempName = "ASTRA 28.2E";
                else if (oldSat.Longitude == 130)
                    tempName = "HOTBIRD 13.0E";
                else if (oldSat.Longitude == 420)
                    tempName = "TURKSAT 42.0E";
                else if (oldSat.Longitude == 50)
                    tempName = "SIRIUS 5.0E";
                else if (oldSat.Longitude == 70)
                    tempName = "EUTELSAT 7.0E";
                else if (oldSat.Longitude == 100)
                    tempName = "EUTELSAT 10.0E";
                else if (oldSat.Longitude == 160)
                    tempName = "EUTELSAT 16.0E";
                else if (oldSat.Longitude == 390)
                    tempName = "HELLASSAT2 39.0E";
                else if (oldSat.Longitude == 300 * (-1))
                    tempName = "HISPASAT 30.0W";
                else if (oldSat.Longitude == 150 * (-1))
                    tempName = "TELSTAR12 15.0W";
                else if (oldSat.Longitude == 80 * (-1))
                    tempName = "TELECOM2D 8.0W";
                else if (oldSat.Longitude == 50 * (-1))
                    tempName = "ATLANTICBIRD3 5W";
                else if (oldSat.Longitude == 40 * (-1))
                    tempName = "AMOS 4.0W";
                else if (oldSat.Longitude == 08 * (-1))
                    tempName = "THOR 1.0W";


                Satellite_UFS910 addSat2 = new Satellite_UFS910(tempIndex, tempName, tempToneFreq, tempLoLowFreq, tempLoHighFreq, tempLongitude, tempDiseqC);
                tempList.Satellites.Add(addSat2);
                // Keyed by the UFS922 satellite, so its transponders can find the new parent.
                addedSatellites922.Add(oldSat, addSat2);

            }

            //takeing over the transponders
            foreach (Transponder_UFS922 oldTransponder in oldChannelList.Transponders)
            {
                // Parentless transponders are skipped, together with their channels.
                if (oldTransponder.ParentSatellite != null)
                {
                    Satellite_UFS922 oldSat = (oldTransponder.ParentSatellite as Satellite_UFS922);

                    Satellite_UFS910 matchingSat = null;
                    if (addedSatellites922.ContainsKey(oldSat))
                    {
                        matchingSat = addedSatellites922[oldSat];

                        int newSatelliteIndex = matchingSat.Index;

                        // Both formats share units, so frequency and symbol rate are copied
                        // unchanged.
                        int newFrequency = oldTransponder.Frequency;
                        int newSymboleRate = oldTransponder.SR;
                        int newTID = oldTransponder.TID;
                        int newONID = oldTransponder.ONID;
                        char newPolarisation = oldTransponder.Pol;

                        FEC_UFS910 newFEC = null;
                        // Each UFS922 FEC maps to the UFS910 value with the same name. UNDEFINED,
                        // Auto and any value without a case all become FEC_UNDEFINED. Every path
                        // assigns newFEC, so it is never null after the switch.
                        switch (oldTransponder.FEC.FEC_Enum)
                        {
                            case FEC_UFS922.FECEnum.UNDEFINED:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.FEC_UNDEFINED);
                                break;
                            case FEC_UFS922.FECEnum.Auto:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.FEC_UNDEFINED);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_1_2:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_1_2);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_3_5:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_3_5);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_2_3:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_2_3);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_3_4:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_3_4);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_4_5:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_4_5);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_5_6:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_5_6);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_8_9:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_8_9);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_9_10:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_QPSK_9_10);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_3_5:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_3_5);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_2_3:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_2_3);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_3_4:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_3_4);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_5_6:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_5_6);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_8_9:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_8_9);
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_9_10:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.DVBS2_8PSK_9_10);
                                break;
                            default:
                                newFEC = new FEC_UFS910(FEC_UFS910.FECEnum.FEC_UNDEFINED);
                                break;
                        }

                        // The DVB type follows the mapped FEC and the source DVB type is not read:
                        // IsDVBS2 true gives DVB_S2, otherwise DVB_S. A source marked DVB-S2 whose
                        // FEC falls to FEC_UNDEFINED therefore comes out as DVB_S.
                        Transponder_UFS910.DVB_Type newDVBType = Transponder_UFS910.DVB_Type.DVB_S;
                        if (FEC_UFS910.IsDVBS2(newFEC.FEC_Enum))
                            newDVBType = Transponder_UFS910.DVB_Type.DVB_S2;

                        // The satellite index is the new satellite's 1-based Index, and
                        // ParentSatellite links the same object.
                        Transponder_UFS910 addTransp2 = new Transponder_UFS910(newSatelliteIndex, newFrequency, newSymboleRate, newTID, newONID, newPolarisation, newFEC, newDVBType);
                        addTransp2.ParentSatellite = matchingSat;
                        tempList.Transponders.Add(addTransp2);
                        addedTransponders922.Add(oldTransponder, addTransp2);
                    }
                }
            }

            //takeing over the Television Bouquets
            foreach (Channel_UFS922 oldBouquetChannel in oldChannelList.TVChannels)
            {
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS922 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_UFS922);

                    Transponder_UFS910 matchingTransp = null;
                    if (addedTransponders922.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponders922[oldTransp];

                        // Satellite index, name and longitude come from the new satellite, so the
                        // name is the fixed label wherever one matched.
                        int newSatellite_Index = matchingTransp.ParentSatellite.Index;

                        int newIndex = oldBouquetChannel.Index;
                        string newName = oldBouquetChannel.Name;
                        ChannelType newBouquetType = ChannelType.TV;

                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;

                        // Provider, crypt text and the encrypted flag are copied from the UFS922
                        // channel.
                        string newPROVName = oldBouquetChannel.Provider;

                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = oldBouquetChannel.Crypt;
                        bool newEncrypted = oldBouquetChannel.Encrypted;
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;
                        // HD is derived, not copied: it is true for any transponder whose DVB type
                        // is not DVB_S. Example: a channel on a transponder with DVBS2_8PSK_3_4
                        // gets HD = true.
                        bool newHD  = matchingTransp.DVBType == Transponder_UFS910.DVB_Type.DVB_S ? false : true;

                        Channel_UFS910 newBouquetChannel = new Channel_UFS910(newSatellite_Index, newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newCAName, newEncrypted, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID, newHD);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.TVChannels.Add(newBouquetChannel);
                        // Shared map, searched by the favorite stage below.
                        addedChannels922.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the radio bouquets
            foreach (Channel_UFS922 oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same as the TV stage, with type Radio.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS922 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_UFS922);

                    Transponder_UFS910 matchingTransp = null;
                    if (addedTransponders922.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponders922[oldTransp];

                        int newSatellite_Index = matchingTransp.ParentSatellite.Index;

                        int newIndex = oldBouquetChannel.Index;
                        string newName = oldBouquetChannel.Name;
                        ChannelType newBouquetType = ChannelType.Radio;

                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;
                        
                        string newPROVName = oldBouquetChannel.Provider;

                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = oldBouquetChannel.Crypt;
                        bool newEncrypted = oldBouquetChannel.Encrypted;
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;
                        // Radio channels get the HD flag the same way, so a radio service on a
                        // DVB-S2 transponder is marked HD.
                        bool newHD = matchingTransp.DVBType == Transponder_UFS910.DVB_Type.DVB_S ? false : true;

                        Channel_UFS910 newBouquetChannel = new Channel_UFS910(newSatellite_Index, newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newCAName, newEncrypted, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID, newHD);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.RadioChannels.Add(newBouquetChannel);
                        addedChannels922.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //Bouquets erzeugen
            for (int i = 0; i < 9; i++)
            {
                // Same nine-slot layout as in ConvertEnigma2ToUFS910: a hidden full list at index
                // 0, then eight empty slots with indexes 1, 2, 4 up to 128.
                Favorite_UFS910 newTVBouquet = null;
                Favorite_UFS910 newRadioBouquet = null;
                if (i == 0)
                {
                    newTVBouquet = new Favorite_UFS910(ChannelType.TV, "Gesamtliste", i);
                    newTVBouquet.Invisible = true;
                    newRadioBouquet = new Favorite_UFS910(ChannelType.Radio, "Gesamtliste", i);
                    newRadioBouquet.Invisible = true;
                }
                else
                {
                    // Example: i = 1 gives 1 and i = 5 gives 16.
                    int newIndex = 1 << (i - 1);
                    newTVBouquet = new Favorite_UFS910(ChannelType.TV, "- frei -", newIndex);
                    newRadioBouquet = new Favorite_UFS910(ChannelType.Radio, "- frei -", newIndex);
                }
                tempList.TVFavorites.Add(newTVBouquet);
                tempList.RadioFavorites.Add(newRadioBouquet);
            }

            //Bouquets aktualisieren
            for (int j = 0; j < 8; j++)
            {
                // Source favorites 0 to 7 fill slots 1 to 8, so slot j + 1 takes source favorite
                // j. The loop stops when the source runs out, and favorites beyond the eighth are
                // not copied.
                if (j > oldChannelList.TVFavorites.Count - 1)
                    break;

                Favorite oldTVBouquet = oldChannelList.TVFavorites[j];
                // The slot was created as Favorite_UFS910 above, so the cast cannot fail.
                Favorite_UFS910 newTVBouquet = tempList.TVFavorites[j + 1] as Favorite_UFS910;
                newTVBouquet.Name = oldTVBouquet.Name;

                // Members are mapped through addedChannels922. Each member must be a
                // Channel_UFS922, or the foreach cast throws.
                foreach (Channel_UFS922 tempChannel in oldTVBouquet.Channels)
                {
                    Channel_UFS910 matchingChannel = null;
                    if (addedChannels922.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannels922[tempChannel];
                        newTVBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            for (int j = 0; j < 8; j++)
            {
                // Radio favorites fill the radio slots 1 to 8 the same way.
                if (j > oldChannelList.RadioFavorites.Count - 1)
                    break;

                Favorite oldRadioBouquet = oldChannelList.RadioFavorites[j];
                Favorite_UFS910 newRadioBouquet = tempList.RadioFavorites[j + 1] as Favorite_UFS910;
                newRadioBouquet.Name = oldRadioBouquet.Name;

                foreach (Channel_UFS922 tempChannel in oldRadioBouquet.Channels)
                {
                    Channel_UFS910 matchingChannel = null;
                    if (addedChannels922.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannels922[tempChannel];
                        newRadioBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            // Unlike ConvertEnigma2ToUFS910, channels keep their source indexes and unused
            // satellites stay in the list.
            return tempList;
        }

        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertUFS922ToEnigma2(ChannelList oldChannelList, Receiver newReceiver)
        {
            // UFS922 to Enigma2. This follows the same pipeline as ConvertUFS910ToEnigma2, with
            // two differences: longitudes are read from the satellite instead of guessed from the
            // name, and the DVB-S2 marker comes from the combined FEC value.
            Dictionary<Satellite_UFS922, Satellite_Enigma2> addedSatellites922 = new Dictionary<Satellite_UFS922, Satellite_Enigma2>(); //is filled while adding the satellites to the new List
            Dictionary<Transponder_UFS922, Transponder_Enigma2> addedTransponders922 = new Dictionary<Transponder_UFS922, Transponder_Enigma2>(); //is filled while adding the transponder to the new List
            Dictionary<Channel_UFS922, Channel_Enigma2> addedChannels922 = new Dictionary<Channel_UFS922, Channel_Enigma2>(); //is filled while adding the channels to the new List

            ChannelList tempList = new ChannelList();

            //takeing over the satellites
            foreach (Satellite_UFS922 tempSat in oldChannelList.Satellites)
            {
                string tempName = tempSat.Name;
                int tempFlags = 5; // = 1 (binary 00000001) + 4 (binary 00000100) ; 
                //Fags: 1 = automatically select best tuner; 4 = 0 = no-rotor; 
                int tempLongitude = tempSat.Longitude;
                // UFS922 writes west positions as 3600 minus the westward value, and anything
                // above 1800 is turned back into a negative value. Example: 3300 becomes -300 and
                // 3592 becomes -8, while 1800 itself stays positive.
                if (tempLongitude > 1800)
                    tempLongitude = -(3600) + tempLongitude;

                // Index is Count + 1, numbering satellites 1 and up in source order.
                Satellite_Enigma2 addSat2 = new Satellite_Enigma2(tempList.Satellites.Count + 1, tempName, tempLongitude, (Satellite_Enigma2.Flags_E2)tempFlags);
                tempList.Satellites.Add(addSat2);
                // Add throws if a source satellite object is repeated.
                addedSatellites922.Add(tempSat, addSat2);
            }

            //takeing over the transponders
            foreach (Transponder_UFS922 tempTransponder in oldChannelList.Transponders)
            {
                // Parentless transponders are skipped, together with their channels.
                if (tempTransponder.ParentSatellite != null)
                {
                    // A parent of another type becomes null through the as-cast, and ContainsKey
                    // then throws.
                    Satellite_UFS922 oldSat = tempTransponder.ParentSatellite as Satellite_UFS922;

                    Satellite_Enigma2 newSat = null;
                    if (addedSatellites922.ContainsKey(oldSat))
                    {
                        newSat = addedSatellites922[oldSat];

                        // The namespace input is the converted longitude, which may be negative.
                        int newNamespace = newSat.Longitude;
                        int newTID = tempTransponder.TID;
                        int newONID = tempTransponder.ONID;
                        // Scaled into Enigma2 units; for example, 12603 becomes 12603000.
                        // CalculateNamespace below sees the scaled value.
                        int newFrequency = tempTransponder.Frequency * 1000;
                        int newSymbolRate = tempTransponder.SR * 1000;
                        char newPol = tempTransponder.Pol;
                        Transponder_Enigma2.Polarization_E2 newPolarisation;
                        // Only 'H' gives Horizontal. Every other character becomes Vertical, while
                        // the raw character is passed on unchanged.
                        if (newPol == 'H')
                            newPolarisation = Transponder_Enigma2.Polarization_E2.Horizontal;
                        else
                            newPolarisation = Transponder_Enigma2.Polarization_E2.Vertical;
                        string addN = string.Empty;
                        addN = TransponderEditor_Enigma2.CalculateNamespace(newNamespace, newFrequency, newONID, newTID);
                        Transponder_Enigma2.System_E2 newSystem = Transponder_Enigma2.System_E2.Undefined; //unknown
                        Transponder_Enigma2.Modulation_E2 newModulation = Transponder_Enigma2.Modulation_E2.Undefined; //unknown

                        Transponder_Enigma2.FEC_E2 newFEC = Transponder_Enigma2.FEC_E2.FEC_Auto;
                        // -1 stays for everything that is not DVB-S2. Only DVB-S2 cases change it
                        // to 0, and only for targets other than Enigma2_V3.
                        int newFlags = -1;
                        // Only DVB-S2 values set system, modulation and rate. UNDEFINED, Auto and
                        // any other value fall to FEC_Auto, leaving System and Modulation
                        // Undefined, so those are not written afterwards.
                        switch (tempTransponder.FEC.FEC_Enum)
                        {
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_1_2:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_1_2;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_2_3:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_2_3;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_3_4:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_3_4;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_3_5:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_3_5;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_4_5:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_4_5;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_5_6:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_5_6;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_8_9:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_8_9;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_QPSK_9_10:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.QPSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_9_10;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;

                            case FEC_UFS922.FECEnum.DVBS2_8PSK_2_3:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_2_3;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_3_4:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_3_4;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_3_5:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_3_5;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_5_6:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_5_6;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_8_9:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_8_9;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;
                            case FEC_UFS922.FECEnum.DVBS2_8PSK_9_10:
                                newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                                newModulation = Transponder_Enigma2.Modulation_E2.M8PSK;
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_9_10;
                                if (newReceiver != Receiver.Enigma2_V3)
                                    newFlags = 0;
                                break;

                            // Undefined and automatic FEC both end up as FEC_Auto, as does the
                            // default branch.
                            case FEC_UFS922.FECEnum.UNDEFINED:
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_Auto;
                                break;
                            case FEC_UFS922.FECEnum.Auto:
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_Auto;
                                break;
                            default:
                                newFEC = Transponder_Enigma2.FEC_E2.FEC_Auto;
                                break;
                        }

                        // Inversion is not read from UFS922 here, so it is Unknown.
                        Transponder_Enigma2.Inversion_E2 newInversion = Transponder_Enigma2.Inversion_E2.Unknown;

                        Transponder_Enigma2 addTransp2 = new Transponder_Enigma2(addN, newSat.Index, newFrequency, newSymbolRate, newTID, newONID, newPol, newPolarisation, newFEC, newInversion); ;
                        addTransp2.ParentSatellite = newSat;
                        tempList.Transponders.Add(addTransp2);
                        addedTransponders922.Add(tempTransponder, addTransp2);

                        // The same flag rule as in the UFS910 converter: V3 targets keep the
                        // constructed value, and others get 0 for DVB-S2 and -1 for the rest.
                        if (newReceiver != Receiver.Enigma2_V3)
                            addTransp2.Flags = newFlags;
                        if (newSystem != Transponder_Enigma2.System_E2.Undefined)
                            addTransp2.System = newSystem;
                        if (newModulation != Transponder_Enigma2.Modulation_E2.Undefined)
                            addTransp2.Modulation = newModulation;
                    }
                }
            }

            //takeing over the TV-Channels
            foreach (Channel_UFS922 oldBouquetChannel in oldChannelList.TVChannels)
            {
                // A channel is kept only if its transponder was converted.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS922 oldTransp = oldBouquetChannel.ParentTransponder as Transponder_UFS922;

                    Transponder_Enigma2 newTransp = null;
                    if (addedTransponders922.ContainsKey(oldTransp))
                    {
                        newTransp = addedTransponders922[oldTransp];

                        int newNamespace_Index = oldBouquetChannel.Index;
                        string newNamespace_Name = oldBouquetChannel.Name;

                        ChannelType newChannelType = ChannelType.TV;

                        Channel_Enigma2.ServiceType_E2 newChannel_Type = Channel_Enigma2.ServiceType_E2.TV;
                        // HDTV is chosen from the old transponder's DVB type, not from any HD
                        // flag: DVB_S2 gives HDTV, and anything else gives TV.
                        if (oldTransp.DVBType == Transponder_UFS922.DVB_Type.DVB_S2)
                            newChannel_Type = Channel_Enigma2.ServiceType_E2.HDTV;

                        string newChannel_SatName = newTransp.ParentSatellite.Name;
                        int newChannel_SatPos = newTransp.ParentSatellite.Longitude;
                        // Provider and CA text get the fixed strings.
                        string newChannel_PROVName = "unknown";
                        char newChannel_Pol = newTransp.Pol;

                        string newChannel_CW = "____";

                        bool newChannel_Lock = oldBouquetChannel.Lock;
                        bool newChannel_Skip = oldBouquetChannel.Skip;
                        bool newChannel_Moved = false;
                        bool newChannel_Shift = false;

                        int newChannel_Frequency = newTransp.Frequency;
                        int newChannel_SR = newTransp.SR;

                        int newChannel_SID = oldBouquetChannel.SID;
                        int newChannel_ONID = newTransp.ONID;
                        int newChannel_TID = newTransp.TID;
                        int newChannel_VPID = oldBouquetChannel.VPID;
                        int newChannel_APID = oldBouquetChannel.APID;
                        int newChannel_PPID = oldBouquetChannel.PPID;
                        int newChannel_PMTPID = 0x00;
                        int newChannel_TPID = 0x00;

                        Channel_Enigma2.VideoType_E2 newChannel_VideoType = (Channel_Enigma2.VideoType_E2)(-1);
                        int newChannel_VideoWidth = 0;
                        int newChannel_VideoHeight = 0;
                        int newChannel_VideoPAR = 0;
                        int newChannel_VideoProgressive = 0;

                        Channel_Enigma2 newChannel = new Channel_Enigma2(newNamespace_Index, newNamespace_Name, newChannelType, newChannel_Type, newChannel_SatName, newChannel_SatPos, newChannel_PROVName, newChannel_Pol, newChannel_CW, newChannel_Lock, newChannel_Skip, newChannel_Moved, newChannel_Shift, newChannel_Frequency, newChannel_SR, newChannel_SID, newChannel_ONID, newChannel_TID, newChannel_VPID, newChannel_APID, newChannel_PPID, newChannel_PMTPID, newChannel_TPID, newChannel_VideoType, newChannel_VideoWidth, newChannel_VideoHeight, newChannel_VideoPAR, newChannel_VideoProgressive);
                        newChannel.ParentTransponder = newTransp;
                        // DisplayName mirrors the name, as in the UFS910 converter.
                        newChannel.DisplayName = newNamespace_Name;
                        tempList.TVChannels.Add(newChannel); //Add channel entry to addedChannelsList    
                        // Shared map, used by the favorite stages.
                        addedChannels922.Add(oldBouquetChannel, newChannel);
                    }
                }
            }

            //takeing over the Radio-Channels
            foreach (Channel_UFS922 oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same as the TV stage, with service type Radio whatever the DVB type.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS922 oldTransp = oldBouquetChannel.ParentTransponder as Transponder_UFS922;

                    Transponder_Enigma2 newTransp = null;
                    if (addedTransponders922.ContainsKey(oldTransp))
                    {
                        newTransp = addedTransponders922[oldTransp];

                        int newNamespace_Index = oldBouquetChannel.Index;
                        string newNamespace_Name = oldBouquetChannel.Name;
                        ChannelType newChannelType = ChannelType.Radio;

                        Channel_Enigma2.ServiceType_E2 newChannel_Type = Channel_Enigma2.ServiceType_E2.Radio;


                        string newChannel_SatName = newTransp.ParentSatellite.Name;
                        int newChannel_SatPos = newTransp.ParentSatellite.Longitude;
                        string newChannel_PROVName = "unknown";
                        char newChannel_Pol = newTransp.Pol;
                        string newChannel_CW = "____";

                        bool newChannel_Lock = oldBouquetChannel.Lock;
                        bool newChannel_Skip = oldBouquetChannel.Skip;
                        bool newChannel_Moved = false;
                        bool newChannel_Shift = false;

                        int newChannel_Frequency = newTransp.Frequency;
                        int newChannel_SR = newTransp.SR;

                        int newChannel_SID = oldBouquetChannel.SID;
                        int newChannel_ONID = newTransp.ONID;
                        int newChannel_TID = newTransp.TID;
                        int newChannel_VPID = oldBouquetChannel.VPID;
                        int newChannel_APID = oldBouquetChannel.APID;
                        int newChannel_PPID = oldBouquetChannel.PPID;
                        int newChannel_PMTPID = 0x00;
                        int newChannel_TPID = 0x00;

                        Channel_Enigma2.VideoType_E2 newChannel_VideoType = (Channel_Enigma2.VideoType_E2)(-1);
                        int newChannel_VideoWidth = 0;
                        int newChannel_VideoHeight = 0;
                        int newChannel_VideoPAR = 0;
                        int newChannel_VideoProgressive = 0;

                        Channel_Enigma2 newChannel = new Channel_Enigma2(newNamespace_Index, newNamespace_Name, newChannelType, newChannel_Type, newChannel_SatName, newChannel_SatPos, newChannel_PROVName, newChannel_Pol, newChannel_CW, newChannel_Lock, newChannel_Skip, newChannel_Moved, newChannel_Shift, newChannel_Frequency, newChannel_SR, newChannel_SID, newChannel_ONID, newChannel_TID, newChannel_VPID, newChannel_APID, newChannel_PPID, newChannel_PMTPID, newChannel_TPID, newChannel_VideoType, newChannel_VideoWidth, newChannel_VideoHeight, newChannel_VideoPAR, newChannel_VideoProgressive);
                        newChannel.ParentTransponder = newTransp;
                        newChannel.DisplayName = newNamespace_Name;
                        tempList.RadioChannels.Add(newChannel); //Add channel entry to addedChannelsList    
                        addedChannels922.Add(oldBouquetChannel, newChannel);
                    }
                }
            }

            //takeing over the TV-Favorites
            foreach (Favorite oldBouquet in oldChannelList.TVFavorites)
            {
                // Every favorite is copied with its name; no invisible flag is checked here.
                Favorite newBouquet = new Favorite(ChannelType.TV, oldBouquet.Name);
                tempList.TVFavorites.Add(newBouquet);

                // Members without a converted channel are skipped. The foreach casts each member
                // to Channel_UFS922.
                foreach (Channel_UFS922 oldBouquetChannel in oldBouquet.Channels)
                {
                    Channel_Enigma2 matchingChannel = null;
                    if (addedChannels922.ContainsKey(oldBouquetChannel))
                    {
                        matchingChannel = addedChannels922[oldBouquetChannel];
                        newBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            //takeing over the Radio-Favorites
            foreach (Favorite oldBouquet in oldChannelList.RadioFavorites)
            {
                // Radio favorites are copied the same way.
                Favorite newBouquet = new Favorite(ChannelType.Radio, oldBouquet.Name);
                tempList.RadioFavorites.Add(newBouquet);

                foreach (Channel_UFS922 oldBouquetChannel in oldBouquet.Channels)
                {
                    Channel_Enigma2 matchingChannel = null;
                    if (addedChannels922.ContainsKey(oldBouquetChannel))
                    {
                        matchingChannel = addedChannels922[oldBouquetChannel];
                        newBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            return tempList;
        }

        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertEnigma2ToUFS922(ChannelList oldChannelList)
        {
            // Enigma2 to UFS922. Negative (west) longitudes are shifted by 3600, and frequencies
            // and symbol rates are divided by 1000. The FEC is folded into UFS922's combined enum,
            // and favorites are laid out as eight fixed slots. Channels are renumbered so favorite
            // members come first, and satellites without transponders are removed.
            Dictionary<Satellite_Enigma2, Satellite_UFS922> addedSatellitesEnigma2 = new Dictionary<Satellite_Enigma2, Satellite_UFS922>();
            Dictionary<Transponder_Enigma2, Transponder_UFS922> addedTransponderEnigma2 = new Dictionary<Transponder_Enigma2, Transponder_UFS922>();
            Dictionary<Channel_Enigma2, Channel_UFS922> addedChannelsEnigma2 = new Dictionary<Channel_Enigma2, Channel_UFS922>();

            ChannelList tempList = new ChannelList();

            //takeing over the satellites
            for (int i = 0; i < oldChannelList.Satellites.Count; i++)
            {
                // The as-cast gives null for a satellite of another type, and oldSat.Name then
                // throws.
                Satellite_Enigma2 oldSat = oldChannelList.Satellites[i] as Satellite_Enigma2;

                int tempIndex = i + 1;
                string tempName = oldSat.Name;
                int tempLongitude = oldSat.Longitude;
                // Example: -300 becomes 3300 and -8 becomes 3592, while east positions stay as
                // they are.
                if (tempLongitude < 0)
                    tempLongitude = tempLongitude + 3600;
                // Band is "Ku" for every satellite except one whose shifted longitude is exactly
                // 3591 (Enigma2 -9), which gets "C".
                string tempBand = "Ku";
                if (tempLongitude == 3591)
                    tempBand = "C";

                // Index is position + 1.
                Satellite_UFS922 addSat2 = new Satellite_UFS922(tempIndex, tempName, tempLongitude, tempBand);
                tempList.Satellites.Add(addSat2);
                addedSatellitesEnigma2.Add(oldSat, addSat2);
            }

            //takeing over the transponders
            foreach (Transponder_Enigma2 oldTransponder in oldChannelList.Transponders)
            {
                // Parentless transponders are skipped, together with their channels.
                if (oldTransponder.ParentSatellite != null)
                {
                    Satellite_Enigma2 oldSat = (oldTransponder.ParentSatellite as Satellite_Enigma2);

                    Satellite_UFS922 matchingSat = null;
                    if (addedSatellitesEnigma2.ContainsKey(oldSat))
                    {
                        matchingSat = addedSatellitesEnigma2[oldSat];

                        // Integer division truncates; for example, 10773250 becomes 10773.
                        int newFrequency = oldTransponder.Frequency / 1000;
                        int newSymboleRate = oldTransponder.SR / 1000;
                        int newTID = oldTransponder.TID;
                        int newONID = oldTransponder.ONID;
                        // NID has no Enigma2 source here and is passed as 0.
                        int newNID = 0;
                        char newPolarisation = oldTransponder.Pol;
                        // Only 'H' and 'V' pass through; any other character becomes 'H'.
                        switch (newPolarisation)
                        {
                            case 'H':
                                break;
                            case 'V':
                                break;
                            default:
                                newPolarisation = 'H';
                                break;
                        }

                        // Only DVB_S2 maps to DVB_S2, and everything else becomes DVB_S.
                        Transponder_UFS922.DVB_Type newDVBType = Transponder_UFS922.DVB_Type.DVB_S;
                        if (oldTransponder.System == Transponder_Enigma2.System_E2.DVB_S2)
                            newDVBType = Transponder_UFS922.DVB_Type.DVB_S2;

                        // The default FEC is Auto, whereas the UFS910 conversion starts from
                        // FEC_UNDEFINED. Only DVB-S2 transponders get a combined value, picked by
                        // modulation and rate. Example: QPSK with FEC_9_10 gives DVBS2_QPSK_9_10.
                        // A pair without a branch, such as any FEC_Auto, keeps Auto.
                        FEC_UFS922 newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.Auto);
                        if (newDVBType == Transponder_UFS922.DVB_Type.DVB_S2)
                        {
                            if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_1_2))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_1_2);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_2_3))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_2_3);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_3_4))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_3_4);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_3_5))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_3_5);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_4_5))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_4_5);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_5_6))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_5_6);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_8_9))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_8_9);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.QPSK) && (oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_9_10))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_9_10);

                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_2_3)))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_2_3);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_3_4)))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_3_4);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_3_5)))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_3_5);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_5_6)))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_5_6);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_8_9)))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_8_9);
                            else if ((oldTransponder.Modulation == Transponder_Enigma2.Modulation_E2.M8PSK) && ((oldTransponder.FEC == Transponder_Enigma2.FEC_E2.FEC_9_10)))
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_9_10);
                        }

                        // The argument order places NID between TID and ONID.
                        Transponder_UFS922 addTransp2 = new Transponder_UFS922(matchingSat.Index, newFrequency, newSymboleRate, newTID, newNID, newONID, newPolarisation, newFEC, newDVBType);
                        addTransp2.ParentSatellite = matchingSat;
                        tempList.Transponders.Add(addTransp2);
                        addedTransponderEnigma2.Add(oldTransponder, addTransp2);
                    }
                }
            }

            //takeing over the TV bouquets
            foreach (Channel_Enigma2 oldBouquetChannel in oldChannelList.TVChannels)
            {
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_Enigma2 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_Enigma2);

                    Transponder_UFS922 matchingTransp = null;
                    if (addedTransponderEnigma2.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponderEnigma2[oldTransp];

                        // This Index is temporary; the renumbering below overwrites it.
                        int newIndex = oldBouquetChannel.Index;
                        // The channel's name comes from DisplayName, not Name.
                        string newName = oldBouquetChannel.DisplayName;
                        ChannelType newBouquetType = ChannelType.TV;

                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;

                        string newPROVName = oldBouquetChannel.Provider;

                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = oldBouquetChannel.Crypt;
                        // Encrypted is always false, because no Enigma2 field is read for it.
                        bool newEncrypted = false;
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        // When the Enigma2 channel has no normal audio PID but has an AC3 PID, the
                        // AC3 PID becomes the audio PID. Example: APID 0 and AC3PID 0x66 gives
                        // 0x66. When both are 0, the audio PID stays 0.
                        if ((oldBouquetChannel.APID == 0) && (oldBouquetChannel.AC3PID != 0))
                            newAudioPID = oldBouquetChannel.AC3PID;
                        int newPCRPID = oldBouquetChannel.PPID;

                        Channel_UFS922 newBouquetChannel = new Channel_UFS922(newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newCAName, newEncrypted, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.TVChannels.Add(newBouquetChannel);
                        // Shared map for TV and radio, used by the favorites and the renumbering.
                        addedChannelsEnigma2.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the Radio bouquets
            foreach (Channel_Enigma2 oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same as the TV stage, with type Radio.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_Enigma2 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_Enigma2);

                    Transponder_UFS922 matchingTransp = null;
                    if (addedTransponderEnigma2.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponderEnigma2[oldTransp];

                        int newIndex = oldBouquetChannel.Index;
                        string newName = oldBouquetChannel.DisplayName;
                        ChannelType newBouquetType = ChannelType.Radio;

                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;

                        string newPROVName = oldBouquetChannel.Provider;

                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = oldBouquetChannel.Crypt;
                        bool newEncrypted = false;
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        // Radio channels use the same AC3 fallback.
                        if ((oldBouquetChannel.APID == 0) && (oldBouquetChannel.AC3PID != 0))
                            newAudioPID = oldBouquetChannel.AC3PID;
                        int newPCRPID = oldBouquetChannel.PPID;

                        Channel_UFS922 newBouquetChannel = new Channel_UFS922(newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newCAName, newEncrypted, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.RadioChannels.Add(newBouquetChannel);
                        addedChannelsEnigma2.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }


            //Bouquets erzeugen
            for (int i = 0; i < 8; i++)
            {
                // UFS922 layout: eight TV and eight radio favorites named with their 1-based
                // number, such as "FAV 3: - frei -" and "R.FAV 3: - frei -". There is no hidden
                // entry.
                int j = i + 1;
                Favorite newFavoriteTV = new Favorite(ChannelType.TV, "FAV " + j + ": - frei -");
                Favorite newFavoriteRadio = new Favorite(ChannelType.Radio, "R.FAV " + j + ": - frei -");
                tempList.TVFavorites.Add(newFavoriteTV);
                tempList.RadioFavorites.Add(newFavoriteRadio);
            }

            //Bouquets aktualisieren
            for (int j = 0; j < 8; j++)
            {
                // The first eight Enigma2 favorites take over slots 0 to 7 one for one, setting
                // both name and members. Further favorites are not copied, and with fewer the
                // remaining slots keep their empty names.
                if (j > oldChannelList.TVFavorites.Count - 1)
                    break;

                Favorite oldTVBouquet = oldChannelList.TVFavorites[j];
                Favorite newTVBouquet = tempList.TVFavorites[j];
                newTVBouquet.Name = oldTVBouquet.Name;

                // Members are looked up in addedChannelsEnigma2, and dropped ones are skipped.
                foreach (Channel_Enigma2 tempChannel in oldTVBouquet.Channels)
                {
                    Channel_UFS922 matchingChannel = null;
                    if (addedChannelsEnigma2.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannelsEnigma2[tempChannel];
                        newTVBouquet.Channels.Add(matchingChannel);
                    }
                }        
            }

            for (int j = 0; j < 8; j++)
            {
                // Radio favorites fill radio slots 0 to 7 the same way.
                if (j > oldChannelList.RadioFavorites.Count - 1)
                    break;

                Favorite oldRadioBouquet = oldChannelList.RadioFavorites[j];
                Favorite newRadioBouquet = tempList.RadioFavorites[j];
                newRadioBouquet.Name = oldRadioBouquet.Name;

                foreach (Channel_Enigma2 tempChannel in oldRadioBouquet.Channels)
                {
                    Channel_UFS922 matchingChannel = null;
                    if (addedChannelsEnigma2.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannelsEnigma2[tempChannel];
                        newRadioBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            // Collects each channel that appears in any TV favorite, once, in order of first
            // appearance, across all source favorites.
            List<Channel_UFS922> newChannelList = new List<Channel_UFS922>();

            foreach (Favorite tempFavorite in oldChannelList.TVFavorites)
            {
                foreach (Channel_Enigma2 tempChannel in tempFavorite.Channels)
                {
                    Channel_UFS922 matchingChannel = null;
                    if (addedChannelsEnigma2.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannelsEnigma2[tempChannel];
                        if (!newChannelList.Contains(matchingChannel))
                            newChannelList.Add(matchingChannel);
                    }
                }
            }

            // Same two-step numbering as in ConvertEnigma2ToUFS910. Non-members get Count + 1.
            // Members get 1 to Count in collected order. Example: 2 members give the values 1 and
            // 2, and every other channel gets 3.
            foreach (Channel_UFS922 tempChannel in tempList.TVChannels)
            {
                tempChannel.Index = newChannelList.Count + 1;
            }

            for (int j = 0; j < newChannelList.Count; j++)
            {
                Channel_UFS922 tempChannel = newChannelList[j];
                tempChannel.Index = j + 1;
            }

            // After the comparer sort, the loop renumbers 1 to Count, so Index always matches list
            // position + 1.
            ChannelComparer myComparer = new ChannelComparer();
            tempList.TVChannels.Sort(myComparer);
            for (int j = 0; j < tempList.TVChannels.Count; j++)
            {
                tempList.TVChannels[j].Index = j + 1;
            }

            // Cleared so the radio numbering starts from an empty list.
            newChannelList.Clear();

            foreach (Favorite tempFavorite in oldChannelList.RadioFavorites)
            {
                foreach (Channel_Enigma2 tempChannel in tempFavorite.Channels)
                {
                    Channel_UFS922 matchingChannel = null;
                    if (addedChannelsEnigma2.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannelsEnigma2[tempChannel];
                        if (!newChannelList.Contains(matchingChannel))
                            newChannelList.Add(matchingChannel);
                    }
                }
            }

            // Radio channels are numbered the same way, using only radio favorites.
            foreach (Channel_UFS922 tempChannel in tempList.RadioChannels)
            {
                tempChannel.Index = newChannelList.Count + 1;
            }

            for (int j = 0; j < newChannelList.Count; j++)
            {
                Channel_UFS922 tempChannel = newChannelList[j];
                tempChannel.Index = j + 1;
            }

            // The same comparer instance sorts radio channels, followed by gap-free renumbering.
            tempList.RadioChannels.Sort(myComparer);
            for (int j = 0; j < tempList.RadioChannels.Count; j++)
            {
                tempList.RadioChannels[j].Index = j + 1;
            }


            //only add transponders and satellites where channels are located
            List<Satellite> satList = new List<Satellite>();
            // Collects each satellite that at least one new transponder uses. Transponders
            // themselves are all kept.
            foreach (Transponder tempTransponder in tempList.Transponders)
            {
                if ((tempTransponder.ParentSatellite != null) && (!satList.Contains(tempTransponder.ParentSatellite)))
                    satList.Add(tempTransponder.ParentSatellite);
            }

            // Removes unused satellites in place. The i-- keeps the loop from skipping the item
            // that Remove shifts into the current position. Index values are not renumbered
            // afterwards.
            for (int i = 0; i < tempList.Satellites.Count; i++)
            {
                Satellite oldSat = tempList.Satellites[i];
                if (!satList.Contains(oldSat))
                {
                    tempList.Satellites.Remove(oldSat);
                    i--;
                }
            }

            return tempList;
        }

        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertUFS910ToUFS922(ChannelList oldChannelList)
        {
            // UFS910 to UFS922. Each satellite name is matched against a table that needs both the
            // family word and a position in the text. A match gives a fixed UFS922 name and a
            // 3600-based longitude. DVB-S2 FEC values map one to one, every other FEC becomes
            // Auto, and the DVB type follows. Favorites move into eight slots, skipping the
            // source's first entry.
            Dictionary<Satellite_UFS910, Satellite_UFS922> addedSatellites910 = new Dictionary<Satellite_UFS910, Satellite_UFS922>();
            Dictionary<Transponder_UFS910, Transponder_UFS922> addedTransponders910 = new Dictionary<Transponder_UFS910, Transponder_UFS922>();
            Dictionary<Channel_UFS910, Channel_UFS922> addedChannels910 = new Dictionary<Channel_UFS910, Channel_UFS922>();

            ChannelList tempList = new ChannelList();

            //takeing over the satellites
            for (int i = 0; i < oldChannelList.Satellites.Count; i++)
            {
                // The as-cast gives null for a satellite of another type, and oldSat.Name then
                // throws.
                Satellite_UFS910 oldSat = oldChannelList.Satellites[i] as Satellite_UFS910;

                int tempIndex = i + 1;
                string tempName = oldSat.Name;
                // Unmatched names keep their text, longitude 0 and band "Ku".
                int tempLongitude = 0;
                string tempBand = "Ku";
                // Each test needs the family word, in any case, plus a position in one of three
                // spellings; the first hit wins. Example: "Astra 19,2E" contains "astra" and
                // "19,2", so it becomes ASTRA at 192. "Amos 4.0W" becomes AMOS 2,3 at 3560, which
                // is 3600 - 40. The AMOS test runs first.
                if ((tempName.ToLower().Contains("amos")) && ((tempName.Contains("40")) || (tempName.Contains("4,0")) || (tempName.Contains("4.0"))))
                {
                    tempName = "AMOS 2,3";
                    tempLongitude = 3560;
                }         
                else if ((tempName.ToLower().Contains("astra")) && ((tempName.Contains("192")) || (tempName.Contains("19,2")) || (tempName.Contains("19.2"))))
                {
                    tempName = "ASTRA";
                    tempLongitude = 192;
                }
                else if ((tempName.ToLower().Contains("astra")) && ((tempName.Contains("235")) || (tempName.Contains("23,5")) || (tempName.Contains("23.5"))))
                {
                    tempName = "ASTRA";
                    tempLongitude = 235;              
                }
                else if ((tempName.ToLower().Contains("astra")) && ((tempName.Contains("282")) || (tempName.Contains("28,2")) || (tempName.Contains("28.2"))))
                {
                    tempName = "ASTRA";
                    tempLongitude = 282;
                }
                else if ((tempName.ToLower().Contains("atlantic")) && (tempName.ToLower().Contains("bird")) && (tempName.Contains("3")))
                {
                    tempName = "ATLANTIC BIRD 3";
                    tempLongitude = 3550;
                }
                else if ((tempName.ToLower().Contains("eutelsat")) && ((tempName.Contains("100")) || (tempName.Contains("10,0")) || (tempName.Contains("10.0"))))
                {
                    tempName = "EUTELSAT W1";
                    tempLongitude = 100;
                }
                else if ((tempName.ToLower().Contains("eutelsat")) && ((tempName.Contains("160")) || (tempName.Contains("16,0")) || (tempName.Contains("16.0"))))
                {
                    tempName = "EUTELSAT W2";
                    tempLongitude = 160;
                }
                else if ((tempName.ToLower().Contains("eutelsat")) && ((tempName.Contains("70")) || (tempName.Contains("7,0")) || (tempName.Contains("7.0"))))
                {
                    tempName = "EUTELSAT W3A";
                    tempLongitude = 70;
                }
                else if ((tempName.ToLower().Contains("hellassat")) && ((tempName.Contains("390")) || (tempName.Contains("39,0")) || (tempName.Contains("39.0"))))
                {
                    tempName = "HELLAS SAT 2";
                    tempLongitude = 390;
                }
                else if ((tempName.ToLower().Contains("hispasat")) && ((tempName.Contains("300")) || (tempName.Contains("30,0")) || (tempName.Contains("30.0"))))
                {
                    tempName = "HISPASAT 1C, 1D";
                    tempLongitude = 3300; // 300 * (-1);
                }
                else if ((tempName.ToLower().Contains("hotbird")) && ((tempName.Contains("130")) || (tempName.Contains("13,0")) || (tempName.Contains("13.0"))))
                {
                    tempName = "HOTBIRD";
                    tempLongitude = 130;
                }
                else if ((tempName.ToLower().Contains("sirius")) && ((tempName.Contains("50")) || (tempName.Contains("5,0")) || (tempName.Contains("5.0"))))
                {
                    tempName = "SIRIUS 4";
                    tempLongitude = 50;
                }
                else if ((tempName.ToLower().Contains("telecom")) && ((tempName.Contains("80")) || (tempName.Contains("8,0")) || (tempName.Contains("8.0"))))
                {
                    tempName = "TELECOM 2D";
                    tempLongitude = 3520; // 80 * (-1);
                }
                else if ((tempName.ToLower().Contains("telstar")) && ((tempName.Contains("150")) || (tempName.Contains("15,0")) || (tempName.Contains("15.0"))))
                {
                    tempName = "TELSTAR 12";
                    tempLongitude = 3450;  // 150 * (-1);
                }
                else if ((tempName.ToLower().Contains("thor")) && ((tempName.Contains("10")) || (tempName.Contains("1,0")) || (tempName.Contains("1.0"))))
                {
                    tempName = "INTELSAT 10-2, THOR 3,5";
                    tempLongitude = 3590; // 10 * (-1);
                }
                else if ((tempName.ToLower().Contains("turksat")) && ((tempName.Contains("420")) || (tempName.Contains("42,0")) || (tempName.Contains("42.0"))))
                {
                    tempName = "TURKSAT";
                    tempLongitude = 420;
                }

                // Index is position + 1, and the band is the "Ku" set above.
                Satellite_UFS922 addSat2 = new Satellite_UFS922(tempIndex, tempName, tempLongitude, tempBand);
                tempList.Satellites.Add(addSat2);
                addedSatellites910.Add(oldSat, addSat2);
            }

            //takeing over the transponders
            foreach (Transponder_UFS910 oldTransponder in oldChannelList.Transponders)
            {
                // Parentless transponders are skipped, together with their channels.
                if (oldTransponder.ParentSatellite != null)
                {
                    Satellite_UFS910 oldSat = (oldTransponder.ParentSatellite as Satellite_UFS910);

                    Satellite_UFS922 matchingSat = null;
                    if (addedSatellites910.ContainsKey(oldSat))
                    {
                        matchingSat = addedSatellites910[oldSat];

                        // The satellite's 1-based Index becomes the transponder's satellite index.
                        int newIndex = matchingSat.Index;

                        // Both formats share units, so there is no scaling.
                        int newFrequency = oldTransponder.Frequency;
                        int newSymboleRate = oldTransponder.SR;
                        int newTID = oldTransponder.TID;
                        // NID has no UFS910 source here and is passed as 0.
                        int newNID = 0;
                        int newONID = oldTransponder.ONID;
                        char newPolarisation = oldTransponder.Pol;

                        FEC_UFS922 newFEC = null;
                        // Every plain DVB-S rate and FEC_UNDEFINED become Auto, so those rates are
                        // not kept. DVB-S2 values map to the UFS922 value with the same name.
                        switch (oldTransponder.FEC.FEC_Enum)
                        {
                            case FEC_UFS910.FECEnum.DVBS_1_2:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.Auto);
                                break;
                            case FEC_UFS910.FECEnum.DVBS_2_3:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.Auto);
                                break;
                            case FEC_UFS910.FECEnum.DVBS_3_4:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.Auto);
                                break;
                            case FEC_UFS910.FECEnum.DVBS_5_6:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.Auto);
                                break;
                            case FEC_UFS910.FECEnum.DVBS_7_8:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.Auto);
                                break;

                            case FEC_UFS910.FECEnum.DVBS2_QPSK_1_2:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_1_2);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_2_3:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_2_3);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_3_4:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_3_4);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_3_5:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_3_5);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_4_5:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_4_5);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_5_6:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_5_6);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_8_9:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_8_9);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_QPSK_9_10:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_QPSK_9_10);
                                break;

                            case FEC_UFS910.FECEnum.DVBS2_8PSK_2_3:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_2_3);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_3_4:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_3_4);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_3_5:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_3_5);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_5_6:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_5_6);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_8_9:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_8_9);
                                break;
                            case FEC_UFS910.FECEnum.DVBS2_8PSK_9_10:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.DVBS2_8PSK_9_10);
                                break;

                            case FEC_UFS910.FECEnum.FEC_UNDEFINED:
                                newFEC = new FEC_UFS922(FEC_UFS922.FECEnum.Auto);
                                break;
                        }

                        // The DVB type follows the mapped FEC through IsDVBS2, so only DVB-S2
                        // values give DVB_S2.
                        Transponder_UFS922.DVB_Type newDVBType = Transponder_UFS922.DVB_Type.DVB_S;
                        if (FEC_UFS922.IsDVBS2(newFEC.FEC_Enum))
                            newDVBType = Transponder_UFS922.DVB_Type.DVB_S2;

                        // The argument order places NID between TID and ONID, as in the Enigma2
                        // converter.
                        Transponder_UFS922 addTransp2 = new Transponder_UFS922(newIndex, newFrequency, newSymboleRate, newTID, newNID, newONID, newPolarisation, newFEC, newDVBType);
                        addTransp2.ParentSatellite = matchingSat;
                        tempList.Transponders.Add(addTransp2);
                        addedTransponders910.Add(oldTransponder, addTransp2);
                    }
                }
            }

            //takeing over the TV bouquets
            foreach (Channel_UFS910 oldBouquetChannel in oldChannelList.TVChannels)
            {
                // A channel is kept only if its transponder was converted.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS910 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_UFS910);

                    Transponder_UFS922 matchingTransp = null;
                    if (addedTransponders910.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponders910[oldTransp];

                        int newIndex = oldBouquetChannel.Index;
                        string newName = oldBouquetChannel.Name;
                        ChannelType newBouquetType = ChannelType.TV;

                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;

                        // Provider, crypt text and the encrypted flag are copied. UFS910's HD flag
                        // is not passed to Channel_UFS922.
                        string newPROVName = oldBouquetChannel.Provider;

                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = oldBouquetChannel.Crypt;
                        bool newEncrypted = oldBouquetChannel.Encrypted;
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;

                        Channel_UFS922 newBouquetChannel = new Channel_UFS922(newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newCAName, newEncrypted, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.TVChannels.Add(newBouquetChannel);
                        // Shared map for TV and radio channels.
                        addedChannels910.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the Radio bouquets
            foreach (Channel_UFS910 oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same as the TV stage, with type Radio.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_UFS910 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_UFS910);

                    Transponder_UFS922 matchingTransp = null;
                    if (addedTransponders910.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponders910[oldTransp];

                        int newIndex = oldBouquetChannel.Index;
                        string newName = oldBouquetChannel.Name;
                        ChannelType newBouquetType = ChannelType.Radio;

                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;

                        string newPROVName = oldBouquetChannel.Provider;

                        char newPolarisation = matchingTransp.Pol;
                        string newCAName = oldBouquetChannel.Crypt;
                        bool newEncrypted = oldBouquetChannel.Encrypted;
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;

                        Channel_UFS922 newBouquetChannel = new Channel_UFS922(newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newCAName, newEncrypted, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.RadioChannels.Add(newBouquetChannel);
                        addedChannels910.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //Bouquets erzeugen
            for (int i = 0; i < 8; i++)
            {
                // Eight slots per type, with TV and radio alike named "FAV n: - frei -" and n
                // running from 1 to 8.
                Favorite newTVBouquet = new Favorite(ChannelType.TV, String.Format("FAV {0}: - frei -", i + 1));
                Favorite newRadioBouquet = new Favorite(ChannelType.Radio, String.Format("FAV {0}: - frei -", i + 1));
                tempList.TVFavorites.Add(newTVBouquet);
                tempList.RadioFavorites.Add(newRadioBouquet);
            }

            //Bouquets aktualisieren
            for (int j = 0; j < 8; j++)
            {
                // Source favorite j + 1 fills slot j, so source favorite 0 is never copied. In
                // UFS910 lists built by this file, that first entry is the hidden full list. The
                // loop stops once j + 1 is past the end: with 5 source favorites, sources 1 to 4
                // fill slots 0 to 3.
                if (j + 1 > oldChannelList.TVFavorites.Count - 1)
                    break;
                
                // The as-cast gives null for a plain Favorite, and Name then throws, so source
                // favorites must be Favorite_UFS910.
                Favorite_UFS910 oldTVBouquet = oldChannelList.TVFavorites[j + 1] as Favorite_UFS910;
                Favorite newTVBouquet = tempList.TVFavorites[j];
                newTVBouquet.Name = oldTVBouquet.Name;

                // Members are mapped through addedChannels910, and dropped ones are skipped.
                foreach (Channel_UFS910 tempChannel in oldTVBouquet.Channels)
                {
                    Channel_UFS922 matchingChannel = null;
                    if (addedChannels910.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannels910[tempChannel];
                        newTVBouquet.Channels.Add(matchingChannel);
                    }
                }

            }

            for (int j = 0; j < 8; j++)
            {
                // Radio favorites skip the source's first entry in the same way.
                if (j + 1 > oldChannelList.RadioFavorites.Count - 1)
                    break;

                Favorite_UFS910 oldRadioBouquet = oldChannelList.RadioFavorites[j + 1] as Favorite_UFS910;
                Favorite newRadioBouquet = tempList.RadioFavorites[j];
                newRadioBouquet.Name = oldRadioBouquet.Name;

                foreach (Channel_UFS910 tempChannel in oldRadioBouquet.Channels)
                {
                    Channel_UFS922 matchingChannel = null;
                    if (addedChannels910.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannels910[tempChannel];
                        newRadioBouquet.Channels.Add(matchingChannel);
                    }
                }
            }
            // Channels keep their source indexes, and every satellite stays, even unused ones.
            return tempList;
        }

        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertEnigma2ToTitan(ChannelList oldChannelList)
        {
            // Enigma2 to Titan. Units are the same, so frequency, symbol rate and longitude are
            // copied. Polarisation, system, modulation, FEC, pilot, roll-off and inversion are
            // translated value by value, each with its own fallback. Favorites are copied as plain
            // Favorite objects.
            Dictionary<Satellite_Enigma2, Satellite_Titan> addedSatellitesTi = new Dictionary<Satellite_Enigma2, Satellite_Titan>();
            Dictionary<Transponder_Enigma2, Transponder_Titan> addedTranspTi = new Dictionary<Transponder_Enigma2, Transponder_Titan>();
            Dictionary<Channel_Enigma2, Channel_Titan> addedChannelsTi = new Dictionary<Channel_Enigma2, Channel_Titan>();

            ChannelList tempListTi = new ChannelList();

            //takeing over the Satellites
            for (int i = 0; i < oldChannelList.Satellites.Count; i++)
            {
                Satellite_Enigma2 oldSat = oldChannelList.Satellites[i] as Satellite_Enigma2;

                // Titan satellites are numbered from 0, their list position, unlike the 1-based
                // numbering of the UFS and Enigma2 lists built here.
                int newSatellite_Index = i;
                string newSatellite_Name = oldSat.Name;
                int newLongitude = oldSat.Longitude;
                // Every satellite is given the satellite front-end type.
                Satellite_Titan.FeType_Ti newSatellite_FeType = Satellite_Titan.FeType_Ti.Satellite;

                Satellite_Titan addSat = new Satellite_Titan(newSatellite_Index, newSatellite_Name, newLongitude, newSatellite_FeType);
                tempListTi.Satellites.Add(addSat);
                addedSatellitesTi.Add(oldSat, addSat);
            }

            //takeing over the transponders
            foreach (Transponder_Enigma2 oldTransponder in oldChannelList.Transponders)
            {
                if (oldTransponder.ParentSatellite != null)
                {
                    Satellite_Enigma2 oldSat = (oldTransponder.ParentSatellite as Satellite_Enigma2);

                    Satellite_Titan matchingSat = null;
                    // A transponder whose parent was not converted is dropped, together with its
                    // channels.
                    if (addedSatellitesTi.ContainsKey(oldSat))
                    {
                        matchingSat = addedSatellitesTi[oldSat];

                        int newFrequency = oldTransponder.Frequency;
                        int newSR = oldTransponder.SR;
                        int newTID = oldTransponder.TID;
                        int newONID = oldTransponder.ONID;
                        // Both polarisation forms are carried: the character is copied as is, and
                        // the enum is translated below.
                        char newPol = oldTransponder.Pol;

                        // Each named Enigma2 polarisation maps to the Titan value with the same
                        // name, and anything else falls back to Horizontal.
                        Transponder_Titan.Polarization_Ti newPolarization = Transponder_Titan.Polarization_Ti.Horizontal;
                        switch (oldTransponder.Polarization)
                        {
                            case Transponder_Enigma2.Polarization_E2.Horizontal:
                                newPolarization = Transponder_Titan.Polarization_Ti.Horizontal;
                                break;
                            case Transponder_Enigma2.Polarization_E2.Vertical:
                                newPolarization = Transponder_Titan.Polarization_Ti.Vertical;
                                break;
                            case Transponder_Enigma2.Polarization_E2.CircularLeft:
                                newPolarization = Transponder_Titan.Polarization_Ti.CircularLeft;
                                break;
                            case Transponder_Enigma2.Polarization_E2.CircularRight:
                                newPolarization = Transponder_Titan.Polarization_Ti.CircularRight;
                                break;
                            default:
                                newPolarization = Transponder_Titan.Polarization_Ti.Horizontal;
                                break;
                        }

                        // DVB_S2 stays DVB_S2, while Undefined and any other system become DVB_S.
                        Transponder_Titan.System_Ti newSystem = Transponder_Titan.System_Ti.DVB_S;
                        switch (oldTransponder.System)
                        {
                            case Transponder_Enigma2.System_E2.DVB_S:
                                newSystem = Transponder_Titan.System_Ti.DVB_S;
                                break;
                            case Transponder_Enigma2.System_E2.DVB_S2:
                                newSystem = Transponder_Titan.System_Ti.DVB_S2;
                                break;
                            default:
                                newSystem = Transponder_Titan.System_Ti.DVB_S;
                                break;
                        }

                        // Undefined and any other unlisted modulation fall back to Auto.
                        Transponder_Titan.Modulation_Ti_Sat newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
                        switch (oldTransponder.Modulation)
                        {
                            case Transponder_Enigma2.Modulation_E2.Auto:
                                newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
                                break;
                            case Transponder_Enigma2.Modulation_E2.QPSK:
                                newModulation = Transponder_Titan.Modulation_Ti_Sat.QPSK;
                                break;
                            case Transponder_Enigma2.Modulation_E2.M8PSK:
                                newModulation = Transponder_Titan.Modulation_Ti_Sat.M8PSK;
                                break;
                            case Transponder_Enigma2.Modulation_E2.QAM_16:
                                newModulation = Transponder_Titan.Modulation_Ti_Sat.QAM16;
                                break;
                            default:
                                newModulation = Transponder_Titan.Modulation_Ti_Sat.Auto;
                                break;
                        }
                        // The constructor takes modulation and FEC as int, so only the enum's
                        // numeric value reaches the transponder.
                        int newModulationInteger = (int)newModulation;

                        // Each Enigma2 rate maps to the Titan rate with the same name. FEC_None
                        // stays None, and anything else becomes FEC_Auto.
                        Transponder_Titan.FEC_Ti_Sat_And_Cable newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto;
                        switch (oldTransponder.FEC)
                        {
                            case Transponder_Enigma2.FEC_E2.FEC_Auto:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto;
                                break;
                            case Transponder_Enigma2.FEC_E2.FEC_1_2:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_1_2;
                                break;
                            case Transponder_Enigma2.FEC_E2.FEC_2_3:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_2_3;
                                break;
                            case Transponder_Enigma2.FEC_E2.FEC_3_4:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_3_4;
                                break;
                            case Transponder_Enigma2.FEC_E2.FEC_5_6:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_5_6;
                                break;
                            case Transponder_Enigma2.FEC_E2.FEC_7_8:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_7_8;
                                break;
                            case Transponder_Enigma2.FEC_E2.FEC_8_9:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_8_9;
                                break;
                            case Transponder_Enigma2.FEC_E2.FEC_3_5:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_3_5;
                                break;
                            case Transponder_Enigma2.FEC_E2.FEC_4_5:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_4_5;
                                break;
                            case Transponder_Enigma2.FEC_E2.FEC_9_10:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_9_10;
                                break;
                            case Transponder_Enigma2.FEC_E2.FEC_None:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_None;
                                break;
                            default:
                                newFEC = Transponder_Titan.FEC_Ti_Sat_And_Cable.FEC_Auto;
                                break;
                        }
                        int newFECInteger = (int)newFEC;                      

                        // Pilot Off and On carry over, and anything else becomes Unknown.
                        Transponder_Titan.Pilot_Ti newPilot = Transponder_Titan.Pilot_Ti.Unknown;
                        switch (oldTransponder.Pilot)
                        {
                            case Transponder_Enigma2.Pilot_E2.Off:
                                newPilot = Transponder_Titan.Pilot_Ti.Off;
                                break;
                            case Transponder_Enigma2.Pilot_E2.On:
                                newPilot = Transponder_Titan.Pilot_Ti.On;
                                break;
                            case Transponder_Enigma2.Pilot_E2.Unknown:
                                newPilot = Transponder_Titan.Pilot_Ti.Unknown;
                                break;
                            default:
                                newPilot = Transponder_Titan.Pilot_Ti.Unknown;
                                break;
                        }

                        // Roll-off 0.35, 0.25 and 0.20 carry over, and anything else becomes 0.35.
                        Transponder_Titan.RollOff_Ti newRollOff = Transponder_Titan.RollOff_Ti.alpha_0_35;
                        switch (oldTransponder.RollOff)
                        {
                            case Transponder_Enigma2.RollOff_E2.alpha_0_35:
                                newRollOff = Transponder_Titan.RollOff_Ti.alpha_0_35;
                                break;
                            case Transponder_Enigma2.RollOff_E2.alpha_0_25:
                                newRollOff = Transponder_Titan.RollOff_Ti.alpha_0_25;
                                break;
                            case Transponder_Enigma2.RollOff_E2.alpha_0_20:
                                newRollOff = Transponder_Titan.RollOff_Ti.alpha_0_20;
                                break;
                            default:
                                newRollOff = Transponder_Titan.RollOff_Ti.alpha_0_35;
                                break;
                        }

                        // Inversion Off and On carry over, and anything else becomes Unknown.
                        Transponder_Titan.Inversion_Ti newInversion = Transponder_Titan.Inversion_Ti.Unknown;
                        switch (oldTransponder.Inversion)
                        {
                            case Transponder_Enigma2.Inversion_E2.Off:
                                newInversion = Transponder_Titan.Inversion_Ti.Off;
                                break;
                            case Transponder_Enigma2.Inversion_E2.On:
                                newInversion = Transponder_Titan.Inversion_Ti.On;
                                break;
                            case Transponder_Enigma2.Inversion_E2.Unknown:
                                newInversion = Transponder_Titan.Inversion_Ti.Unknown;
                                break;
                            default:
                                newInversion = Transponder_Titan.Inversion_Ti.Unknown;
                                break;
                        }

                        // matchingSat.Index is the 0-based Titan satellite number set above.
                        Transponder_Titan addTransp2 = new Transponder_Titan(matchingSat.Index, newFrequency, newSR, newTID, newONID, newPol, newPolarization, newModulationInteger, newFECInteger, newPilot, newRollOff, newInversion, newSystem);
                        addTransp2.ParentSatellite = matchingSat;
                        tempListTi.Transponders.Add(addTransp2);
                        addedTranspTi.Add(oldTransponder, addTransp2);
                    }
                }
            }

            //takeing over the TV bouquets
            foreach (Channel_Enigma2 oldBouquetChannel in oldChannelList.TVChannels)
            {
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_Enigma2 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_Enigma2);

                    Transponder_Titan matchingTransp = null;
                    if (addedTranspTi.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTranspTi[oldTransp];

                        // The channel keeps its Enigma2 Index, and its name comes from
                        // DisplayName.
                        int newIndex = oldBouquetChannel.Index;
                        string newName = oldBouquetChannel.DisplayName;
                        ChannelType newBouquetType = ChannelType.TV;
                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;
                        string newPROVName = oldBouquetChannel.Provider;
                        // Skip, encryption, HD and crypt text are not passed to Channel_Titan.
                        char newPolarisation = matchingTransp.Pol;
                        bool newLock = oldBouquetChannel.Lock;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;
                        
                        Channel_Titan newBouquetChannel = new Channel_Titan(newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newLock, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempListTi.TVChannels.Add(newBouquetChannel);
                        // Shared map for TV and radio, used by the favorite stages.
                        addedChannelsTi.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the radio bouquets
            foreach (Channel_Enigma2 oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same as the TV stage, with type Radio.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_Enigma2 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_Enigma2);

                    Transponder_Titan matchingTransp = null;
                    if (addedTranspTi.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTranspTi[oldTransp];

                        int newIndex = oldBouquetChannel.Index;
                        string newName = oldBouquetChannel.DisplayName;
                        ChannelType newBouquetType = ChannelType.Radio;
                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;
                        string newPROVName = oldBouquetChannel.Provider;
                        char newPolarisation = matchingTransp.Pol;
                        bool newLock = oldBouquetChannel.Lock;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;

                        Channel_Titan newBouquetChannel = new Channel_Titan(newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newLock, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempListTi.RadioChannels.Add(newBouquetChannel);
                        addedChannelsTi.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the TV-Favorites
            foreach (Favorite oldBouquet in oldChannelList.TVFavorites)
            {
                // Every favorite is copied with its name, and members without a converted channel
                // are skipped.
                Favorite newBouquet = new Favorite(ChannelType.TV, oldBouquet.Name);
                tempListTi.TVFavorites.Add(newBouquet);

                foreach (Channel_Enigma2 oldBouquetChannel in oldBouquet.Channels)
                {
                    Channel_Titan matchingChannel = null;
                    if (addedChannelsTi.ContainsKey(oldBouquetChannel))
                    {
                        matchingChannel = addedChannelsTi[oldBouquetChannel];
                        newBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            //takeing over the radio favorites
            foreach (Favorite oldBouquet in oldChannelList.RadioFavorites)
            {
                // Radio favorites are copied the same way.
                Favorite newBouquet = new Favorite(ChannelType.Radio, oldBouquet.Name);
                tempListTi.RadioFavorites.Add(newBouquet);

                foreach (Channel_Enigma2 oldBouquetChannel in oldBouquet.Channels)
                {
                    Channel_Titan matchingChannel = null;
                    if (addedChannelsTi.ContainsKey(oldBouquetChannel))
                    {
                        matchingChannel = addedChannelsTi[oldBouquetChannel];
                        newBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            return tempListTi;
        }

        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertTitanToEnigma2(ChannelList oldChannelList, Receiver newReceiver)
        {
            // Titan to Enigma2. Units match, so frequency, symbol rate and longitude are copied
            // unchanged. For DVB-S2 transponders, modulation and FEC are cast across by numeric
            // value; for all others, the FEC becomes Auto.
            Dictionary<Satellite_Titan, Satellite_Enigma2> addedSatellitesTi = new Dictionary<Satellite_Titan, Satellite_Enigma2>(); //is filled while adding the satellites to the new List
            Dictionary<Transponder_Titan, Transponder_Enigma2> addedTranspTi = new Dictionary<Transponder_Titan, Transponder_Enigma2>(); //is filled while adding the transponder to the new List
            Dictionary<Channel_Titan, Channel_Enigma2> addedChannelsTi = new Dictionary<Channel_Titan, Channel_Enigma2>(); //is filled while adding the channels to the new List

            ChannelList tempList = new ChannelList();

            //takeing over the satellites
            foreach (Satellite_Titan tempSat in oldChannelList.Satellites)
            {
                string tempName = tempSat.Name;
                int tempFlags = 5; // = 1 (binary 00000001) + 4 (binary 00000100) ; 
                //Fags: 1 = automatically select best tuner; 4 = 0 = no-rotor; 
                int tempLongitude = tempSat.Longitude;

                // Index is Count + 1, so Enigma2 satellites are numbered from 1 even though Titan
                // ones start at 0.
                Satellite_Enigma2 addSat2 = new Satellite_Enigma2(tempList.Satellites.Count + 1, tempName, tempLongitude, (Satellite_Enigma2.Flags_E2)tempFlags);
                tempList.Satellites.Add(addSat2);
                addedSatellitesTi.Add(tempSat, addSat2);
            }

            //takeing over the transponders
            foreach (Transponder_Titan tempTransponder in oldChannelList.Transponders)
            {
                // Parentless transponders are skipped, together with their channels.
                if (tempTransponder.ParentSatellite != null)
                {
                    Satellite_Titan oldSat = tempTransponder.ParentSatellite as Satellite_Titan;

                    Satellite_Enigma2 newSat = null;
                    if (addedSatellitesTi.ContainsKey(oldSat))
                    {
                        newSat = addedSatellitesTi[oldSat];

                        // The namespace input is the copied Titan longitude.
                        int newNamespace = newSat.Longitude;
                        int newTID = tempTransponder.TID;
                        int newONID = tempTransponder.ONID;
                        // No scaling, unlike the conversions from the UFS formats.
                        int newFrequency = tempTransponder.Frequency;
                        int newSymbolRate = tempTransponder.SR;
                        char newPol = tempTransponder.Pol;
                        Transponder_Enigma2.Polarization_E2 newPolarisation = Transponder_Enigma2.Polarization_E2.Horizontal;
                        // The switch has no default, so an unlisted Titan value keeps the
                        // Horizontal starting value.
                        switch (tempTransponder.Polarization)
                        {
                            case Transponder_Titan.Polarization_Ti.Horizontal:
                                newPolarisation = Transponder_Enigma2.Polarization_E2.Horizontal;
                                break;
                            case Transponder_Titan.Polarization_Ti.Vertical:
                                newPolarisation = Transponder_Enigma2.Polarization_E2.Vertical;
                                break;
                            case Transponder_Titan.Polarization_Ti.CircularLeft:
                                newPolarisation = Transponder_Enigma2.Polarization_E2.CircularLeft;
                                break;
                            case Transponder_Titan.Polarization_Ti.CircularRight:
                                newPolarisation = Transponder_Enigma2.Polarization_E2.CircularRight;
                                break;
                        }

                        string addN = string.Empty;
                        // CalculateNamespace gets the same inputs as in the other Enigma2
                        // converters, here with unscaled frequency since Titan already uses the
                        // same units.
                        addN = TransponderEditor_Enigma2.CalculateNamespace(newNamespace, newFrequency, newONID, newTID);

                        Transponder_Enigma2.System_E2 newSystem = Transponder_Enigma2.System_E2.Undefined; //unknown
                        Transponder_Enigma2.Modulation_E2 newModulation = Transponder_Enigma2.Modulation_E2.Undefined; //unknown

                        Transponder_Enigma2.FEC_E2 newFEC = Transponder_Enigma2.FEC_E2.FEC_Auto;
                        int newFlags = -1;

                        // Only DVB-S2 copies modulation and FEC, and it does so by casting the
                        // underlying integer. The two enum types must therefore keep matching
                        // numeric values, because the number Titan holds for a rate is read as the
                        // Enigma2 FEC with that number. Flags become 0 for targets other than V3.
                        if (tempTransponder.System == Transponder_Titan.System_Ti.DVB_S2)
                        {
                            newSystem = Transponder_Enigma2.System_E2.DVB_S2;
                            if (newReceiver != Receiver.Enigma2_V3)
                                newFlags = 0;

                            newModulation = (Transponder_Enigma2.Modulation_E2)tempTransponder.Modulation;
                            newFEC = (Transponder_Enigma2.FEC_E2)tempTransponder.FEC;      
                        }
                        else
                        {
                            // DVB-S transponders lose their code rate and get FEC_Auto. System
                            // stays Undefined and is not written.
                            newFEC = Transponder_Enigma2.FEC_E2.FEC_Auto;
                        }

                        // Inversion Off, On and Unknown carry over, and anything else becomes
                        // Unknown.
                        Transponder_Enigma2.Inversion_E2 newInversion = Transponder_Enigma2.Inversion_E2.Unknown;
                        switch (tempTransponder.Inversion)
                        {
                            case Transponder_Titan.Inversion_Ti.Off:
                                newInversion = Transponder_Enigma2.Inversion_E2.Off;
                                break;
                            case Transponder_Titan.Inversion_Ti.On:
                                newInversion = Transponder_Enigma2.Inversion_E2.On;
                                break;
                            case Transponder_Titan.Inversion_Ti.Unknown:
                                newInversion = Transponder_Enigma2.Inversion_E2.Unknown;
                                break;
                            default:
                                newInversion = Transponder_Enigma2.Inversion_E2.Unknown;
                                break;
                        }

                        Transponder_Enigma2 addTransp2 = new Transponder_Enigma2(addN, newSat.Index, newFrequency, newSymbolRate, newTID, newONID, newPol, newPolarisation, newFEC, newInversion); ;
                        addTransp2.ParentSatellite = newSat;
                        tempList.Transponders.Add(addTransp2);
                        addedTranspTi.Add(tempTransponder, addTransp2);

                        // V3 targets keep the constructed flags. Others get 0 for DVB-S2 and -1
                        // for everything else.
                        if (newReceiver != Receiver.Enigma2_V3)
                            addTransp2.Flags = newFlags;
                        if (newSystem != Transponder_Enigma2.System_E2.Undefined)
                            addTransp2.System = newSystem;
                        // A cast modulation that lands on Undefined is not written.
                        if (newModulation != Transponder_Enigma2.Modulation_E2.Undefined)
                            addTransp2.Modulation = newModulation;
                    }
                }
            }

            //takeing over the TV-Channels
            foreach (Channel_Titan oldBouquetChannel in oldChannelList.TVChannels)
            {
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_Titan oldTransp = oldBouquetChannel.ParentTransponder as Transponder_Titan;

                    Transponder_Enigma2 newTransp = null;
                    if (addedTranspTi.ContainsKey(oldTransp))
                    {
                        newTransp = addedTranspTi[oldTransp];

                        int newNamespace_Index = oldBouquetChannel.Index;
                        string newNamespace_Name = oldBouquetChannel.Name;

                        ChannelType newChannelType = ChannelType.TV;

                        // HDTV is chosen when the old Titan transponder is DVB-S2, and TV
                        // otherwise.
                        Channel_Enigma2.ServiceType_E2 newChannel_Type = Channel_Enigma2.ServiceType_E2.TV;
                        if (oldTransp.System == Transponder_Titan.System_Ti.DVB_S2)
                            newChannel_Type = Channel_Enigma2.ServiceType_E2.HDTV;

                        string newChannel_SatName = newTransp.ParentSatellite.Name;
                        int newChannel_SatPos = newTransp.ParentSatellite.Longitude;
                        // The provider is copied from the Titan channel, and the CA text is the
                        // fixed "____".
                        string newChannel_PROVName = oldBouquetChannel.Provider;
                        char newChannel_Pol = newTransp.Pol;
                        string newChannel_CW = "____";

                        bool newChannel_Lock = oldBouquetChannel.Lock;
                        bool newChannel_Skip = oldBouquetChannel.Skip;
                        bool newChannel_Moved = false;
                        bool newChannel_Shift = false;

                        int newChannel_Frequency = newTransp.Frequency;
                        int newChannel_SR = newTransp.SR;

                        int newChannel_SID = oldBouquetChannel.SID;
                        int newChannel_ONID = newTransp.ONID;
                        int newChannel_TID = newTransp.TID;
                        int newChannel_VPID = oldBouquetChannel.VPID;
                        int newChannel_APID = oldBouquetChannel.APID;
                        int newChannel_PPID = oldBouquetChannel.PPID;
                        int newChannel_PMTPID = 0x00;
                        // PMT and teletext PIDs are set to 0, as in the other Enigma2 converters.
                        int newChannel_TPID = 0x00;

                        Channel_Enigma2.VideoType_E2 newChannel_VideoType = (Channel_Enigma2.VideoType_E2)(-1);
                        int newChannel_VideoWidth = 0;
                        int newChannel_VideoHeight = 0;
                        int newChannel_VideoPAR = 0;
                        int newChannel_VideoProgressive = 0;

                        Channel_Enigma2 newChannel = new Channel_Enigma2(newNamespace_Index, newNamespace_Name, newChannelType, newChannel_Type, newChannel_SatName, newChannel_SatPos, newChannel_PROVName, newChannel_Pol, newChannel_CW, newChannel_Lock, newChannel_Skip, newChannel_Moved, newChannel_Shift, newChannel_Frequency, newChannel_SR, newChannel_SID, newChannel_ONID, newChannel_TID, newChannel_VPID, newChannel_APID, newChannel_PPID, newChannel_PMTPID, newChannel_TPID, newChannel_VideoType, newChannel_VideoWidth, newChannel_VideoHeight, newChannel_VideoPAR, newChannel_VideoProgressive);
                        newChannel.ParentTransponder = newTransp;
                        newChannel.DisplayName = newNamespace_Name;
                        tempList.TVChannels.Add(newChannel); //Add channel entry to addedChannelsList    
                        // Shared map for TV and radio channels.
                        addedChannelsTi.Add(oldBouquetChannel, newChannel);
                    }
                }
            }

            //takeing over the Radio-Channels
            foreach (Channel_Titan oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same as the TV stage, with service type Radio.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_Titan oldTransp = oldBouquetChannel.ParentTransponder as Transponder_Titan;

                    Transponder_Enigma2 newTransp = null;
                    if (addedTranspTi.ContainsKey(oldTransp))
                    {
                        newTransp = addedTranspTi[oldTransp];

                        int newNamespace_Index = oldBouquetChannel.Index;
                        string newNamespace_Name = oldBouquetChannel.Name;
                        ChannelType newChannelType = ChannelType.Radio;

                        Channel_Enigma2.ServiceType_E2 newChannel_Type = Channel_Enigma2.ServiceType_E2.Radio;


                        string newChannel_SatName = newTransp.ParentSatellite.Name;
                        int newChannel_SatPos = newTransp.ParentSatellite.Longitude;
                        string newChannel_PROVName = oldBouquetChannel.Provider;
                        char newChannel_Pol = newTransp.Pol;
                        string newChannel_CW = "____";

                        bool newChannel_Lock = oldBouquetChannel.Lock;
                        bool newChannel_Skip = oldBouquetChannel.Skip;
                        bool newChannel_Moved = false;
                        bool newChannel_Shift = false;

                        int newChannel_Frequency = newTransp.Frequency;
                        int newChannel_SR = newTransp.SR;

                        int newChannel_SID = oldBouquetChannel.SID;
                        int newChannel_ONID = newTransp.ONID;
                        int newChannel_TID = newTransp.TID;
                        int newChannel_VPID = oldBouquetChannel.VPID;
                        int newChannel_APID = oldBouquetChannel.APID;
                        int newChannel_PPID = oldBouquetChannel.PPID;
                        int newChannel_PMTPID = 0x00;
                        int newChannel_TPID = 0x00;

                        Channel_Enigma2.VideoType_E2 newChannel_VideoType = (Channel_Enigma2.VideoType_E2)(-1);
                        int newChannel_VideoWidth = 0;
                        int newChannel_VideoHeight = 0;
                        int newChannel_VideoPAR = 0;
                        int newChannel_VideoProgressive = 0;

                        Channel_Enigma2 newChannel = new Channel_Enigma2(newNamespace_Index, newNamespace_Name, newChannelType, newChannel_Type, newChannel_SatName, newChannel_SatPos, newChannel_PROVName, newChannel_Pol, newChannel_CW, newChannel_Lock, newChannel_Skip, newChannel_Moved, newChannel_Shift, newChannel_Frequency, newChannel_SR, newChannel_SID, newChannel_ONID, newChannel_TID, newChannel_VPID, newChannel_APID, newChannel_PPID, newChannel_PMTPID, newChannel_TPID, newChannel_VideoType, newChannel_VideoWidth, newChannel_VideoHeight, newChannel_VideoPAR, newChannel_VideoProgressive);
                        newChannel.ParentTransponder = newTransp;
                        newChannel.DisplayName = newNamespace_Name;
                        tempList.RadioChannels.Add(newChannel); //Add channel entry to addedChannelsList    
                        addedChannelsTi.Add(oldBouquetChannel, newChannel);
                    }
                }
            }

            //takeing over the TV-Favorites
            foreach (Favorite oldBouquet in oldChannelList.TVFavorites)
            {
                // Every favorite is copied with its name. The foreach casts each member to
                // Channel_Titan.
                Favorite newBouquet = new Favorite(ChannelType.TV, oldBouquet.Name);
                tempList.TVFavorites.Add(newBouquet);

                foreach (Channel_Titan oldBouquetChannel in oldBouquet.Channels)
                {
                    Channel_Enigma2 matchingChannel = null;
                    if (addedChannelsTi.ContainsKey(oldBouquetChannel))
                    {
                        matchingChannel = addedChannelsTi[oldBouquetChannel];
                        newBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            //takeing over the Radio-Favorites
            foreach (Favorite oldBouquet in oldChannelList.RadioFavorites)
            {
                // Radio favorites are copied the same way.
                Favorite newBouquet = new Favorite(ChannelType.Radio, oldBouquet.Name);
                tempList.RadioFavorites.Add(newBouquet);

                foreach (Channel_Titan oldBouquetChannel in oldBouquet.Channels)
                {
                    Channel_Enigma2 matchingChannel = null;
                    if (addedChannelsTi.ContainsKey(oldBouquetChannel))
                    {
                        matchingChannel = addedChannelsTi[oldBouquetChannel];
                        newBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            return tempList;
        }

        //-------------------------------------------------------------------------------------------------
        public static ChannelList ConvertEnigma2ToNeutrinoHD(ChannelList oldChannelList)
        {
            // Enigma2 to NeutrinoHD. Units match, so the numbers are copied. Polarisation keeps
            // only H and V. DVB-S2 transponders get a FEC chosen from rate and modulation
            // together. Channels take their video type from the Enigma2 HD flag and their service
            // type from the Enigma2 service type.
            Dictionary<Satellite_Enigma2, Satellite_NeutrinoHD> addedSatellites = new Dictionary<Satellite_Enigma2, Satellite_NeutrinoHD>(); //is filled while adding the satellites to the new List
            Dictionary<Transponder_Enigma2, Transponder_NeutrinoHD> addedTransponders = new Dictionary<Transponder_Enigma2, Transponder_NeutrinoHD>(); //is filled while adding the transponder to the new List
            Dictionary<Channel_Enigma2, Channel_NeutrinoHD> addedChannels = new Dictionary<Channel_Enigma2, Channel_NeutrinoHD>(); //is filled while adding the channels to the new List

            ChannelList tempList = new ChannelList();

            //takeing over the sadellites
            for (int i = 0; i < oldChannelList.Satellites.Count; i++)
            {
                Satellite_Enigma2 oldSat = oldChannelList.Satellites[i] as Satellite_Enigma2;

                // NeutrinoHD satellites are numbered from 0, their list position.
                int newSatellite_Index = i;
                string newSatellite_Name = oldSat.Name;
                int newLongitude = oldSat.Longitude;

                Satellite_NeutrinoHD addSat = new Satellite_NeutrinoHD(newSatellite_Index, newSatellite_Name, newLongitude);
                tempList.Satellites.Add(addSat);
                addedSatellites.Add(oldSat, addSat);
            }

            //takeing over the transponders
            foreach (Transponder_Enigma2 oldTransponder in oldChannelList.Transponders)
            {
                // A transponder is dropped when it has no parent or its parent was not converted,
                // and its channels go with it.
                if (oldTransponder.ParentSatellite != null)
                {
                    Satellite_Enigma2 oldSat = oldTransponder.ParentSatellite as Satellite_Enigma2;

                    Satellite_NeutrinoHD matchingSat = null;
                    if (addedSatellites.ContainsKey(oldSat))
                    {
                        matchingSat = addedSatellites[oldSat];

                        int newFrequency = oldTransponder.Frequency;
                        int newSymboleRate = oldTransponder.SR;
                        int newTID = oldTransponder.TID;
                        int newONID = oldTransponder.ONID;
                        // The character is copied unchanged. The enum keeps only Horizontal and
                        // Vertical, so circular and other values become Horizontal.
                        char newPolarisation = oldTransponder.Pol;
                        Transponder_NeutrinoHD.Polarization_NHD newPolarization = Transponder_NeutrinoHD.Polarization_NHD.Horizontal;
                        switch (oldTransponder.Polarization)
                        {
                            case Transponder_Enigma2.Polarization_E2.Horizontal:
                                newPolarization = Transponder_NeutrinoHD.Polarization_NHD.Horizontal;
                                break;
                            case Transponder_Enigma2.Polarization_E2.Vertical:
                                newPolarization = Transponder_NeutrinoHD.Polarization_NHD.Vertical;
                                break;
                            default:
                                newPolarization = Transponder_NeutrinoHD.Polarization_NHD.Horizontal;
                                break;
                        }

                        // DVB-S transponders keep FEC_auto whatever their rate. For DVB-S2, the
                        // outer switch picks the rate and the inner one the modulation. QPSK and
                        // 8PSK give the matching DVB-S2 value, Auto modulation gives the plain
                        // rate, QAM_16 gives FEC_auto_DVBS2, and other modulations give FEC_auto.
                        // Example: FEC_5_6 with M8PSK gives FEC_5_6_DVBS2_8PSK.
                        Transponder_NeutrinoHD.FEC_NHD newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto; ;
                        if (oldTransponder.System == Transponder_Enigma2.System_E2.DVB_S2) // only for DVB-S2 transponders
                        {
                            switch (oldTransponder.FEC)
                            {
                                // FEC_Auto gives FEC_auto_DVBS2 for QPSK, 8PSK and QAM_16, and
                                // plain FEC_auto for Auto or any other modulation.
                                case Transponder_Enigma2.FEC_E2.FEC_Auto:
                                    switch (oldTransponder.Modulation)
                                    {
                                        case Transponder_Enigma2.Modulation_E2.Auto:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QPSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.M8PSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QAM_16:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        default:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                    }
                                    break;
                                case Transponder_Enigma2.FEC_E2.FEC_1_2:
                                    switch (oldTransponder.Modulation)
                                    {
                                        case Transponder_Enigma2.Modulation_E2.Auto:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_1_2;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QPSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_1_2_DVBS2_QPSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.M8PSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_1_2_DVBS2_8PSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QAM_16:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        default:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                    }
                                    break;
                                case Transponder_Enigma2.FEC_E2.FEC_2_3:
                                    switch (oldTransponder.Modulation)
                                    {
                                        case Transponder_Enigma2.Modulation_E2.Auto:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_2_3;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QPSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_2_3_DVBS2_QPSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.M8PSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_2_3_DVBS2_8PSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QAM_16:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        default:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                    }
                                    break;
                                case Transponder_Enigma2.FEC_E2.FEC_3_4:
                                    switch (oldTransponder.Modulation)
                                    {
                                        case Transponder_Enigma2.Modulation_E2.Auto:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_3_4;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QPSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_3_4_DVBS2_QPSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.M8PSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_3_4_DVBS2_8PSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QAM_16:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        default:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                    }
                                    break;
                                case Transponder_Enigma2.FEC_E2.FEC_5_6:
                                    switch (oldTransponder.Modulation)
                                    {
                                        case Transponder_Enigma2.Modulation_E2.Auto:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_5_6;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QPSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_5_6_DVBS2_QPSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.M8PSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_5_6_DVBS2_8PSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QAM_16:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        default:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                    }
                                    break;
                                case Transponder_Enigma2.FEC_E2.FEC_7_8:
                                    switch (oldTransponder.Modulation)
                                    {
                                        case Transponder_Enigma2.Modulation_E2.Auto:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_7_8;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QPSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_7_8_DVBS2_QPSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.M8PSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_7_8_DVBS2_8PSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QAM_16:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        default:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                    }
                                    break;
                                case Transponder_Enigma2.FEC_E2.FEC_8_9:
                                    switch (oldTransponder.Modulation)
                                    {
                                        case Transponder_Enigma2.Modulation_E2.Auto:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_8_9;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QPSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_8_9_DVBS2_QPSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.M8PSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_8_9_DVBS2_8PSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QAM_16:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        default:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                    }
                                    break;
                                case Transponder_Enigma2.FEC_E2.FEC_3_5:
                                    switch (oldTransponder.Modulation)
                                    {
                                        case Transponder_Enigma2.Modulation_E2.Auto:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_3_5;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QPSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_3_5_DVBS2_QPSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.M8PSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_3_5_DVBS2_8PSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QAM_16:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        default:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                    }
                                    break;
                                case Transponder_Enigma2.FEC_E2.FEC_4_5:
                                    switch (oldTransponder.Modulation)
                                    {
                                        case Transponder_Enigma2.Modulation_E2.Auto:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_4_5;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QPSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_4_5_DVBS2_QPSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.M8PSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_4_5_DVBS2_8PSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QAM_16:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        default:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                    }
                                    break;
                                case Transponder_Enigma2.FEC_E2.FEC_9_10:
                                    switch (oldTransponder.Modulation)
                                    {
                                        // For 9/10, Auto modulation gives FEC_auto_DVBS2 instead
                                        // of a plain rate.
                                        case Transponder_Enigma2.Modulation_E2.Auto:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QPSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_9_10_DVBS2_QPSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.M8PSK:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_9_10_DVBS2_8PSK;
                                            break;
                                        case Transponder_Enigma2.Modulation_E2.QAM_16:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto_DVBS2;
                                            break;
                                        default:
                                            newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                            break;
                                    }
                                    break;
                                // FEC_None gives FEC_auto. Any rate without a case keeps the
                                // starting FEC_auto.
                                case Transponder_Enigma2.FEC_E2.FEC_None:
                                    newFEC = Transponder_NeutrinoHD.FEC_NHD.FEC_auto;
                                    break;
                            }
                        }

                        // matchingSat.Index is the 0-based satellite number set above.
                        Transponder_NeutrinoHD addTransp2 = new Transponder_NeutrinoHD(matchingSat.Index, newFrequency, newSymboleRate, newTID, newONID, newPolarisation, newPolarization, newFEC);
                        addTransp2.ParentSatellite = matchingSat;
                        tempList.Transponders.Add(addTransp2);
                        addedTransponders.Add(oldTransponder, addTransp2);
                    }
                }
            }

            //takeing over the TV bouquets
            foreach (Channel_Enigma2 oldBouquetChannel in oldChannelList.TVChannels)
            {
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_Enigma2 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_Enigma2);

                    Transponder_NeutrinoHD matchingTransp = null;
                    if (addedTransponders.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponders[oldTransp];

                        // The channel keeps its Enigma2 Index, and its name comes from
                        // DisplayName.
                        int newIndex = oldBouquetChannel.Index;
                        string newName = oldBouquetChannel.DisplayName;
                        ChannelType newBouquetType = ChannelType.TV;

                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;

                        string newPROVName = oldBouquetChannel.Provider;

                        char newPolarisation = matchingTransp.Pol;
                        // Encrypted is false for every channel, because no Enigma2 field is read
                        // for it.
                        bool newEncrypted = false;
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;
                        // The text PID is set to 0, while TPID is copied from the Enigma2 channel.
                        int newTextPID = 0;
                        int newTPID = oldBouquetChannel.TPID;
                        // The video type is HD when the Enigma2 HD flag is set, and SD otherwise.
                        Channel_NeutrinoHD.VideoType_NHD newVideoType = Channel_NeutrinoHD.VideoType_NHD.SD;
                        if (oldBouquetChannel.HD)
                            newVideoType = Channel_NeutrinoHD.VideoType_NHD.HD;
                        // The service type is cast by numeric value, so both enums must assign the
                        // same numbers to the same services.
                        Channel_NeutrinoHD.ServiceType_NHD newServiceType = (Channel_NeutrinoHD.ServiceType_NHD)oldBouquetChannel.ServiceType;


                        Channel_NeutrinoHD newBouquetChannel = new Channel_NeutrinoHD(newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newEncrypted, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID, newTextPID, newTPID, newVideoType, newServiceType);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.TVChannels.Add(newBouquetChannel);
                        // Shared map for TV and radio, used by the favorite stages.
                        addedChannels.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the radio bouquets
            foreach (Channel_Enigma2 oldBouquetChannel in oldChannelList.RadioChannels)
            {
                // Same as the TV stage, with type Radio.
                if (oldBouquetChannel.ParentTransponder != null)
                {
                    Transponder_Enigma2 oldTransp = (oldBouquetChannel.ParentTransponder as Transponder_Enigma2);

                    Transponder_NeutrinoHD matchingTransp = null;
                    if (addedTransponders.ContainsKey(oldTransp))
                    {
                        matchingTransp = addedTransponders[oldTransp];

                        int newIndex = oldBouquetChannel.Index;
                        string newName = oldBouquetChannel.DisplayName;
                        ChannelType newBouquetType = ChannelType.Radio;

                        string newSatelliteName = matchingTransp.ParentSatellite.Name;
                        int newLongitude = matchingTransp.ParentSatellite.Longitude;

                        string newPROVName = oldBouquetChannel.Provider;

                        char newPolarisation = matchingTransp.Pol;
                        bool newEncrypted = false;
                        bool newLock = oldBouquetChannel.Lock;
                        bool newSkip = oldBouquetChannel.Skip;
                        int newFrequency = matchingTransp.Frequency;
                        int newSymbolRate = matchingTransp.SR;
                        int newSID = oldBouquetChannel.SID;
                        int newONID = matchingTransp.ONID;
                        int newTID = matchingTransp.TID;
                        int newVideoPID = oldBouquetChannel.VPID;
                        int newAudioPID = oldBouquetChannel.APID;
                        int newPCRPID = oldBouquetChannel.PPID;
                        int newTextPID = 0;
                        int newTPID = oldBouquetChannel.TPID;
                        // Radio channels use the same HD and service type rules as TV.
                        Channel_NeutrinoHD.VideoType_NHD newVideoType = Channel_NeutrinoHD.VideoType_NHD.SD;
                        if (oldBouquetChannel.HD)
                            newVideoType = Channel_NeutrinoHD.VideoType_NHD.HD;
                        Channel_NeutrinoHD.ServiceType_NHD newServiceType = (Channel_NeutrinoHD.ServiceType_NHD)oldBouquetChannel.ServiceType;


                        Channel_NeutrinoHD newBouquetChannel = new Channel_NeutrinoHD(newIndex, newName, newBouquetType, newSatelliteName, newLongitude, newPROVName, newPolarisation, newEncrypted, newLock, newSkip, newFrequency, newSymbolRate, newSID, newONID, newTID, newVideoPID, newAudioPID, newPCRPID, newTextPID, newTPID, newVideoType, newServiceType);
                        newBouquetChannel.ParentTransponder = matchingTransp;
                        tempList.RadioChannels.Add(newBouquetChannel);
                        addedChannels.Add(oldBouquetChannel, newBouquetChannel);
                    }
                }
            }

            //takeing over the TV bouquet
            foreach (Favorite oldTVBouquet in oldChannelList.TVFavorites)
            {
                // Every TV favorite is copied with its name, and members without a converted
                // channel are skipped.
                Favorite newTVBouquet = new Favorite(ChannelType.TV, oldTVBouquet.Name);
                tempList.TVFavorites.Add(newTVBouquet);

                foreach (Channel_Enigma2 tempChannel in oldTVBouquet.Channels)
                {
                    Channel_NeutrinoHD matchingChannel = null;
                    if (addedChannels.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannels[tempChannel];
                        newTVBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            //takeing over the Radio bouquet
            foreach (Favorite oldRadioBouquet in oldChannelList.RadioFavorites)
            {
                // Radio favorites are copied the same way.
                Favorite newRadioBouquet = new Favorite(ChannelType.Radio, oldRadioBouquet.Name);
                tempList.RadioFavorites.Add(newRadioBouquet);

                foreach (Channel_Enigma2 tempChannel in oldRadioBouquet.Channels)
                {
                    Channel_NeutrinoHD matchingChannel = null;
                    if (addedChannels.ContainsKey(tempChannel))
                    {
                        matchingChannel = addedChannels[tempChannel];
                        newRadioBouquet.Channels.Add(matchingChannel);
                    }
                }
            }

            // Channel indexes keep their Enigma2 values, and all satellites stay in the list.
            return tempList;
        }
    }
}
