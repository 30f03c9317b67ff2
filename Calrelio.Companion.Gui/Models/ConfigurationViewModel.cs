/*
 * A settings dialog's view model that loads the application configuration into bindable
 * properties, lets the user edit them and writes them back when saved. The constructor copies each
 * stored value from ApplicationController.GetConfiguration into its property. The Save command
 * first checks a SQL Server connection whenever Compact mode is off, and stops on failure.
 * Otherwise it copies every property back onto the configuration object, persists it, closes any
 * open shared database connection and closes the window with a positive result. The browse and
 * test commands only fill DatabaseLocation or report on connectivity.
 */
using System.IO;
using System.Windows;
using System.Windows.Input;
using Calrelio.Companion.Data.Model;
using Calrelio.Wpf.ViewModels;
using Calrelio.Companion.Controllers;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Calrelio.Companion.Gui.Views.Models
{
    public class ConfigurationViewModel : ViewModel<IConfigurationView>
    {
        #region Constructor
        /// <summary>
        /// Loads the current configuration once, at construction; later edits live only in these
        /// properties until OnSave copies them back.
        /// </summary>
        public ConfigurationViewModel()
            : base(true, true)
        {
            ApplicationConfiguration config = ApplicationController.GetConfiguration();

            // Prepopulate report units.  I don't think people are likely to set these
            // to anything else the vast majority of the time.
            ReportUnits = new ObservableCollection<string>(new[] { "lb", "kg", "tn", "t", "oz" });
            // The stored default is assigned as it stands, so it need not be one of the five
            // listed units.
            SelectedReportUnit = config.DefaultReportUnits;

            UseSQLCompact = config.UseCompactSQL;
            // UseSQLServer has no stored value of its own: it starts as the opposite of the
            // Compact flag, and OnSave never writes it back.
            UseSQLServer = !UseSQLCompact;
            DatabaseLocation = config.DataPath;
            ServerName = config.ServerName;
            InstanceName = config.InstanceName;
            UseIntegratedSecurity = config.UseIntegratedSecurity;
            Username = config.Username;
            Password = config.Password;
            UseUSADateFormat = config.UseUSADateFormat;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Neither flag's setter changes the other, so keeping UseSQLCompact and UseSQLServer
        /// mutually exclusive after load is left to whatever sets them.
        /// </summary>
        private bool _useSQLCompact = false;
        public bool UseSQLCompact
        {
            get { return _useSQLCompact; }
            set { SetField(ref _useSQLCompact, value, () => UseSQLCompact); }
        }

        private bool _useSQLServer = false;
        public bool UseSQLServer
        {
            get { return _useSQLServer; }
            set { SetField(ref _useSQLServer, value, () => UseSQLServer); }
        }

        private string _databaseLocation;
        public string DatabaseLocation
        {
            get { return _databaseLocation; }
            set { SetField(ref _databaseLocation, value, () => DatabaseLocation); }
        }

        private string _serverName;
        public string ServerName
        {
            get { return _serverName; }
            set { SetField(ref _serverName, value, () => ServerName); }
        }

        private string _instanceName;
        public string InstanceName
        {
            get { return _instanceName; }
            set { SetField(ref _instanceName, value, () => InstanceName); }
        }

        private bool _useIntegratedSecurity = false;
        public bool UseIntegratedSecurity
        {
            get { return _useIntegratedSecurity; }
            set { SetField(ref _useIntegratedSecurity, value, () => UseIntegratedSecurity); }
        }

        private string _username;
        public string Username
        {
            get { return _username; }
            set { SetField(ref _username, value, () => Username); }
        }

        private string _password;
        public string Password
        {
            get { return _password; }
            set { SetField(ref _password, value, () => Password); }
        }

        private string _selectedReportUnit;
        public string SelectedReportUnit
        {
            get { return _selectedReportUnit; }
            set { SetField(ref _selectedReportUnit, value, () => SelectedReportUnit); }
        }

        /// <summary>
        /// Holds the fixed choices for SelectedReportUnit, filled in the constructor.
        /// </summary>
        private ObservableCollection<string> _reportUnits;
        public ObservableCollection<string> ReportUnits
        {
            get { return _reportUnits; }
            set { SetField(ref _reportUnits, value, () => ReportUnits); }
        }

        private bool _useUSADateFormat;
        public bool UseUSADateFormat
        {
            get { return _useUSADateFormat; }
            set { SetField(ref _useUSADateFormat, value, () => UseUSADateFormat); }
        }
        #endregion
         
        #region Commands
        public ICommand Save
        {
            // Each command is fetched by the property expression that names it and bound to its
            // handler method.
            get { return _cmds.GetCommand(() => this.Save, OnSave); }
        }

        public ICommand CompactBrowse
        {
            get { return _cmds.GetCommand(() => this.CompactBrowse, OnCompactBrowse); }
        }

        public ICommand TestSqlConnection
        {
            get { return Commands.GetCommand(() => this.TestSqlConnection, OnTestSqlConnection); }
        }
        #endregion

        #region Command Methods
        void OnSave(object obj)
        {

            // Only the SQL Server settings are checked before saving; in Compact mode the path is
            // saved without checking that the file exists.
            if (!UseSQLCompact)
            {
                // Passing false suppresses the success box. On failure the error box has already
                // been shown, so returning leaves the dialog open with nothing saved.
                if (!TestConnectionToSQL(false))
                {
                    return;
                }
            }


            // Edits the configuration object in place; every field must be set before
            // SaveApplicationConfiguration so that the persisted copy holds the new values.
            ApplicationConfiguration config = ApplicationController.GetConfiguration();

            config.UseCompactSQL = this.UseSQLCompact;
            config.DataPath = DatabaseLocation;
            config.ServerName = ServerName;
            config.InstanceName = InstanceName;
            config.UseIntegratedSecurity = UseIntegratedSecurity;
            config.Username = Username;
            config.Password = Password;
            config.UseUSADateFormat = UseUSADateFormat;
            config.DefaultReportUnits = SelectedReportUnit;

            ApplicationController.SaveApplicationConfiguration();

            // Closes and clears the shared connection after saving, so it is not left open under
            // the old settings.
            if (DatabaseController.DbCnxn != null)
            {
                DatabaseController.DbCnxn.Close();
                DatabaseController.DbCnxn = null;
            }


            ((Window)View).DialogResult = true;
        }

        void OnCompactBrowse(object obj)
        {
            // Uses the Windows Forms file dialog, which is why DialogResult.OK below is the Forms
            // enum.
            OpenFileDialog oFileDiag = new OpenFileDialog();
            oFileDiag.Filter = "SQL Compact Database (*.sdf)|*.sdf|All Files (*.*)|*.*";
            oFileDiag.AutoUpgradeEnabled = true;
            oFileDiag.AddExtension = true;
            oFileDiag.CheckFileExists = true;
            oFileDiag.CheckPathExists = true;
            // Pre-selects the current path only when that file exists, so a blank or stale path
            // opens the dialog without a preset name.
            if (File.Exists(DatabaseLocation)) { oFileDiag.FileName = DatabaseLocation; }
            oFileDiag.Multiselect = false;
            oFileDiag.Title = "Select SQL Compact Database";

            // DatabaseLocation changes only when the user confirms; cancelling keeps the old path.
            if (oFileDiag.ShowDialog() == DialogResult.OK)
            {
                DatabaseLocation = oFileDiag.FileName;
            }
        }
        #endregion

        void OnTestSqlConnection(object obj)
        {
            TestConnectionToSQL(true);
        }

        /// <summary>
        /// Shared by the Test button and OnSave. It shows a wait cursor during the blocking check,
        /// and the controller may fill errorMessage by ref, which is appended to the failure text.
        /// The returned flag is what lets OnSave go ahead or stop.
        /// </summary>
        bool TestConnectionToSQL(bool wantSuccessMessage)
        {
            (View as Window).Cursor = System.Windows.Input.Cursors.Wait;
            string errorMessage = string.Empty;
            bool success = DatabaseController.TestSqlConnection(ServerName, InstanceName, UseIntegratedSecurity, Username, Password, ref errorMessage);
            (View as Window).Cursor = System.Windows.Input.Cursors.Arrow;
            if (!success)
            {
                System.Windows.MessageBox.Show(
                    "Connection to SQL Server could not be established.  Check the entered information and correct where necessary.\r\n\r\n" + errorMessage,
                    "SQL Connection Error",
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                return false;
            }
            else
            {
                // Only the Test button passes true; a save that passes the check goes on silently.
                if (wantSuccessMessage)
                {
                    System.Windows.MessageBox.Show(
                        "Connection to SQL Server successfull.",
                        "SQL Connection Success",
                        MessageBoxButton.OK);
                }

                return true;
            }
        }

        /// <summary>
        /// Setting DialogResult to false closes the dialog without copying any property back to the
        /// configuration.
        /// </summary>
        void Cancel()
        {
            ((Window)View).DialogResult = false;
        }
    }
}
