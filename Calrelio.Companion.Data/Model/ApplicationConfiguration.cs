/*
 * Holds the user-specific settings: database connection details, the path of the compact SQL data
 * file, the default report unit, whether dates use the USA format, and a large set of boolean
 * flags grouped as transaction columns and identifier columns. The constructor is the only logic,
 * and it gives each property a starting value, so a new instance has no null string property.
 * Every property is a plain auto-property with no checks, so any later assignment is stored as
 * given, including null or an empty string.
 */
using System;

namespace Calrelio.Companion.Data.Model
{
    /// <summary>
    /// Defines the application configuration data that
    /// is user specific.
    /// </summary>
    public class ApplicationConfiguration
    {
        #region Construction
        /// <summary>
        /// Sets defaults in the order connection, paths, report unit, date format, then columns. No
        /// step reads another property, so reordering the steps changes nothing.
        /// </summary>
        public ApplicationConfiguration()
        {
            ServerName = string.Empty;
            InstanceName = string.Empty;
            Username = string.Empty;
            Password = string.Empty;
            // Credentials start empty while UseIntegratedSecurity starts true, so a default
            // instance carries no user name or password.
            UseIntegratedSecurity = true;
            // UseCompactSQL starts true, and DataPath below points at an .sdf file, the file type
            // used by SQL Server Compact.
            UseCompactSQL = true;
            
            // defaults
            string dataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Path.Combine adds a separator only between its two arguments. The escaped
            // backslashes in the literal already split the second part into two nested folders and
            // the file name, all under the machine-wide common application data folder rather than
            // a per-user one. Nothing here creates the folders or the file.
            dataPath = System.IO.Path.Combine(dataPath, "Fabrikam Instruments\\Companion\\companion.sdf");
            DataPath = dataPath;

            // default the reports in lbs, can be changed by user settings
            DefaultReportUnits = "lb";
            // ApplicationDataPath starts empty rather than at a computed folder, unlike DataPath
            // above.
            ApplicationDataPath = string.Empty;

            // default the setting based on the culture
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "en-US")
            {
                // CultureInfo.Name is compared as an exact, case-sensitive string, so only the
                // specific culture en-US turns this on. For example, en-GB, en-CA, es-US and the
                // neutral en all take the else branch.
                UseUSADateFormat = true;
            }
            else
            {
                UseUSADateFormat = false;
            }

            // columns
            ColTxA1 = false;
            // Bool properties already default to false, so the false assignments change nothing
            // and only record the intended state; only the true values matter. Of the transaction
            // columns, ColTxCn, ColTxIi, ColTxGw, ColTxTw, ColTxNw, ColTxUn and ColTxDt start
            // true.
            ColTxA2 = false;
            ColTxA3 = false;
            ColTxA4 = false;
            ColTxA5 = false;
            ColTxA6 = false;
            ColTxA7 = false;
            ColTxA8 = false;
            ColTxA9 = false;
            ColTxAw = false;
            ColTxCn = true;
            ColTxIi = true;
            ColTxGw = true;
            ColTxTw = true;
            ColTxNw = true;
            ColTxGa = false;
            ColTxNa = false;
            ColTxUn = true;
            ColTxCo = false;
            ColTxDt = true;
            ColTxPw = false;
            ColTxI1 = false;
            ColTxI2 = false;
            ColTxI3 = false;
            ColTxI4 = false;
            ColTxH1 = false;
            ColTxH2 = false;
            ColTxH3 = false;
            ColTxR1 = false;
            ColTxR2 = false;
            ColTxR3 = false;
            ColTxS1 = false;
            ColTxS2 = false;
            ColTxS3 = false;
            ColTxTo = false;
            ColTxBc = false;
            ColTxBw = false;
            ColTxN1 = false;
            ColTxN2 = false;
            ColTxN3 = false;
            ColTxN4 = false;
            ColTxN5 = false;
            ColTxN6 = false;
            ColTxN7 = false;
            ColTxN8 = false;
            ColTxN9 = false;
            ColTxN10 = false;
            ColTxN11 = false;
            ColTxN12 = false;
            ColTxN13 = false;
            ColTxN14 = false;
            ColTxN15 = false;
            ColTxW1 = false;
            ColTxW2 = false;
            ColTxW3 = false;
            ColTxW4 = false;
            ColTxW5 = false;
            ColTxW6 = false;
            ColTxW7 = false;
            ColTxW8 = false;
            ColTxW9 = false;
            ColTxW10 = false;
            ColTxW11 = false;
            ColTxW12 = false;
            ColTxW13 = false;
            ColTxW14 = false;
            ColTxW15 = false;
            ColTxL1 = false;
            ColTxL2 = false;
            ColTxL3 = false;
            ColTxL4 = false;
            ColTxL5 = false;
            ColTxL6 = false;
            ColTxL7 = false;
            ColTxL8 = false;
            ColTxL9 = false;
            ColTxL10 = false;
            ColTxL11 = false;
            ColTxL12 = false;
            ColTxL13 = false;
            ColTxL14 = false;
            ColTxL15 = false;
            ColTxL16 = false;
            ColTxRT = false;

            // Identifier columns ColIdIi, ColIdTw, ColIdAw and ColIdAl start true, and the
            // remaining five start false.
            ColIdIi = true;
            ColIdTw = true;
            ColIdAw = true;
            ColIdAl = true;
            ColIdRi = false;
            ColIdFc = false;
            ColIdSc = false;
            ColIdTr = false;
            ColIdCc = false;
        }
        #endregion

