/*
 * Reads and writes a receiver channel list kept as four binary files in one folder: favorite.dat,
 * sat.dat, carrier.dat and service.dat. ReadChannelList first checks each file's header checksum.
 * It then parses favorites, satellites, transponders and channels in that order, because each
 * later record is linked to objects built from the earlier ones. File headers and the records of
 * left-out satellites are kept in static fields during the read, and WriteChannelList rebuilds
 * each file from that saved header plus records regenerated from the model objects. Each record
 * starts with its size minus five and ends in a two-byte little-endian sum of its preceding bytes;
 * headers carry a similar sum over bytes 18 onward.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SatChannelListEditor
{
    /// <summary>
    /// All members are static, so one set of saved headers and left-out satellite records is shared
    /// by every caller, and a write uses whatever the most recent read left there.
    /// </summary>
    class ChannelListFileIO_UFS910_RAW
    {
        /// <summary>
        /// Bit values for favorite lists 1 to 8 as stored in byte 10 of a channel record; a channel
        /// in the lists with bits 1 and 4 has byte 10 = 1 | 4 = 5.
        /// </summary>
        const int m_iValueForFavoriteList1 = 1;
        const int m_iValueForFavoriteList2 = 2;
        const int m_iValueForFavoriteList3 = 4;
        const int m_iValueForFavoriteList4 = 8;
        const int m_iValueForFavoriteList5 = 16;
        const int m_iValueForFavoriteList6 = 32;
        const int m_iValueForFavoriteList7 = 64;
        const int m_iValueForFavoriteList8 = 128;

        #region " definitions "

        /// <summary>
        /// Header buffers of the four files, sized to each header including its two trailing
        /// checksum bytes; ReadChannelList fills them and the write methods copy them as the start
        /// of each new file.
        /// </summary>
        static private byte[] m_SatDatHeader = new byte[57];
        static private byte[] m_CarrierDatHeader = new byte[56];
        static private byte[] m_ServiceDatHeader = new byte[74];
        static private byte[] m_FavoriteDatHeader = new byte[45];
        // The records of the satellites with index 0, 200 or 201, which the list leaves out.
        static private List<byte[]> m_HiddenSatelliteBytes = new List<byte[]>();

        /// <summary>
        /// Maps a favorite list number n to its bit value 2^(n-1), so list 3 maps to 4 and list 8
        /// to 128.
        /// </summary>
        public static Dictionary<int, int> m_DicFavoriteLists = new Dictionary<int, int>();

        static ChannelListFileIO_UFS910_RAW()

        {
            
            m_DicFavoriteLists.Add(1, 1);     // 0x01
            m_DicFavoriteLists.Add(2, 2);     // 0x02
            m_DicFavoriteLists.Add(3, 4);    // 0x04
            m_DicFavoriteLists.Add(4, 8);    // 0x08
            m_DicFavoriteLists.Add(5, 16);    // 0x10
            m_DicFavoriteLists.Add(6, 32);    // 0x20
            m_DicFavoriteLists.Add(7, 64);   // 0x40
            m_DicFavoriteLists.Add(8, 128);   // 0x80
        }

        #endregion

        #region "checksum check methods"

        /// <summary>
        /// Sums header bytes from offset 18 up to the two checksum bytes of each file and compares
        /// the sum with the little-endian value stored there. All four files are checked before any
        /// message is shown, so the message names every failing file at once. A missing file makes
        /// File.ReadAllBytes throw rather than returning false.
        /// </summary>
        static public bool CheckIntegrity(string strFolder)

        {
            List<string> lstInvalidFileNames = new List<string>();
            int iChecksum = 0;
            int iExpectedChecksum = 0;

            string strFilePath = Path.Combine(strFolder, "favorite.dat");
            byte[] arrFileBytes = File.ReadAllBytes(strFilePath);

            iChecksum = 0;
            // Example: favorite.dat's 45-byte header sums bytes 18 to 42; if they add up to 300,
            // bytes 43 and 44 must hold 44 and 1, since 44 + 1 * 256 = 300.
            for (int iIndex = 18; iIndex < 43; iIndex++)
                iChecksum += arrFileBytes[iIndex];

            iExpectedChecksum = arrFileBytes[43] + (arrFileBytes[44] * 256);

            if (iChecksum != iExpectedChecksum)
                lstInvalidFileNames.Add("favorite.dat");


            strFilePath = Path.Combine(strFolder, "sat.dat");
            arrFileBytes = File.ReadAllBytes(strFilePath);

            iChecksum = 0;
            for (int iIndex = 18; iIndex < 55; iIndex++)
                iChecksum += arrFileBytes[iIndex];

            iExpectedChecksum = arrFileBytes[55] + (arrFileBytes[56] * 256);

            if (iChecksum != iExpectedChecksum)
                lstInvalidFileNames.Add("sat.dat");


            strFilePath = Path.Combine(strFolder, "carrier.dat");
            arrFileBytes = File.ReadAllBytes(strFilePath);

            iChecksum = 0;
            for (int iIndex = 18; iIndex < 54; iIndex++)
                iChecksum += arrFileBytes[iIndex];

            iExpectedChecksum = arrFileBytes[54] + (arrFileBytes[55] * 256);

            if (iChecksum != iExpectedChecksum)
                lstInvalidFileNames.Add("carrier.dat");


            strFilePath = Path.Combine(strFolder, "service.dat");
            arrFileBytes = File.ReadAllBytes(strFilePath);

            iChecksum = 0;
            for (int iIndex = 18; iIndex < 72; iIndex++)
                iChecksum += arrFileBytes[iIndex];

            iExpectedChecksum = arrFileBytes[72] + (arrFileBytes[73] * 256);

            if (iChecksum != iExpectedChecksum)
                lstInvalidFileNames.Add("service.dat");


            if (lstInvalidFileNames.Count == 0)
                return true;

            string strMessage = "Failed to open channel list!\n\nHeader checksums in the following files are incorrect:";
            foreach (string strFileName in lstInvalidFileNames)
                strMessage += "\n" + strFileName;

            // When a form is open, the first one owns the message box so it shows over the
            // application window; with no open form the box is shown unowned.
            Form parentForm;
            if (Application.OpenForms.Count > 0)
            {
                parentForm = Application.OpenForms[0];
                MessageBox.Show(parentForm, strMessage, "invalid checksums", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(strMessage, "invalid checksums", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        #endregion

        #region " read channel list methods "

        /// <summary>
        /// Returns null when any header checksum fails. The file order is required: favorites exist
        /// before channels are filed into them, satellites exist before transponders look up their
        /// parent, and transponders exist before channels look up theirs. Each file's header is
        /// copied into its static buffer for a later write.
        /// </summary>
        static public ChannelList ReadChannelList(string strFolder)

        {
            if (CheckIntegrity(strFolder) == false)
                return null;

            ChannelList channelList = new ChannelList();

            #region " read favorites "

            string strFilePath = Path.Combine(strFolder, "favorite.dat");
            byte[] arrFileBytes = File.ReadAllBytes(strFilePath);

            int iFavCount1 = arrFileBytes[39];
            int iFavCount2 = arrFileBytes[40];

            // read first 45 bytes (header)
            for (int iIndex = 0; iIndex < 45; iIndex++)
                m_FavoriteDatHeader[iIndex] = arrFileBytes[iIndex];

            int iCursor = 45;

            // Walks records until at most one byte is left, so a single trailing byte is ignored;
            // a record that claims more bytes than remain makes the copy loop throw
            // IndexOutOfRangeException.
            while (iCursor < arrFileBytes.Length - 1)

            {
                // Favorite records store their size minus five in two little-endian bytes; a
                // record starting with bytes 12 and 0 is 12 + 0 * 256 + 5 = 17 bytes long.
                int iBlockSize = arrFileBytes[iCursor] + (arrFileBytes[iCursor + 1] * 256) + 5;
                byte[] arrFavoriteBytes = new byte[iBlockSize];

                for (int iSub = 0; iSub < iBlockSize; iSub++)
                    arrFavoriteBytes[iSub] = arrFileBytes[iCursor + iSub];

                ReadFavorite(channelList, arrFavoriteBytes);

                iCursor = iCursor + iBlockSize;
            }

            #endregion

            #region " read satellites "

            strFilePath = Path.Combine(strFolder, "sat.dat");
            arrFileBytes = File.ReadAllBytes(strFilePath);

            int iSatCount1 = arrFileBytes[51];
            int iSatCount2 = arrFileBytes[52];

            // read first 57 bytes (header)
            for (int iIndex = 0; iIndex < 57; iIndex++)
                m_SatDatHeader[iIndex] = arrFileBytes[iIndex];

            // and now the sats
            iCursor = 57;
            // Cleared so that reading a second folder does not carry over left-out satellites from
            // the previous read.
            m_HiddenSatelliteBytes.Clear();

            while (iCursor < arrFileBytes.Length - 1)

            {
                // Satellite, transponder and channel records store their size minus five in a
                // single byte, so such a record is at most 255 + 5 = 260 bytes.
                int iSatBlockSize = arrFileBytes[iCursor] + 5;
                byte[] arrSatelliteBytes = new byte[iSatBlockSize];

                for (int iSub = 0; iSub < iSatBlockSize; iSub++)
                    arrSatelliteBytes[iSub] = arrFileBytes[iCursor + iSub];

                Satellite_UFS910 sat = ReadSatellite(arrSatelliteBytes);
                // A copy of the raw record is kept on the object; GetSatelliteBytes reuses its
                // first 32 bytes, so bytes this code does not model survive a write.
                sat.SatelliteBytes = new byte[arrSatelliteBytes.Length];
                for (int iSubIndex = 0; iSubIndex < arrSatelliteBytes.Length; iSubIndex++)
                    sat.SatelliteBytes[iSubIndex] = arrSatelliteBytes[iSubIndex];

                // Satellites with index 0, 200 or 201 are left out of the list. Their records are
                // kept aside, and WriteSatellites writes them back before the listed satellites.
                if (sat.Index != 0 && sat.Index != 200 && sat.Index != 201)
                    channelList.Satellites.Add(sat);
                else
                    m_HiddenSatelliteBytes.Add(arrSatelliteBytes);

                iCursor = iCursor + iSatBlockSize;
            }

            #endregion

            #region " read transponders "

            strFilePath = Path.Combine(strFolder, "carrier.dat");
            arrFileBytes = File.ReadAllBytes(strFilePath);

            int iTransponderCount1 = arrFileBytes[50];
            int iTransponderCount2 = arrFileBytes[51];

            // read first 56 bytes (header)
            for (int iIndex = 0; iIndex < 56; iIndex++)
                m_CarrierDatHeader[iIndex] = arrFileBytes[iIndex];

            // and now the transponders
            iCursor = 56;

            while (iCursor < arrFileBytes.Length - 1)

            {
                int iTransponderBlockSize = arrFileBytes[iCursor] + 5;
                byte[] arrTransponderBytes = new byte[iTransponderBlockSize];

                for (int iSub = 0; iSub < iTransponderBlockSize; iSub++)
                    arrTransponderBytes[iSub] = arrFileBytes[iCursor + iSub];


                // ReadTransponder links the transponder to a satellite already in channelList,
                // which is why sat.dat is read first.
                Transponder_UFS910 transponder = ReadTransponder(channelList, arrTransponderBytes);
                // The raw record is kept so GetTransponderBytes can start from it; bytes 5 and 6,
                // and byte 17 for DVB-S, are written back as read.
                transponder.TransponderBytes = new byte[arrTransponderBytes.Length];
                for (int iSubIndex = 0; iSubIndex < arrTransponderBytes.Length; iSubIndex++)
                    transponder.TransponderBytes[iSubIndex] = arrTransponderBytes[iSubIndex];

                channelList.Transponders.Add(transponder);

                iCursor = iCursor + iTransponderBlockSize;
            }

            #endregion

            #region " read channels "

            strFilePath = Path.Combine(strFolder, "service.dat");
            arrFileBytes = File.ReadAllBytes(strFilePath);

            int iTotalChannelCount1 = arrFileBytes[68];
            int iTotalChannelCount2 = arrFileBytes[69];

            // read first 74 bytes (header)
            for (int iIndex = 0; iIndex < 74; iIndex++)
                m_ServiceDatHeader[iIndex] = arrFileBytes[iIndex];

            // and now the channels
            iCursor = 74;

            while (iCursor < arrFileBytes.Length - 1)

            {
                int iChannelBlockSize = arrFileBytes[iCursor] + 5;
                byte[] arrChannelBytes = new byte[iChannelBlockSize];

                for (int iSub = 0; iSub < iChannelBlockSize; iSub++)
                    arrChannelBytes[iSub] = arrFileBytes[iCursor + iSub];

                // ReadChannel returns null for a record whose type byte is neither 1 nor 2; such a
                // record joins no list, so WriteChannels does not write it back.
                Channel_UFS910 chan = ReadChannel(channelList, arrChannelBytes);

                if (chan != null)
                {
                    // GetChannelBytes starts from the first 44 bytes of this copy, keeping the
                    // bytes it does not set itself.
                    chan.ChannelBytes = new byte[arrChannelBytes.Length];
                    for (int iSubIndex = 0; iSubIndex < arrChannelBytes.Length; iSubIndex++)
                        chan.ChannelBytes[iSubIndex] = arrChannelBytes[iSubIndex];

                    if (chan != null && chan.Type == ChannelType.TV)
                        channelList.TVChannels.Add(chan);

                    if (chan != null && chan.Type == ChannelType.Radio)
                        channelList.RadioChannels.Add(chan);
                }

                iCursor = iCursor + iChannelBlockSize;
            }

            // sorting the lists
            foreach (Favorite fav in channelList.TVFavorites)
                fav.Channels.Sort(new FavoriteChannelComparer());

            foreach (Favorite fav in channelList.RadioFavorites)
                fav.Channels.Sort(new FavoriteChannelComparer());

            #endregion

            return channelList;
        }

        /// <summary>
        /// Parses one favorite.dat record. Byte 3 is the list number and byte 4 the type: 1 for TV,
        /// 2 for radio, and any other type adds nothing. Bytes 5 and 6 give a sub-header size, byte
        /// 7 the name length, and the name starts at byte 9. The favorite is created with the text
        /// found right after the sub-header.
        /// </summary>
        static private void ReadFavorite(ChannelList channelList, byte[] favoriteBytes)
        {
            #region "variables"

            int iListNumber = favoriteBytes[3];
            int iType = favoriteBytes[4];
            int iFavoriteNameLength = favoriteBytes[7];
            string strName = string.Empty;

            #endregion

            // Returns without adding a favorite when the name would reach the end of the record;
            // for a 17-byte record the name length must be at most 7.
            if (9 + iFavoriteNameLength >= favoriteBytes.Length)
                return;

            strName = UTF8Encoding.UTF8.GetString(favoriteBytes, 9, iFavoriteNameLength);
            string strXMLIdentifier = string.Empty;

            int iSubHeaderSize = favoriteBytes[5] + (256 * favoriteBytes[6]);
            // Trace for a record written by GetFavoriteBytes: the sub-header size is 4, so the
            // identifier length comes from byte 5 + 4 - 2 = 7, the name length, and the identifier
            // starts at byte 5 + 4 = 9, so it equals the name.
            int iXMLIdentifierLength = favoriteBytes[5 + iSubHeaderSize - 2];

            // Leaves strXMLIdentifier empty when the identifier would reach the last byte of the
            // record.
            if (5 + iSubHeaderSize + iXMLIdentifierLength < favoriteBytes.Length)
                strXMLIdentifier = UTF8Encoding.UTF8.GetString(favoriteBytes, 5 + iSubHeaderSize, iXMLIdentifierLength);

            if (iType == 1)

            {
                Favorite_UFS910 fav_TV = new Favorite_UFS910(ChannelType.TV, strXMLIdentifier, iListNumber);
                // List number 0 marks a favorite that is loaded and written back like the others
                // but flagged invisible.
                if (iListNumber == 0)
                    fav_TV.Invisible = true;

                channelList.TVFavorites.Add(fav_TV);
            }
            else if (iType == 2)
            {
                Favorite_UFS910 fav_Radio = new Favorite_UFS910(ChannelType.Radio, strXMLIdentifier, iListNumber);
                if (iListNumber == 0)
                    fav_Radio.Invisible = true;

                channelList.RadioFavorites.Add(fav_Radio);
            }
        }

        /// <summary>
        /// Tests each of the eight bits of the channel's favorite byte in turn and files the
        /// channel under the matching list; byte 10 = 0x05 adds it to the favorites whose ListIndex
        /// is 1 and 4.
        /// </summary>
        static void InsertChannelInFavorites(ChannelList channelList, Channel_UFS910 chan, int iFavoriteEntries)

        {
            if ((iFavoriteEntries & m_iValueForFavoriteList1) == m_iValueForFavoriteList1)
                SetFavoriteEntry(channelList, chan, m_iValueForFavoriteList1);
            if ((iFavoriteEntries & m_iValueForFavoriteList2) == m_iValueForFavoriteList2)
                SetFavoriteEntry(channelList, chan, m_iValueForFavoriteList2);
            if ((iFavoriteEntries & m_iValueForFavoriteList3) == m_iValueForFavoriteList3)
                SetFavoriteEntry(channelList, chan, m_iValueForFavoriteList3);
            if ((iFavoriteEntries & m_iValueForFavoriteList4) == m_iValueForFavoriteList4)
                SetFavoriteEntry(channelList, chan, m_iValueForFavoriteList4);
            if ((iFavoriteEntries & m_iValueForFavoriteList5) == m_iValueForFavoriteList5)
                SetFavoriteEntry(channelList, chan, m_iValueForFavoriteList5);
            if ((iFavoriteEntries & m_iValueForFavoriteList6) == m_iValueForFavoriteList6)
                SetFavoriteEntry(channelList, chan, m_iValueForFavoriteList6);
            if ((iFavoriteEntries & m_iValueForFavoriteList7) == m_iValueForFavoriteList7)
                SetFavoriteEntry(channelList, chan, m_iValueForFavoriteList7);
            if ((iFavoriteEntries & m_iValueForFavoriteList8) == m_iValueForFavoriteList8)
                SetFavoriteEntry(channelList, chan, m_iValueForFavoriteList8);
        }

        /// <summary>
        /// Adds the channel to the first favorite of its own type whose ListIndex equals the bit
        /// value, then stops. When no favorite has that ListIndex the bit has no effect, and
        /// because GetChannelBytes rebuilds byte 10 from favorite membership, it is not set again
        /// on write.
        /// </summary>
        static void SetFavoriteEntry(ChannelList channelList, Channel_UFS910 chan, int iValueForList)

        {
            if (chan.Type == ChannelType.TV)
                foreach (Favorite_UFS910 fav in channelList.TVFavorites)
                    if (fav.ListIndex == iValueForList)
                    {
                        fav.Channels.Add(chan);
                        break;
                    }

            if (chan.Type == ChannelType.Radio)
                foreach (Favorite_UFS910 fav in channelList.RadioFavorites)
                    if (fav.ListIndex == iValueForList)
                    {
                        fav.Channels.Add(chan);
                        break;
                    }
        }

        /// <summary>
        /// Decodes one service.dat record using fixed offsets, then links the channel to a
        /// transponder, files it in favorites and returns it. An unknown type byte returns null
        /// before any linking.
        /// </summary>
        static private Channel_UFS910 ReadChannel(ChannelList channelList, byte[] channelBytes)

        {
            #region " variables "

            int iIndex = 0;
            string strName = string.Empty;
            ChannelType type = ChannelType.TV;
            string strSatName = string.Empty;
            int iTransponderIndex = 0;
            string strProviderName = string.Empty;
            char chPol = '-';
            string strVersion = "____";

            bool bEncrypted = false;
            bool bLock = false;
            bool bSkip = false;
            int iFrequency = 0;
            int iLogicalChannelNumDisp = 0;
            int iSID = 0;
            int iONID = 0;
            int iTID = 0;
            int iVPID = 0;
            int iAPID = 0;
            int iPPID = 0;
            bool bHD = false;

            int iNameLength = 0;
            int iFavoriteEntries = 0;

            #endregion

            // Two-byte values are little-endian: bytes 0x2C and 0x01 give 0x2C + 0x01 * 256 = 300.
            iIndex = channelBytes[5] + (channelBytes[6] * 256);
            iNameLength = channelBytes[43];

            // The name is taken as every byte between offset 44 and the two checksum bytes, so a
            // 50-byte record yields a 4-byte name; in records built by GetChannelBytes this span
            // is exactly the name.
            int iDescriptorSize = channelBytes.Length - 44 - 2;
            if (44 + iNameLength < channelBytes.Length && iDescriptorSize > 0)
                strName = UTF8Encoding.UTF8.GetString(channelBytes, 44, iDescriptorSize);

            if (channelBytes[9] == 1)
                type = ChannelType.TV;
            else if (channelBytes[9] == 2)
                type = ChannelType.Radio;
            else
                return null;


            // Byte 3 holds one flag per bit: 1 encrypted, 2 skip, 4 lock and 8 HD; a value of 0x0D
            // means encrypted, locked and HD.
            if ((channelBytes[3] & 4) == 4)
                bLock = true;
            else
                bLock = false;

            if ((channelBytes[3] & 2) == 2)
                bSkip = true;
            else
                bSkip = false;

            if ((channelBytes[3] & 1) == 1)
                bEncrypted = true;
            else
                bEncrypted = false;

            if ((channelBytes[3] & 8) == 8)
                bHD = true;
            else
                bHD = false;


            iSID = channelBytes[11] + (channelBytes[12] * 256);
            iONID = channelBytes[15] + (channelBytes[16] * 256);
            int iTpSIndex = channelBytes[21];
            int iNetworkID = channelBytes[22];

            iTID = channelBytes[13] + (channelBytes[14] * 256);
            iVPID = channelBytes[23] + (channelBytes[24] * 256);
            iAPID = channelBytes[17] + (channelBytes[18] * 256);
            iPPID = channelBytes[25] + (channelBytes[26] * 256);

            int iUnknownValue1 = channelBytes[29];
            int iUnknownValue2 = channelBytes[30];
            int iSatIndex = channelBytes[32];

            // Byte 10 is the favorite bit mask decoded by InsertChannelInFavorites below; bytes 33
            // and 34 hold the frequency used to match a transponder.
            iFavoriteEntries = channelBytes[10];
            iFrequency = channelBytes[33] + (channelBytes[34] * 256);

            int iChecksum2 = 0;
            for (int iSub = 0; iSub < channelBytes.Length - 2; iSub++)
                iChecksum2 += channelBytes[iSub];

            int iCanBeZero = channelBytes[channelBytes.Length - 2] + (channelBytes[channelBytes.Length - 1] * 256);

            // Satellite name, transponder index, provider, polarization and version start at fixed
            // defaults here; satellite name, polarization and SR are filled in below from whatever
            // transponder or satellite is found.
            Channel_UFS910 chan = new Channel_UFS910(
                iSatIndex,
                iIndex, strName, type, strSatName, iTransponderIndex, strProviderName, chPol, strVersion,
                bEncrypted, bLock, bSkip, iFrequency, iLogicalChannelNumDisp,
                iSID, iONID, iTID, iVPID, iAPID, iPPID, bHD);

            // A channel belongs to a transponder only when frequency, TID, ONID and satellite
            // index all match. A transponder with no parent satellite matches no channel.
            foreach (Transponder trans in channelList.Transponders)
                if (chan.Frequency == trans.Frequency &&
                    chan.TID == trans.TID &&
                    chan.ONID == trans.ONID &&
                    trans.ParentSatellite != null &&
                    iSatIndex == trans.ParentSatellite.Index)
                {
                    chan.ParentTransponder = trans;
                    break;
                }

            // Without a matching transponder, only the satellite name is resolved, through the
            // satellite index in byte 32, and the channel is still returned and kept.
            if (chan.ParentTransponder != null)
            {
                if (chan.ParentTransponder.ParentSatellite != null)
                    chan.Satellite = chan.ParentTransponder.ParentSatellite.Name;
                chan.Polarization = chan.ParentTransponder.Pol;
                chan.SR = chan.ParentTransponder.SR;
            }
            else

            {
                foreach (Satellite sat in channelList.Satellites)
                    if (sat.Index == iSatIndex)
                    {
                        chan.Satellite = sat.Name;
                        break;
                    }

                Console.WriteLine(chan.Satellite + "   Type:" + type.ToString() + "   Index:" + iIndex.ToString() + "   " + strName + "   has no transponder!");
            }

            // Needs the favorites from favorite.dat to be loaded already, which ReadChannelList
            // ensures by reading that file first.
            InsertChannelInFavorites(channelList, chan, iFavoriteEntries);

            return chan;
        }


        /// <summary>
        /// Decodes one carrier.dat record: byte 3 is the satellite index, byte 4 the polarization,
        /// bytes 7-8 the frequency, 9-10 the symbol rate, 13-14 the TID, 15-16 the ONID, 17 the FEC
        /// and 18 the DVB type.
        /// </summary>
        static private Transponder_UFS910 ReadTransponder(ChannelList channelList, byte[] transponderBytes)

        {
            #region " variables "

            int iSatelliteIndex = 0;
            int iFrequency = 0;
            int iSR = 0;
            int iTID = 0;
            int iONID = 0;
            char chPol = ' ';

            #endregion

            iSatelliteIndex = transponderBytes[3];
            iFrequency = transponderBytes[7] + (transponderBytes[8] * 256);
            iSR = transponderBytes[9] + (transponderBytes[10] * 256);
            iTID = transponderBytes[13] + (transponderBytes[14] * 256);

            // Polarization 1 is H and 2 is V; any other byte leaves a blank.
            if (transponderBytes[4] == 1)
                chPol = 'H';
            else if (transponderBytes[4] == 2)
                chPol = 'V';

            iONID = transponderBytes[15] + (transponderBytes[16] * 256);

            FEC_UFS910 fec;

            Transponder_UFS910.DVB_Type type;
            // Only FEC bytes 0x47 to 0x54 are cast to the enum; any other byte becomes
            // FEC_UNDEFINED, so the cast only sees values in that range.
            switch (transponderBytes[17])
            {
                case 0x47:
                case 0x48:
                case 0x49:
                case 0x4a:
                case 0x4b:
                case 0x4c:
                case 0x4d:
                case 0x4e:
                case 0x4f:
                case 0x50:
                case 0x51:
                case 0x52:
                case 0x53:
                case 0x54:
                    fec = new FEC_UFS910((FEC_UFS910.FECEnum)transponderBytes[17]);
                    break;
                default:
                    fec = new FEC_UFS910(FEC_UFS910.FECEnum.FEC_UNDEFINED);
                    break;
            }

            // 0x40 (64) is DVB-S and 65 is DVB-S2; any other byte is also treated as DVB-S.
            if (transponderBytes[18] == 0x40)
                type = Transponder_UFS910.DVB_Type.DVB_S;
            else if (transponderBytes[18] == 65)
                type = Transponder_UFS910.DVB_Type.DVB_S2;
            else
                type = Transponder_UFS910.DVB_Type.DVB_S;

            int iChecksum2 = 0;
            for (int iSub = 0; iSub < transponderBytes.Length - 2; iSub++)
                iChecksum2 += transponderBytes[iSub];

            int iCanBeZero = transponderBytes[transponderBytes.Length - 2] + (transponderBytes[transponderBytes.Length - 1] * 256);

            Transponder_UFS910 trans = new Transponder_UFS910(iSatelliteIndex, iFrequency, iSR, iTID, iONID, chPol, fec, type);

            // Links to the first satellite with the same index. Left-out satellites are not in
            // channelList.Satellites, so their transponders get no parent and, by the matching
            // rule in ReadChannel, no channel links to them.
            foreach (Satellite sat in channelList.Satellites)
                if (sat.Index == trans.SatelliteIndex)
                {
                    trans.ParentSatellite = sat;
                    break;
                }

            return trans;
        }

        /// <summary>
        /// Reads the satellite index from byte 4, the name length from byte 31 with the name from
        /// byte 32, and three little-endian frequencies from bytes 7 to 12. The last two
        /// constructor values are passed as 0.
        /// </summary>
        static private Satellite_UFS910 ReadSatellite(byte[] satelliteBytes)

        {
            #region " variables "

            int iIndex = 0;
            string strName = string.Empty;

            #endregion

            iIndex = satelliteBytes[4];

            int iNameLegth = satelliteBytes[31];

            // In a record of the 32 + name + 2 layout this check always holds, since 32 + n is
            // less than 34 + n.
            if (32 + iNameLegth < satelliteBytes.Length)
                strName = UTF8Encoding.UTF8.GetString(satelliteBytes, 32, iNameLegth);



            int iLO1Frequency = satelliteBytes[7] + (satelliteBytes[8] * 256);
            int iLO2Frequency = satelliteBytes[9] + (satelliteBytes[10] * 256);
            int iBandSwitchFrequency = satelliteBytes[11] + (satelliteBytes[12] * 256);

            int iChecksum2 = 0;
            for (int iSub = 0; iSub < satelliteBytes.Length - 2; iSub++)
                iChecksum2 += satelliteBytes[iSub];

            int iCanBeZero = satelliteBytes[satelliteBytes.Length - 2] + (satelliteBytes[satelliteBytes.Length - 1] * 256);

            Satellite_UFS910 sat = new Satellite_UFS910(iIndex, strName, iLO1Frequency, iLO2Frequency, iBandSwitchFrequency, 0, 0);

            return sat;
        }


        #endregion



        #region "write files"

        /// <summary>
        /// Does nothing for a null list. Writes sat.dat, carrier.dat, service.dat and favorite.dat
        /// in that order, each from the header saved by the last ReadChannelList, and calls
        /// SortChannelsByIndex just before service.dat so channel records follow the order it
        /// leaves.
        /// </summary>
        static public void WriteChannelList(ChannelList channelList, string strFolder)
        {
            if (channelList == null)
                return;

            WriteSatellites(channelList, strFolder);
            WriteTransponders(channelList, strFolder);
            channelList.SortChannelsByIndex();
            WriteChannels(channelList, strFolder);
            WriteFavorites(channelList, strFolder);
        }

        #region "Satellites"

        /// <summary>
        /// Builds sat.dat from the saved header, the kept records of left-out satellites first,
        /// then a regenerated record for each listed satellite that is a Satellite_UFS910; other
        /// satellite types are skipped.
        /// </summary>
        static private void WriteSatellites(ChannelList channelList, string strFolder)
        {
            List<byte[]> lstSatelliteBytes = new List<byte[]>(m_HiddenSatelliteBytes);

            foreach (Satellite satellite in channelList.Satellites)

            {
                Satellite_UFS910 sat_UFS910 = satellite as Satellite_UFS910;

                if (sat_UFS910 != null)
                {
                    byte[] arrSatBytes = GetSatelliteBytes(sat_UFS910);
                    lstSatelliteBytes.Add(arrSatBytes);
                }
            }

            int iTotalLength = m_SatDatHeader.Length;

            foreach (byte[] arrSatBytes in lstSatelliteBytes)
                iTotalLength = iTotalLength + arrSatBytes.Length;

            byte[] arrNewFileBytes = new byte[iTotalLength];

            for (int iIndex = 0; iIndex < m_SatDatHeader.Length; iIndex++)
                arrNewFileBytes[iIndex] = m_SatDatHeader[iIndex];

            // The count includes left-out satellites. It goes into header bytes 51 and 52, inside
            // the checksummed range 18 to 54, so it must be set before the header checksum is
            // computed; 300 satellites give bytes 44 and 1.
            arrNewFileBytes[51] = (byte)(lstSatelliteBytes.Count % 256);
            arrNewFileBytes[52] = (byte)(lstSatelliteBytes.Count / 256);

            int iChecksum = 0;
            for (int iIndex = 18; iIndex < 55; iIndex++)
                iChecksum += arrNewFileBytes[iIndex];

            // Stored low byte first, the way CheckIntegrity reads it back.
            arrNewFileBytes[55] = (byte)(iChecksum % 256);
            arrNewFileBytes[56] = (byte)(iChecksum / 256);


            // Records follow the 57-byte header back to back in list order, with no padding.
            int iCursor = m_SatDatHeader.Length;
            // now copy all the other infos to the new file
            foreach (byte[] arrSatBytes in lstSatelliteBytes)
            {
                for (int iIndex2 = 0; iIndex2 < arrSatBytes.Length; iIndex2++)
                    arrNewFileBytes[iCursor + iIndex2] = arrSatBytes[iIndex2];

                iCursor = iCursor + arrSatBytes.Length;
            }


            string strPath = Path.Combine(strFolder, "sat.dat");
            File.WriteAllBytes(strPath, arrNewFileBytes);

        }

        /// <summary>
        /// Regenerates a satellite record from the object. The first 32 bytes come from the raw
        /// record read earlier, or zeros for a satellite without one. The size, frequencies, name
        /// length and index are then overwritten, the UTF-8 name is appended, and a fresh checksum
        /// closes the record. The result is a new array, and sat.SatelliteBytes is left as it was.
        /// </summary>
        static private byte[] GetSatelliteBytes(Satellite_UFS910 sat)
        {
            byte[] arrSatelliteBytes = null;
            if (sat.SatelliteBytes != null)
                arrSatelliteBytes = (byte[])sat.SatelliteBytes.Clone();

            byte[] arrSatName = UTF8Encoding.UTF8.GetBytes(sat.Name);

            byte[] arrSatBytes = new byte[32 + arrSatName.Length + 2];

            if (arrSatelliteBytes != null)
                for (int iIndex = 0; iIndex < 32; iIndex++)
                    arrSatBytes[iIndex] = arrSatelliteBytes[iIndex];

            for (int iIndex = 0; iIndex < arrSatName.Length; iIndex++)
                arrSatBytes[32 + iIndex] = arrSatName[iIndex];


            // Example: a 5-byte name makes a 32 + 5 + 2 = 39-byte record, so byte 0 becomes 34,
            // which the reader turns back into 34 + 5 = 39.
            arrSatBytes[0] = (byte)(arrSatBytes.Length - 5);

            // lo1
            int iValue = sat.LO1Frequency;
            // 9750 is written as 9750 % 256 = 22 and 9750 / 256 = 38. Convert.ToByte throws
            // OverflowException for a value above 255, so a frequency of 65536 or more stops the
            // write before sat.dat is written.
            arrSatBytes[7] = Convert.ToByte(iValue % 256);
            arrSatBytes[8] = Convert.ToByte(iValue / 256);

            // lo2
            iValue = sat.LO2Frequency;
            arrSatBytes[9] = Convert.ToByte(iValue % 256);
            arrSatBytes[10] = Convert.ToByte(iValue / 256);

            // bandswitch
            iValue = sat.BandSwitchFrequency;
            arrSatBytes[11] = Convert.ToByte(iValue % 256);
            arrSatBytes[12] = Convert.ToByte(iValue / 256);

            // name length
            arrSatBytes[31] = (byte)arrSatName.Length;

            // index, read back from byte 4; a satellite with no raw bytes would otherwise get 0
            arrSatBytes[4] = (byte)sat.Index;

            // The checksum is the sum of every byte except the last two, so it must be computed
            // after all other bytes are final.
            int iChecksum = 0;
            for (int iIndex = 0; iIndex < arrSatBytes.Length - 2; iIndex++)
                iChecksum += arrSatBytes[iIndex];

            arrSatBytes[arrSatBytes.Length - 2] = (byte)(iChecksum % 256);
            arrSatBytes[arrSatBytes.Length - 1] = (byte)(iChecksum / 256);

            return arrSatBytes;
        }

        #endregion

        #region "Transponders"

        /// <summary>
        /// Builds carrier.dat the same way as sat.dat. The saved header takes the transponder count
        /// in bytes 50 and 51 and a checksum over bytes 18 to 53 in bytes 54 and 55. One record per
        /// transponder follows, in list order.
        /// </summary>
        static private void WriteTransponders(ChannelList channelList, string strFolder)
        {
            List<byte[]> lstTransponderBytes = new List<byte[]>();

            foreach (Transponder trans in channelList.Transponders)

            {
                byte[] arrTransponderBytes = GetTransponderBytes(trans);
                lstTransponderBytes.Add(arrTransponderBytes);
            }

            int iTotalLength = m_CarrierDatHeader.Length;

            foreach (byte[] arrTransponderBytes in lstTransponderBytes)
                iTotalLength = iTotalLength + arrTransponderBytes.Length;

            byte[] arrNewFileBytes = new byte[iTotalLength];

            for (int iIndex = 0; iIndex < m_CarrierDatHeader.Length; iIndex++)
                arrNewFileBytes[iIndex] = m_CarrierDatHeader[iIndex];


            arrNewFileBytes[50] = (byte)(lstTransponderBytes.Count % 256);
            arrNewFileBytes[51] = (byte)(lstTransponderBytes.Count / 256);

            int iChecksum = 0;
            for (int iIndex = 18; iIndex < 54; iIndex++)
                iChecksum += arrNewFileBytes[iIndex];

            arrNewFileBytes[54] = (byte)(iChecksum % 256);
            arrNewFileBytes[55] = (byte)(iChecksum / 256);

            int iCursor = m_CarrierDatHeader.Length;
            // now copy all the other infos to the new file
            foreach (byte[] arrTransponderBytes in lstTransponderBytes)
            {
                for (int iIndex2 = 0; iIndex2 < arrTransponderBytes.Length; iIndex2++)
                    arrNewFileBytes[iCursor + iIndex2] = arrTransponderBytes[iIndex2];

                iCursor = iCursor + arrTransponderBytes.Length;
            }

            string strPath = Path.Combine(strFolder, "carrier.dat");
            File.WriteAllBytes(strPath, arrNewFileBytes);
        }

        /// <summary>
        /// Unlike the satellite and channel builders, this one writes into the transponder's own
        /// TransponderBytes array and returns that array, so the object's raw record changes on
        /// every write.
        /// </summary>
        static private byte[] GetTransponderBytes(Transponder trans)
        {
            // The cast throws InvalidCastException for a transponder that is not a
            // Transponder_UFS910.
            Transponder_UFS910 trans_UFS910 = (Transponder_UFS910)trans;

            #region "modify the bytes"

            // A transponder without raw bytes gets a new 29-byte record of zeros.
            if (trans_UFS910.TransponderBytes == null)
                {
                trans_UFS910.TransponderBytes = new byte[29];
                for (int iIndex = 0; iIndex < trans_UFS910.TransponderBytes.Length; iIndex++)
                    trans_UFS910.TransponderBytes[iIndex] = 0;
            }

            byte[] arrShowBytes = trans_UFS910.TransponderBytes;

            // Byte 0 = 24 declares a 24 + 5 = 29-byte record, with the checksum in bytes 27 and
            // 28.
            arrShowBytes[0] = 24;
            arrShowBytes[1] = 0;
            arrShowBytes[2] = 0;
            arrShowBytes[3] = Convert.ToByte(trans_UFS910.SatelliteIndex);

            // Any polarization other than 'H' is written as 2 (V), including the blank the reader
            // gives to unknown values.
            if (trans_UFS910.Pol == 'H')
                arrShowBytes[4] = 1;
            else
                arrShowBytes[4] = 2;

            int iFrequency = trans_UFS910.Frequency;
            arrShowBytes[7] = Convert.ToByte(iFrequency % 256);
            arrShowBytes[8] = Convert.ToByte(iFrequency / 256);

            int iSR = trans_UFS910.SR;
            arrShowBytes[9] = Convert.ToByte(iSR % 256);
            arrShowBytes[10] = Convert.ToByte(iSR / 256);

            arrShowBytes[11] = 0;
            arrShowBytes[12] = 0;

            int iTID = trans_UFS910.TID;
            arrShowBytes[13] = Convert.ToByte(iTID % 256);
            arrShowBytes[14] = Convert.ToByte(iTID / 256);

            int iONID = trans_UFS910.ONID;
            arrShowBytes[15] = Convert.ToByte(iONID % 256);
            arrShowBytes[16] = Convert.ToByte(iONID / 256);

            // The FEC byte is rewritten only for DVB-S2; for DVB-S, byte 17 keeps the value read
            // from the file, or 0 for a new transponder.
            if (trans_UFS910.DVBType == Transponder_UFS910.DVB_Type.DVB_S2)
                arrShowBytes[17] = Convert.ToByte(trans_UFS910.FEC.FEC_Enum);

            // Writes the enum's numeric value; the reader maps 0x40 to DVB-S and 65 to DVB-S2, and
            // anything else to DVB-S.
            arrShowBytes[18] = Convert.ToByte(trans_UFS910.DVBType);

            // Bytes 19 to 26 are cleared on every write, whatever the file held there.
            arrShowBytes[19] = 0;
            arrShowBytes[20] = 0;
            arrShowBytes[21] = 0;
            arrShowBytes[22] = 0;
            arrShowBytes[23] = 0;
            arrShowBytes[24] = 0;
            arrShowBytes[25] = 0;
            arrShowBytes[26] = 0;

            // For a 29-byte record this sums bytes 0 to 26, the span in front of the checksum
            // bytes 27 and 28.
            int iChecksum = 0;
            for (int iIndex = 0; iIndex < arrShowBytes.Length - 2; iIndex++)
                iChecksum += arrShowBytes[iIndex];

            arrShowBytes[27] = Convert.ToByte(iChecksum % 256);
            arrShowBytes[28] = Convert.ToByte(iChecksum / 256);

            return arrShowBytes;

            #endregion

        }

        #endregion

        #region "Channels"

        /// <summary>
        /// Writes every TV channel and then every radio channel. The count in header bytes 68 and
        /// 69 is the size of both lists together, and it is set before the header checksum over
        /// bytes 18 to 71 is taken.
        /// </summary>
        static private void WriteChannels(ChannelList channelList, string strFolder)
        {
            List<byte[]> lstChannelBytes = new List<byte[]>();

            foreach (Channel_UFS910 chan in channelList.TVChannels)

            {
                byte[] arrChannelBytes = GetChannelBytes(channelList, chan);
                lstChannelBytes.Add(arrChannelBytes);
            }

            foreach (Channel_UFS910 chan in channelList.RadioChannels)

            {
                byte[] arrChannelBytes = GetChannelBytes(channelList, chan);
                lstChannelBytes.Add(arrChannelBytes);
            }

            int iTotalLength = m_ServiceDatHeader.Length;

            foreach (byte[] arrChannelBytes in lstChannelBytes)
                iTotalLength = iTotalLength + arrChannelBytes.Length;

            byte[] arrNewFileBytes = new byte[iTotalLength];

            for (int iIndex = 0; iIndex < m_ServiceDatHeader.Length; iIndex++)
                arrNewFileBytes[iIndex] = m_ServiceDatHeader[iIndex];


            int iValue = channelList.TVChannels.Count + channelList.RadioChannels.Count;
            arrNewFileBytes[68] = (byte)(iValue % 256);
            arrNewFileBytes[69] = (byte)(iValue / 256);

            int iChecksum = 0;
            for (int iIndex = 18; iIndex < 72; iIndex++)
                iChecksum += arrNewFileBytes[iIndex];

            arrNewFileBytes[72] = (byte)(iChecksum % 256);
            arrNewFileBytes[73] = (byte)(iChecksum / 256);

            int iCursor = m_ServiceDatHeader.Length;
            // now copy all the other infos to the new file
            foreach (byte[] arrChannelBytes in lstChannelBytes)
            {
                for (int iIndex2 = 0; iIndex2 < arrChannelBytes.Length; iIndex2++)
                    arrNewFileBytes[iCursor + iIndex2] = arrChannelBytes[iIndex2];

                iCursor = iCursor + arrChannelBytes.Length;
            }

            string strPath = Path.Combine(strFolder, "service.dat");
            File.WriteAllBytes(strPath, arrNewFileBytes);

        }


        /// <summary>
        /// Rebuilds a channel record. The first 44 bytes come from the stored raw record, or zeros
        /// for a channel without one, and the UTF-8 name follows at byte 44. The modelled fields
        /// are written over the copied bytes, and the result is also stored as the channel's new
        /// raw record.
        /// </summary>
        static private byte[] GetChannelBytes(ChannelList channelList, Channel_UFS910 channel)
        {

            #region "modify the bytes"

            byte[] channelBytes = null;
            if (channel.ChannelBytes != null)
                channelBytes = (byte[])channel.ChannelBytes.Clone();

            byte[] arrChannelName = UTF8Encoding.UTF8.GetBytes(channel.Name);

            // The layout is 44 fixed bytes, the name, then 2 checksum bytes; a 6-byte name gives
            // 52 bytes, and byte 0 becomes 47.
            byte[] arrShowBytes = new byte[44 + arrChannelName.Length + 2];

            if (channelBytes != null)
                for (int iIndex = 0; iIndex < 44; iIndex++)
                    arrShowBytes[iIndex] = channelBytes[iIndex];

            for (int iIndex = 0; iIndex < arrChannelName.Length; iIndex++)
                arrShowBytes[44 + iIndex] = arrChannelName[iIndex];




            arrShowBytes[0] = (byte)(arrShowBytes.Length - 5);

            // flags

            if (channel.Encrypted == true)
                arrShowBytes[3] = (byte)(arrShowBytes[3] | 0x01);
            else
                arrShowBytes[3] = (byte)(arrShowBytes[3] & ~0x01);

            // Each flag bit is set or cleared on its own, so the other bits of byte 3 copied from
            // the stored record are kept.
            if (channel.Skip == true)
                arrShowBytes[3] = (byte)(arrShowBytes[3] | 0x02);
            else
                arrShowBytes[3] = (byte)(arrShowBytes[3] & ~0x02);

            if (channel.Lock == true)
                arrShowBytes[3] = (byte)(arrShowBytes[3] | 0x04);
            else
                arrShowBytes[3] = (byte)(arrShowBytes[3] & ~0x04);

            if (channel.HD == true)
                arrShowBytes[3] = (byte)(arrShowBytes[3] | 0x08);
            else
                arrShowBytes[3] = (byte)(arrShowBytes[3] & ~0x08);



            int iChannelNumber = channel.Index;

            arrShowBytes[5] = (byte)(iChannelNumber % 256);
            arrShowBytes[6] = (byte)(iChannelNumber / 256);

            // Bytes 7 and 27 get fixed values on every write, replacing whatever was read.
            arrShowBytes[7] = 40;



            if (channel.Type == ChannelType.TV)
                arrShowBytes[9] = 1;
            else if (channel.Type == ChannelType.Radio)
                arrShowBytes[9] = 2;



            // Rebuilds the favorite bits by OR-ing the ListIndex of every favorite of the
            // channel's type that holds it. A channel in lists with ListIndex 1 and 4 gets byte 10
            // = 5, which InsertChannelInFavorites decodes on the next read.
            int iFavoriteEntries = 0;
            if (channel.Type == ChannelType.TV)
                foreach (Favorite_UFS910 fav in channelList.TVFavorites)
                    if (fav.Channels.Contains(channel) == true)
                        iFavoriteEntries = iFavoriteEntries | fav.ListIndex;

            if (channel.Type == ChannelType.Radio)
                foreach (Favorite_UFS910 fav in channelList.RadioFavorites)
                    if (fav.Channels.Contains(channel) == true)
                        iFavoriteEntries = iFavoriteEntries | fav.ListIndex;


            // The cast keeps only the low 8 bits of the combined value.
            arrShowBytes[10] = (byte)iFavoriteEntries;

            arrShowBytes[11] = (byte)(channel.SID % 256);
            arrShowBytes[12] = (byte)(channel.SID / 256);


            arrShowBytes[13] = (byte)(channel.TID % 256);
            arrShowBytes[14] = (byte)(channel.TID / 256);

            arrShowBytes[15] = (byte)(channel.ONID % 256);
            arrShowBytes[16] = (byte)(channel.ONID / 256);

            arrShowBytes[17] = (byte)(channel.APID % 256);
            arrShowBytes[18] = (byte)(channel.APID / 256);

            arrShowBytes[23] = (byte)(channel.VPID % 256);
            arrShowBytes[24] = (byte)(channel.VPID / 256);

            arrShowBytes[25] = (byte)(channel.PPID % 256);
            arrShowBytes[26] = (byte)(channel.PPID / 256);

            arrShowBytes[27] = 2;

            // Without a parent transponder, byte 32 keeps the satellite index from the stored
            // record, or 0 for a new channel.
            if (channel.ParentTransponder != null)
                arrShowBytes[32] = (byte)(channel.ParentTransponder.SatelliteIndex);

            arrShowBytes[33] = (byte)(channel.Frequency % 256);
            arrShowBytes[34] = (byte)(channel.Frequency / 256);

            // The length of the UTF-8 name bytes, as for the satellite name.
            arrShowBytes[43] = (byte)arrChannelName.Length;

            int iChecksum = 0;
            for (int iIndex = 0; iIndex < arrShowBytes.Length - 2; iIndex++)
                iChecksum += arrShowBytes[iIndex];

            arrShowBytes[arrShowBytes.Length - 2] = (byte)(iChecksum % 256);
            arrShowBytes[arrShowBytes.Length - 1] = (byte)(iChecksum / 256);

            // Storing a copy means a later write starts from these bytes, while changes to the
            // returned array do not reach the channel.
            channel.ChannelBytes = (byte[])arrShowBytes.Clone();

            return arrShowBytes;

            #endregion

        }

        #endregion

        #region "Favorites"

        /// <summary>
        /// Builds favorite.dat from the saved 45-byte header, with TV favorites first and then
        /// radio favorites, each regenerated by GetFavoriteBytes.
        /// </summary>
        static private void WriteFavorites(ChannelList channelList, string strFolder)
        {
            List<byte[]> lstFavoriteBytes = new List<byte[]>();

            foreach (Favorite_UFS910 fav in channelList.TVFavorites)

            {
                byte[] arrFavoriteBytes = GetFavoriteBytes(fav, ChannelType.TV);
                lstFavoriteBytes.Add(arrFavoriteBytes);
            }

            foreach (Favorite_UFS910 fav in channelList.RadioFavorites)

            {
                byte[] arrFavoriteBytes = GetFavoriteBytes(fav, ChannelType.Radio);
                lstFavoriteBytes.Add(arrFavoriteBytes);
            }

            int iTotalLength = m_FavoriteDatHeader.Length;

            foreach (byte[] arrFavoriteBytes in lstFavoriteBytes)
                iTotalLength = iTotalLength + arrFavoriteBytes.Length;

            byte[] arrNewFileBytes = new byte[iTotalLength];

            for (int iIndex = 0; iIndex < m_FavoriteDatHeader.Length; iIndex++)
                arrNewFileBytes[iIndex] = m_FavoriteDatHeader[iIndex];

            // The favorite count sits in bytes 39 and 40, inside the checksummed range 18 to 42,
            // so it is set before the checksum is taken.
            arrNewFileBytes[39] = (byte)(lstFavoriteBytes.Count % 256);
            arrNewFileBytes[40] = (byte)(lstFavoriteBytes.Count / 256);

            int iChecksum = 0;
            for (int iIndex = 18; iIndex < 43; iIndex++)
                iChecksum += arrNewFileBytes[iIndex];

            arrNewFileBytes[43] = (byte)(iChecksum % 256);
            arrNewFileBytes[44] = (byte)(iChecksum / 256);

            int iCursor = m_FavoriteDatHeader.Length;
            // now copy all the other infos to the new file
            foreach (byte[] arrFavoriteBytes in lstFavoriteBytes)
            {
                for (int iIndex2 = 0; iIndex2 < arrFavoriteBytes.Length; iIndex2++)
                    arrNewFileBytes[iCursor + iIndex2] = arrFavoriteBytes[iIndex2];

                iCursor = iCursor + arrFavoriteBytes.Length;
            }

            string strPath = Path.Combine(strFolder, "favorite.dat");
            File.WriteAllBytes(strPath, arrNewFileBytes);
        }

        /// <summary>
        /// Builds a favorite record laid out for ReadFavorite: size, list number, type, a
        /// sub-header size of 4, the name length and the UTF-8 name, then a checksum. No separate
        /// identifier is written, because with a sub-header of 4 ReadFavorite finds the name where
        /// it looks for the identifier.
        /// </summary>
        static private byte[] GetFavoriteBytes(Favorite_UFS910 fav, ChannelType type)

        {
            #region "modify the bytes"

            byte[] arrFavoriteName = UTF8Encoding.UTF8.GetBytes(fav.Name);

            // The record is 9 fixed bytes, the name and 2 checksum bytes. A 6-byte name gives 17
            // bytes, so byte 0 = 12 and bytes 1 and 2 stay 0, which the reader turns back into 12
            // + 0 * 256 + 5 = 17.
            byte[] arrShowBytes = new byte[11 + arrFavoriteName.Length];

            // size of bytes
            arrShowBytes[0] = (byte)(arrShowBytes.Length - 5);
            arrShowBytes[1] = 0;
            arrShowBytes[2] = 0;

            // list number
            arrShowBytes[3] = (byte)fav.ListIndex;

            // type
            if (type == ChannelType.TV)
                arrShowBytes[4] = 1;
            else
                arrShowBytes[4] = 2;

            arrShowBytes[5] = 4;
            arrShowBytes[6] = 0;

            // size of favorite name
            arrShowBytes[7] = (byte)arrFavoriteName.Length;
            arrShowBytes[8] = 0;

            // favorite name
            for (int iIndex = 0; iIndex < arrFavoriteName.Length; iIndex++)
                arrShowBytes[9 + iIndex] = arrFavoriteName[iIndex];

            // The checksum covers bytes 0 to Length - 3 and is written low byte first in the last
            // two bytes.
            int iChecksum = 0;
            for (int iIndex = 0; iIndex < arrShowBytes.Length - 2; iIndex++)
                iChecksum += arrShowBytes[iIndex];

            arrShowBytes[arrShowBytes.Length - 2] = (byte)(iChecksum % 256);
            arrShowBytes[arrShowBytes.Length - 1] = (byte)(iChecksum / 256);

            return arrShowBytes;

            #endregion

        }

        #endregion

        #endregion

    }
}
