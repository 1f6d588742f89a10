/*
 * Tests that Configuration writes its settings to a file and loads them back, and that changing
 * the current receiver raises the static ReceiverSelectedChanged event and updates the capability
 * flags. The settings test points the static SettingsFile at a unique temporary folder and
 * restores the old path in finally, so the shared default location is left as it was for other
 * tests. Both tests undo their changes to static state in finally blocks.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace SatChannelListEditor.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void SavedSettingsAreLoadedBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ConfigurationTests_" + Guid.NewGuid().ToString("N"));
            string oldFile = Configuration.SettingsFile;
            // The folder is not created here, so Save has to create it before it can write the
            // file.
            Configuration.SettingsFile = Path.Combine(folder, "Settings.xml");
            try
            {
                Configuration config = new Configuration();
                config.CurrentReceiver = Receiver.Titan;
                config.PrintColumns = 3;
                config.CaseSensitiveColumnSort = true;
                config.Titan_FtpHostname = "127.0.0.1";
                config.Titan_FtpPort = 2121;
                ReceiverProfile_Enigma2 profile = new ReceiverProfile_Enigma2();
                profile.ProfileName = "Box";
                profile.Enigma2_FtpHostname = "127.0.0.1";
                profile.Enigma2_FtpPassword = "secret";
                config.ReceiverProfiles.Add(profile);
                config.CurrentReceiverProfile = profile;
                // Only index 2 of the radio favourite colours is changed. The colours are compared
                // later with ToArgb, because Color equality also compares how a colour was named,
                // not only its ARGB value.
                config.ColorsRadioFavorites[2] = Color.FromArgb(255, 10, 20, 30);
                // Clearing the list before adding 25 checks that a saved list replaces the default
                // on load instead of being merged with it.
                config.Enigma2_TVServiceTypes.Clear();
                config.Enigma2_TVServiceTypes.Add(25);
                config.Save();

                Configuration loaded = Configuration.Load();

                Assert.Equal(Receiver.Titan, loaded.CurrentReceiver);
                Assert.Equal(3, loaded.PrintColumns);
                Assert.True(loaded.CaseSensitiveColumnSort);
                Assert.Equal("127.0.0.1", loaded.Titan_FtpHostname);
                Assert.Equal(2121, loaded.Titan_FtpPort);
                ReceiverProfile_Enigma2 loadedProfile = Assert.IsType<ReceiverProfile_Enigma2>(Assert.Single(loaded.ReceiverProfiles));
                Assert.Equal("Box", loadedProfile.ProfileName);
                Assert.Equal("127.0.0.1", loadedProfile.Enigma2_FtpHostname);
                Assert.Equal("secret", loadedProfile.Enigma2_FtpPassword);
                Assert.Same(loadedProfile, loaded.CurrentReceiverProfile);
                Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), loaded.ColorsRadioFavorites[2].ToArgb());
                // No TV favourite colour was set, and the loaded list is expected to be empty.
                Assert.Empty(loaded.ColorsTVFavorites);
                Assert.Equal(new int[] { 25 }, loaded.Enigma2_TVServiceTypes.ToArray());
                // The radio service types were never changed, so they load as their default, 2 and
                // 10.
                Assert.Equal(new int[] { 2, 10 }, loaded.Enigma2_RadioServiceTypes.ToArray());
            }
            finally
            {
                Configuration.SettingsFile = oldFile;
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void ChangingTheReceiverRaisesTheEventAndChangesTheFlags()
        {
            Configuration config = new Configuration();
            int raised = 0;
            EventHandler handler = delegate { raised++; };
            // ReceiverSelectedChanged is static, so the handler is removed in finally. Otherwise
            // it would keep counting for every later receiver change in the test run.
            Configuration.ReceiverSelectedChanged += handler;
            try
            {
                config.CurrentReceiver = Receiver.UFS_910_RAW;
                // One raise for one assignment, with no duplicate.
                Assert.Equal(1, raised);
                Assert.False(config.CanCreateSatellites);
                Assert.False(config.CanCreateFavorites);
                Assert.True(config.CanMoveChannels);
                Assert.False(config.SupportsPicons);

                // The second change raises the event again, making two, and it flips every flag
                // checked above.
                config.CurrentReceiver = Receiver.Titan;
                Assert.Equal(2, raised);
                Assert.True(config.CanCreateSatellites);
                Assert.True(config.CanCreateFavorites);
                Assert.False(config.CanMoveChannels);
                Assert.True(config.SupportsPicons);
            }
            finally
            {
                Configuration.ReceiverSelectedChanged -= handler;
            }
        }
    }
}