        #region Properties
        // connection properties
        public string ServerName { get; set; }
        /// <summary>
        /// The connection fields default to empty strings, and nothing in this class combines or
        /// validates them.
        /// </summary>
        public string InstanceName { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// The constructor sets this to true, overriding the bool default of false, so removing
        /// that assignment would change the value of every new instance.
        /// </summary>
        public bool UseIntegratedSecurity { get; set; }

        // path of the SQL data file
        public string DataPath { get; set; }

        // use the compact SQL database
        public bool UseCompactSQL { get; set; }

        // default units for a report
        public string DefaultReportUnits { get; set; }

        // path of the settings
        public string ApplicationDataPath { get; set; }

        // use the USA date format
        public bool UseUSADateFormat { get; set; }

        // transaction columns
        public bool ColTxCn { get; set; }
        /// <summary>
        /// The transaction column properties are declared in a different order from their
        /// constructor assignments. When adding a flag that should start true, also add its
        /// assignment to the constructor by name.
        /// </summary>
        public bool ColTxIi { get; set; }
        public bool ColTxGw { get; set; }
        public bool ColTxTw { get; set; }
        public bool ColTxNw { get; set; }
        public bool ColTxGa { get; set; }
        public bool ColTxNa { get; set; }
        public bool ColTxUn { get; set; }
        public bool ColTxCo { get; set; }
        public bool ColTxDt { get; set; }
        public bool ColTxPw { get; set; }
        public bool ColTxI1 { get; set; }
        public bool ColTxI2 { get; set; }
        public bool ColTxI3 { get; set; }
        public bool ColTxI4 { get; set; }
        public bool ColTxH1 { get; set; }
        public bool ColTxH2 { get; set; }
        public bool ColTxH3 { get; set; }
        public bool ColTxR1 { get; set; }
        public bool ColTxR2 { get; set; }
        public bool ColTxR3 { get; set; }
        public bool ColTxS1 { get; set; }
        public bool ColTxS2 { get; set; }
        public bool ColTxS3 { get; set; }
        public bool ColTxTo { get; set; }
        public bool ColTxA1 { get; set; }
        public bool ColTxA2 { get; set; }
        public bool ColTxA3 { get; set; }
        public bool ColTxA4 { get; set; }
        public bool ColTxA5 { get; set; }
        public bool ColTxA6 { get; set; }
        public bool ColTxA7 { get; set; }
        public bool ColTxA8 { get; set; }
        public bool ColTxA9 { get; set; }
        public bool ColTxAw { get; set; }
        public bool ColTxBc { get; set; }
        public bool ColTxBw { get; set; }
        public bool ColTxN1 { get; set; }
        public bool ColTxN2 { get; set; }
        public bool ColTxN3 { get; set; }
        public bool ColTxN4 { get; set; }
        public bool ColTxN5 { get; set; }
        public bool ColTxN6 { get; set; }
        public bool ColTxN7 { get; set; }
        public bool ColTxN8 { get; set; }
        public bool ColTxN9 { get; set; }
        public bool ColTxN10 { get; set; }
        public bool ColTxN11 { get; set; }
        public bool ColTxN12 { get; set; }
        public bool ColTxN13 { get; set; }
        public bool ColTxN14 { get; set; }
        public bool ColTxN15 { get; set; }
        public bool ColTxW1 { get; set; }
        public bool ColTxW2 { get; set; }
        public bool ColTxW3 { get; set; }
        public bool ColTxW4 { get; set; }
        public bool ColTxW5 { get; set; }
        public bool ColTxW6 { get; set; }
        public bool ColTxW7 { get; set; }
        public bool ColTxW8 { get; set; }
        public bool ColTxW9 { get; set; }
        public bool ColTxW10 { get; set; }
        public bool ColTxW11 { get; set; }
        public bool ColTxW12 { get; set; }
        public bool ColTxW13 { get; set; }
        public bool ColTxW14 { get; set; }
        public bool ColTxW15 { get; set; }
        public bool ColTxL1 { get; set; }
        public bool ColTxL2 { get; set; }
        public bool ColTxL3 { get; set; }
        public bool ColTxL4 { get; set; }
        public bool ColTxL5 { get; set; }
        public bool ColTxL6 { get; set; }
        public bool ColTxL7 { get; set; }
        public bool ColTxL8 { get; set; }
        public bool ColTxL9 { get; set; }
        public bool ColTxL10 { get; set; }
        public bool ColTxL11 { get; set; }
        public bool ColTxL12 { get; set; }
        public bool ColTxL13 { get; set; }
        public bool ColTxL14 { get; set; }
        public bool ColTxL15 { get; set; }
        public bool ColTxL16 { get; set; }
        public bool ColTxRT { get; set; }

        // identifier columns
        public bool ColIdIi { get; set; }
        /// <summary>
        /// Identifier flags follow the same rule: any flag not set to true in the constructor
        /// starts false.
        /// </summary>
        public bool ColIdTw { get; set; }
        public bool ColIdAw { get; set; }
        public bool ColIdAl { get; set; }
        public bool ColIdRi { get; set; }
        public bool ColIdFc { get; set; }
        public bool ColIdSc { get; set; }
        public bool ColIdTr { get; set; }
        public bool ColIdCc { get; set; }
        #endregion
    }
}
