/*
 * Carries the inputs for one transfer from a file into the application: indicator configuration,
 * model, mode of operation, file and drive paths, and identifiers to export. It holds data only,
 * with defaults set in the constructor.
 */
using System.Collections.Generic;
using System.Linq;

namespace Calrelio.Companion.Data.Model
{
    /// <summary>
    /// Defines the file request data used when transferring data from file
    /// to the application.
    /// </summary>
    public class FileRequest
    {
        #region Construction
        public FileRequest()
        {
            // Configuration and ExportIds start null rather than empty, unlike the path strings,
            // so readers must handle null.
            Configuration = null;
            Model = SupportedModels.CS_205;
            Mode = ModeOfOperation.STD;
            Filepath = string.Empty;
            Drivepath = string.Empty;
            ExportIds = null;
        }
        #endregion

        #region Properties
        public IndicatorConfiguration Configuration { get; set; }
        public SupportedModels Model { get; set; }
        public ModeOfOperation Mode { get; set; }
        public string Filepath { get; set; }
        public string Drivepath { get; set; }
        public List<Identifier> ExportIds { get; set; }
        #endregion
    }
}
