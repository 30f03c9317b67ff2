using System;
using System.IO;
using System.Xml.Serialization;
using Calrelio.Companion.Data.Model;

namespace Calrelio.Companion.Controllers
{
	/// <summary>
	/// Static access controller that keeps the user's application configuration for the whole
	/// run, stored as XML in the user's settings folder.
	/// </summary>
	public static class ApplicationController
	{
		#region Fields

		static string SettingsFilename = "Settings.xml";
		static string HelpFilename = "CompanionHelp.html";

		static ApplicationConfiguration _configuration = null;

		#endregion

		#region Functions

		/// <summary>
		/// Returns the one configuration of this run, loaded on the first call from the settings
		/// file when there is one, else the defaults.
		/// </summary>
		public static ApplicationConfiguration GetConfiguration()
		{
			if (_configuration == null)
			{
				string applicationDataPath = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
					"Fabrikam Instruments\\Companion");
				string settingsFile = Path.Combine(applicationDataPath, SettingsFilename);

				ApplicationConfiguration configuration = new ApplicationConfiguration();
				if (File.Exists(settingsFile))
				{
					using (FileStream stream = new FileStream(settingsFile, FileMode.Open, FileAccess.Read))
					{
						configuration = (ApplicationConfiguration)new XmlSerializer(typeof(ApplicationConfiguration)).Deserialize(stream);
					}
				}

				configuration.ApplicationDataPath = applicationDataPath;
				_configuration = configuration;
			}

			return _configuration;
		}

		/// <summary>
		/// Writes the configuration to the settings file under its ApplicationDataPath, creating
		/// the folder when it is missing.
		/// </summary>
		public static void SaveApplicationConfiguration()
		{
			ApplicationConfiguration configuration = GetConfiguration();
			Directory.CreateDirectory(configuration.ApplicationDataPath);

			using (FileStream stream = new FileStream(Path.Combine(configuration.ApplicationDataPath, SettingsFilename), FileMode.Create, FileAccess.Write))
			{
				new XmlSerializer(typeof(ApplicationConfiguration)).Serialize(stream, configuration);
			}
		}

		/// <summary>
		/// Path of the help file shipped beside the program.
		/// </summary>
		public static string GetHelpFilePath()
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HelpFilename);
		}

		#endregion
	}
}
