/*
 * Tests of start-up loading. ManageApplication reads the application file, and ManageSetting then
 * loads the group file it names, followed by the system, sequence, parameter and timeout files.
 * Each test works on a fresh Station copy, sometimes damaged first. The tests check the file
 * names, checksums and counters that get loaded, and what is written back to the application file.
 * Message boxes raised during recovery are closed by Station.AnswerMessageBoxes, so the
 * constructors can return.
 */
using System.IO;
using Xunit;

namespace TALDENO.Tests
{
    /// <summary>
    /// The start's loading of the application file and the group tree (ManageApplication,
    /// ManageSetting), as Program.Main does it.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void LoadsTheShippedSettingsTree()
        {
            using (new Station())
            {
                // The argument true is the start-up load;
                // ClearStartUpClearsTheCountersOnlyAtStartUp shows that false skips the start-up
                // clearing of the counters.
                ManageApplication app = new ManageApplication(true);
                ManageSetting setting = new ManageSetting(app);

                Assert.Equal("MODULE1", app.application.LastModuleName.get());
                // The module prefix follows the last module name, so MODULE1 gives M1_.
                Assert.Equal("M1_", app.GetModulePrefix());
                Assert.Equal("M1_00.grp", setting.group.fileName);
                Assert.Equal("00.sys", setting.system.fileName);
                Assert.Equal("00.seq", setting.sequence.fileName);
                Assert.Equal("00.par", setting.parameter.fileName);
                Assert.Equal("00.tim", setting.timeout.fileName);
                // The CRC stored in each file should equal the one computed from the content that
                // was loaded.
                Assert.Equal(setting.group.calcCrc(), setting.group.CRC);
                Assert.Equal(setting.sequence.calcCrc(), setting.sequence.CRC);
                Assert.Equal("dll", setting.system.GetSignKeyNameString());
                Assert.True(setting.sequence.Sequence.TCPConnectionCTR);
            }
        }

        [Fact]
        public void UnknownModuleRebuildsTheApplicationFile()
        {
            using (Station station = new Station())
            {
                // Renaming the last module to one that does not exist forces the application file
                // to be rebuilt.
                File.WriteAllText(station.ApplicationFile, File.ReadAllText(station.ApplicationFile).Replace("MODULE1", "UNKNOWN"));

                ManageApplication app = null;
                // Recovery shows a message box, and the helper closes it so the constructor can
                // return.
                Station.AnswerMessageBoxes(() => app = new ManageApplication(true));

                Assert.Equal("MODULE1", app.application.LastModuleName.get());
                Assert.Equal("", app.application.LastGroupName.get());
                // Reading the file back confirms that the rebuilt settings were saved, with a CRC
                // that matches their content.
                SettingApplicationW saved = app.read<SettingApplicationW>(app.settingApplicationFilePath);
                Assert.Equal("MODULE1", saved.LastModuleName.get());
                Assert.Equal(saved.calcCrc(), saved.CRC);

                // no group named: the editors get the default file names
                ManageSetting setting = new ManageSetting(app);
                // With the group name empty, the default system file names are expected: 00.sys,
                // and I00.sys for the init file.
                Assert.Equal("00.sys", setting.group.fileSystem);
                Assert.Equal("I00.sys", setting.group.fileSystemInit);
            }
        }

        [Fact]
        public void BrokenGroupFileFallsBackToTheDefaultGroup()
        {
            using (Station station = new Station())
            {
                // This is truncated XML that cannot be read as a group file.
                File.WriteAllText(Path.Combine(station.Dir, "Setting", "CN", "M1_00.grp"), "<SettingGroupW><fileSystem>");
                ManageApplication app = new ManageApplication(true);

                ManageSetting setting = null;
                Station.AnswerMessageBoxes(() => setting = new ManageSetting(app));

                Assert.Equal("00.sys", setting.group.fileSystem);
                Assert.Equal("00.sys", setting.system.fileName);
                Assert.Equal("00.seq", setting.sequence.fileName);
            }
        }

        [Fact]
        public void ClearStartUpClearsTheCountersOnlyAtStartUp()
        {
            using (new Station())
            {
                ManageApplication app = new ManageApplication(true);
                // CLEAR_START_UP is stored together with the counters 5, 4 and 1, and the file is
                // then loaded twice.
                app.application.ClearSetting = SettingApplicationW.CLEAR_SETTING.CLEAR_START_UP;
                app.application.ExecuteTestCount.TOTAL = 5;
                app.application.ExecuteTestCount.OK = 4;
                app.application.ExecuteTestCount.ERROR = 1;
                app.write(app.settingApplicationFilePath, app.application);

                // A load with false keeps TOTAL at 5.
                Assert.Equal(5, new ManageApplication(false).application.ExecuteTestCount.TOTAL);

                // A start-up load zeroes all three counters and writes them back with a fresh CRC.
                ManageApplication restarted = new ManageApplication(true);
                Assert.Equal(0, restarted.application.ExecuteTestCount.TOTAL);
                Assert.Equal(0, restarted.application.ExecuteTestCount.OK);
                Assert.Equal(0, restarted.application.ExecuteTestCount.ERROR);
                SettingApplicationW saved = restarted.read<SettingApplicationW>(restarted.settingApplicationFilePath);
                Assert.Equal(0, saved.ExecuteTestCount.TOTAL);
                Assert.Equal(saved.calcCrc(), saved.CRC);
            }
        }
    }
}
