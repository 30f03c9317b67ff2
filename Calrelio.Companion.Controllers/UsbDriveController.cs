using System;
using System.IO;
using System.Linq;
using Calrelio.Companion.Data;
using Calrelio.Companion.Data.Model;

namespace Calrelio.Companion.Controllers
{
	/// <summary>
	/// Static access controller that controls writing and reading of USB
	/// drives used to exchange data between other stations and the hardware
	/// locally.
	/// </summary>
	public static class UsbDriveController
	{
        public static String PartialConfigurationPath = @"CFG\CFG.dat";

        /// <summary>
        /// Tests the specified drive, first for associated data directory,
        /// and second for contents within it.
        /// </summary>
        /// 
        /// <param name="request">
        /// Request holding the drive that will be inspected for content.
        /// </param>
        /// 
        /// <returns>
        /// Returns a simple boolean indicating whether the drive and directory
        /// was found and successfully contains file content.
        /// </returns>
        public static bool DriveHasImportableData(FileRequest request)
		{
			// Request must not be null; Drivepath is read here without a null check.
			bool hasData = false;
			if (String.IsNullOrWhiteSpace(request.Drivepath))
			{
				return hasData;
			}

            if (!Directory.Exists(request.Drivepath))
			{
				return hasData;
			}

            // Sets request.Filepath to the data directory as a side effect, matching the folder
            // layout IdStorageController uses.
            request.Filepath = Path.Combine(request.Drivepath, request.Model.ToString().Substring(3));
			request.Filepath = Path.Combine(request.Filepath, request.Mode.ToString());

			// Any file in the folder counts, not only IDS.DAT.
			if ((Directory.Exists(request.Filepath)) && (Directory.GetFiles(request.Filepath).Count() > 0))
			{
				hasData = true;
			}

			return hasData;
		}


        /// <summary>
        /// Tests the specified drive for the indicator configuration file.
        /// </summary>
        /// <param name="request"></param>
        
		public static bool DriveHasConfigurationData(FileRequest request)
		{
			bool hasData = false;
			if (String.IsNullOrWhiteSpace(request.Drivepath))
			{
				return hasData;
			}

            if (!Directory.Exists(request.Drivepath))
			{
				return hasData;
			}

            // Only checks that the config file exists; its size and layout are checked later by
            // ReadConfiguration.
            if (!File.Exists(Path.Combine(Path.Combine(request.Drivepath, request.Model.ToString().Substring(3)), PartialConfigurationPath)))
			{
				return hasData;
			}
			
			hasData = true;

			return hasData;
		}
	}
}
