using System;
using System.IO;
using System.Reflection;
using Calrelio.Companion.Controllers;
using Calrelio.Companion.Data;
using Calrelio.Companion.Data.Model;
using Xunit;

// The controllers share one static configuration, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calrelio.Companion.Tests
{
    /// <summary>
    /// A drive folder in the temp directory, laid out as an indicator writes it.
    /// </summary>
    public class TestDrive
    {
        public TestDrive()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "companion-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
        }

        public string Path { get; }

        public FileRequest Request(SupportedModels model, ModeOfOperation mode = ModeOfOperation.STD, IndicatorConfiguration configuration = null)
        {
            return new FileRequest { Drivepath = Path, Model = model, Mode = mode, Configuration = configuration ?? new IndicatorConfiguration() };
        }

        /// <summary>
        /// The controllers join "CFG\CFG.dat" to the model folder, so on Linux that is one file name.
        /// </summary>
        public void WriteConfiguration(SupportedModels model, byte[] data)
        {
            string folder = System.IO.Path.Combine(Path, model.ToString().Substring(3));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(System.IO.Path.Combine(folder, "CFG\\CFG.dat"), data);
        }

        public string ModeFolder(SupportedModels model, ModeOfOperation mode)
        {
            string folder = System.IO.Path.Combine(Path, model.ToString().Substring(3), mode.ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public void WriteIdentifiers(SupportedModels model, ModeOfOperation mode, byte[] data)
        {
            File.WriteAllBytes(System.IO.Path.Combine(ModeFolder(model, mode), "IDS.DAT"), data);
        }

        public void WriteTransactions(SupportedModels model, ModeOfOperation mode, params string[] lines)
        {
            File.WriteAllLines(System.IO.Path.Combine(ModeFolder(model, mode), "TRANS.CSV"), lines);
        }

        /// <summary>
        /// Drops the cached configuration and points the user's settings folder at a new temp
        /// folder, so the next GetConfiguration loads from there.
        /// </summary>
        public static void ResetConfiguration()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", new TestDrive().Path);
            DropCachedConfiguration();
        }

        /// <summary>
        /// Makes the next GetConfiguration load from the settings folder again.
        /// </summary>
        public static void DropCachedConfiguration()
        {
            typeof(ApplicationController).GetField("_configuration", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
