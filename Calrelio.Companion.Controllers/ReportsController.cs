using System;
using System.Collections.Generic;
using System.IO;


namespace Calrelio.Companion.Controllers
{
	/// <summary>
	/// Static access controller that locates the report files stored
	/// in the application data directory.
	/// </summary>
	public static class ReportsController
	{		
		/// <summary>
		/// Static method to enumerate all reports that end in .rpt and reside
		/// in the report directory.
		/// </summary>
		/// <returns>
		/// Initialized list of report files (.rpt) that are found at the location.
		/// </returns>
		public static IEnumerable<String> GetReports()
		{
			String reportDirectory = Path.Combine(
				ApplicationController.GetConfiguration().ApplicationDataPath, 
				"Reports"
			);

			// Returns null, not an empty list, when the Reports folder is absent, so callers must
			// check for null.
			if (!Directory.Exists(reportDirectory))
			{
				return null;
			}

			// The search covers only the top folder, not subfolders.
			return Directory.GetFiles(reportDirectory, "*.rpt");
		}
	}
}
