/*
 * Checks the USB drive probes, the report template listing and the cached application settings
 * against folders that TestDrive sets up. The drive test writes configuration and transaction data
 * for some models and modes, then asks UsbDriveController about FileRequest objects built from
 * them. The other two tests call TestDrive.ResetConfiguration first. The settings test also calls
 * DropCachedConfiguration after saving, so the next GetConfiguration has to read the saved values
 * back.
 */
using System;
using System.IO;
using System.Linq;
using Calrelio.Companion.Controllers;
using Calrelio.Companion.Data;
using Calrelio.Companion.Data.Model;
using Xunit;

namespace Calrelio.Companion.Tests
{
    public class SettingsAndDriveTests
    {
        [Fact]
        public void DriveChecksFindConfigurationAndImportableData()
        {
            var drive = new TestDrive();
            drive.WriteConfiguration(SupportedModels.CS_210, new byte[4]);
            drive.WriteTransactions(SupportedModels.CS_210, ModeOfOperation.IDS, "x");
            // STD gets a mode folder but no transactions, so its importable-data check below is
            // false, while IDS has data and is true.
            drive.ModeFolder(SupportedModels.CS_210, ModeOfOperation.STD);
            FileRequest request = drive.Request(SupportedModels.CS_210, ModeOfOperation.IDS);

            Assert.True(UsbDriveController.DriveHasConfigurationData(request));
            Assert.True(UsbDriveController.DriveHasImportableData(request));
            // Filepath is the drive root, then the model number, then the mode: CS_210 with IDS
            // gives <drive>/210/IDS.
            Assert.Equal(Path.Combine(drive.Path, "210", "IDS"), request.Filepath);
            Assert.False(UsbDriveController.DriveHasImportableData(drive.Request(SupportedModels.CS_210, ModeOfOperation.STD)));
            Assert.False(UsbDriveController.DriveHasConfigurationData(drive.Request(SupportedModels.CS_225)));
            // A drive path that does not exist, like the empty request below, gives false rather
            // than an exception.
            Assert.False(UsbDriveController.DriveHasConfigurationData(new FileRequest { Drivepath = Path.Combine(drive.Path, "absent") }));
            Assert.False(UsbDriveController.DriveHasImportableData(new FileRequest()));
        }

        [Fact]
        public void GetReportsListsTemplatesOfTheReportsFolder()
        {
            TestDrive.ResetConfiguration();
            ApplicationConfiguration config = ApplicationController.GetConfiguration();
            // With no template yet, GetReports returns null rather than an empty array.
            Assert.Null(ReportsController.GetReports());

            string reports = Path.Combine(config.ApplicationDataPath, "Reports");
            Directory.CreateDirectory(Path.Combine(reports, "old"));
            File.WriteAllText(Path.Combine(reports, "Daily.rpt"), "");
            File.WriteAllText(Path.Combine(reports, "notes.txt"), "");
            File.WriteAllText(Path.Combine(reports, "old", "Old.rpt"), "");

            // Only .rpt files directly in Reports count: notes.txt fails the extension and
            // old/Old.rpt sits in a subfolder, so the result is Daily.rpt alone, as a full path.
            Assert.Equal(new[] { Path.Combine(reports, "Daily.rpt") }, ReportsController.GetReports());
        }

        [Fact]
        public void SettingsAreLoadedOnceAndSavedToTheUsersFolder()
        {
            TestDrive.ResetConfiguration();
            ApplicationConfiguration config = ApplicationController.GetConfiguration();
            string settingsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Fabrikam Instruments\\Companion");
            Assert.Equal(settingsFolder, config.ApplicationDataPath);
            // GetConfiguration caches its result, so a second call returns the same instance.
            Assert.Same(config, ApplicationController.GetConfiguration());

            config.DefaultReportUnits = "kg";
            config.ColTxRT = true;
            config.ServerName = "scales";
            ApplicationController.SaveApplicationConfiguration();
            TestDrive.DropCachedConfiguration();
            ApplicationConfiguration loaded = ApplicationController.GetConfiguration();

            // A new instance that carries the three changed values proves they went through the
            // saved settings and were read back.
            Assert.NotSame(config, loaded);
            Assert.Equal("kg", loaded.DefaultReportUnits);
            Assert.True(loaded.ColTxRT);
            Assert.Equal("scales", loaded.ServerName);
            Assert.Equal(settingsFolder, loaded.ApplicationDataPath);
            Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CompanionHelp.html"), ApplicationController.GetHelpFilePath());
        }
    }
}
