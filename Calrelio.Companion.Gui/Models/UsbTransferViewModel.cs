/*
 * Runs a dialog that either copies identifiers from the database onto a USB drive or imports
 * identifiers and transactions from it, doing the file work on a thread-pool thread. A command
 * handler checks that a drive is selected, sets IsRunning, shows a wait cursor and queues
 * ExportData or ImportData. Each loops over every SupportedModels value and works only on models
 * whose indicator configuration is found on the drive. The worker reports progress and errors
 * through the SynchronizationContext captured at construction. It ends by posting a results
 * handler that clears IsRunning, which until then blocks closing and further transfers.
 */
using Calrelio.Companion.Controllers;
using Calrelio.Companion.Data;
using Calrelio.Companion.Data.Model;
using Calrelio.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Calrelio.Wpf.Services;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.Design;
using Calrelio.Companion.Gui.Views.DataModels;
using System.Windows.Threading;
using System.Windows.Controls;

namespace Calrelio.Companion.Gui.Views.Models
{
    public class UsbTransferViewModel : ViewModel<IUsbTransferView>
    {
        #region Enums

        /// <summary>
        /// Chosen once in the constructor to set the description text and to decide which of
        /// IsImportMode and IsExportMode is true.
        /// </summary>
        public enum TransferMode
        {
            Export,
            Import
        }

        #endregion

        #region Fields

        /// <summary>
        /// Display strings for the Modes list; UpdateMOO compares SelectedMode against these same
        /// constants, so editing a text here keeps the mapping intact.
        /// </summary>
        private const string AXL = "Axle Weigher";
        private const string BAT = "Batcher";
        private const string CHW = "Checkweigher";
        private const string DFC = "Digital Fill Control";
        private const string IDS = "ID Storage";
        private const string LSW = "Livestock Weigher";
        private const string PLT = "Palletizer";
        private const string PWC = "Preset Weight Comparitor";
        private const string STD = "Standard";

        private bool _isRunning;
        private string _transferButtonText;
        private string _descriptionText;
        private ObservableCollection<DriveItemViewModel> _driveList;
        private DriveItemViewModel _selectedDrive;
        private Int32 _progressMax;
        private Int32 _progressValue;
        private Int32 _progressMin;
        private Boolean _isImportMode;
        private Boolean _isExportMode;
        private ObservableCollection<string> _modes;
        private string _selectedMode;
        private bool _removeExistingIds;
        /// <summary>
        /// Kept in step with SelectedMode by UpdateMOO and read only by ExportData; import tries
        /// every ModeOfOperation instead.
        /// </summary>
        private ModeOfOperation _selectedMOO;

        /// <summary>
        /// Captured on the thread that builds the view model. The worker methods use it with Send
        /// and Post to run property changes and message boxes back on that thread, so construction
        /// has to happen on the UI thread.
        /// </summary>
        private readonly SynchronizationContext _context = SynchronizationContext.Current;

        /// <summary>
        /// Shown on the transfer button. The command handlers switch it to STOP_TRANSF when a
        /// transfer starts and the results handlers switch it back, but the handlers ignore clicks
        /// while IsRunning is true.
        /// </summary>
        private const string START_TRANSF = "Start Transfer";
        private const string STOP_TRANSF = "Stop Transfer";

        #endregion

        #region Constructors

        public UsbTransferViewModel(TransferMode mode) : base(true, false)
        {
            IsRunning = false;
            TransferButtonText = START_TRANSF;
            DriveList = new ObservableCollection<DriveItemViewModel>();
            RemoveExistingIds = false;

            Modes = new ObservableCollection<string>(new string[] { AXL, BAT, CHW, DFC, IDS, LSW, PLT, PWC, STD });

            IdsToExport = null;

            // A maximum of 1 with a value of 0 leaves the bar empty until a transfer sets its own
            // range.
            ProgressMax = 1;
            ProgressValue = 0;
            ProgressMin = 0;

            SelectedDrive = null;

            // A mode outside these two branches would leave DescriptionText unset and both mode
            // flags false.
            if (mode == TransferMode.Export)
            {
                DescriptionText = "Exporting Identifiers to USB";

                IsImportMode = false;
                IsExportMode = true;
            }
            else if (mode == TransferMode.Import)
            {
                DescriptionText = "Importing transactions and identifiers from USB";

                IsImportMode = true;
                IsExportMode = false;
            }

            // The field starts null, so this always counts as a change and sets _selectedMOO to
            // IDS.
            SelectedMode = IDS;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Must be set before an export starts. ExportData merges ids read from the drive into a
        /// copy of this list for each model, and leaves this one unchanged.
        /// </summary>
        public List<Identifier> IdsToExport
        {
            get;
            set;
        }

        public bool IsRunning
        {
            get
            {
                return _isRunning;
            }
            set
            {
                SetField(ref _isRunning, value, () => IsRunning);
            }
        }

        public string TransferButtonText
        {
            get
            {
                return _transferButtonText;
            }
            set
            {
                SetField(ref _transferButtonText, value, () => TransferButtonText);
            }
        }

        public string DescriptionText
        {
            get
            {
                return _descriptionText;
            }
            set
            {
                SetField(ref _descriptionText, value, () => DescriptionText);
            }
        }

        public ObservableCollection<DriveItemViewModel> DriveList
        {
            get
            {
                return _driveList;
            }
            set
            {
                SetField(ref _driveList, value, () => DriveList);
            }
        }

        public DriveItemViewModel SelectedDrive
        {
            get
            {
                return _selectedDrive;
            }
            set
            {
                SetField(ref _selectedDrive, value, () => SelectedDrive);
            }
        }

        public Int32 ProgressMax
        {
            get
            {
                return _progressMax;
            }
            set
            {
                SetField(ref _progressMax, value, () => ProgressMax);
            }
        }

        public Int32 ProgressValue
        {
            get
            {
                return _progressValue;
            }
            set
            {
                SetField(ref _progressValue, value, () => ProgressValue);
            }
        }

        public Int32 ProgressMin
        {
            get
            {
                return _progressMin;
            }
            set
            {
                SetField(ref _progressMin, value, () => ProgressMin);
            }
        }

        public Boolean IsImportMode
        {
            get
            {
                return _isImportMode;
            }
            set
            {
                SetField(ref _isImportMode, value, () => IsImportMode);
            }
        }

        public Boolean IsExportMode
        {
            get
            {
                return _isExportMode;
            }
            set
            {
                SetField(ref _isExportMode, value, () => IsExportMode);
            }
        }

        public ObservableCollection<string> Modes
        {
            get
            {
                return _modes;
            }
            set
            {
                SetField(ref _modes, value, () => Modes);
            }
        }

        public string SelectedMode
        {
            get
            {
                return _selectedMode;
            }
            set
            {
                // UpdateMOO runs only when SetField reports a change, so assigning the current
                // string again leaves _selectedMOO as it is.
                if (SetField(ref _selectedMode, value, () => SelectedMode))
                {
                    UpdateMOO();
                }
            }
        }

        public bool RemoveExistingIds
        {
            get
            {
                return _removeExistingIds;
            }
            set
            {
                SetField(ref _removeExistingIds, value, () => RemoveExistingIds);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// No can-execute check is passed for the two transfer commands, so their handlers do the
        /// checking; only CloseWindow is disabled while a transfer runs.
        /// </summary>
        public ICommand ExportSelectedDrive
        {
            get
            {
                return _cmds.GetCommand(() => ExportSelectedDrive, OnExportSelectedDrive);
            }
        }

        public ICommand ImportSelectedDrive
        {
            get
            {
                return _cmds.GetCommand(() => ImportSelectedDrive, OnImportSelectedDrive);
            }
        }

        public ICommand CloseWindow
        {
            get
            {
                return _cmds.GetCommand(() => CloseWindow, OnCloseWindow, OnCanCloseWindow);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Normalises the letter to a root, e.g. 'e' to "E:\", and adds it only if no entry has
        /// that name, so repeated arrival of the same drive gives one item. The new item reads the
        /// volume label at once.
        /// </summary>
        public void AddDrive(char drive)
        {
		    string driveString = string.Format("{0}:\\", drive).ToUpper();

		    if (DriveList.Where((x) => { return x.DriveName == driveString; }).Count() == 0)
		    {
		        DriveList.Add(new DriveItemViewModel(driveString));
		    }
	    }

	    /// <summary>
	    /// Removes the entry only when exactly one matches. A letter not in the list is ignored,
	    /// and AddDrive keeps duplicates out.
	    /// </summary>
	    public void RemoveDrive(char drive)
        {
		    string driveString = string.Format("{0}:\\", drive).ToUpper();
		    var drives = DriveList.Where((x) => { return x.DriveName == driveString; });

            if (drives != null && drives.Count() == 1)
		    {
                DriveList.Remove(drives.Single());
		    }
	    }

        #endregion

        #region _cmd Handlers

        /// <summary>
        /// Does nothing while a transfer runs. Without a selected drive it shows an error and
        /// starts nothing.
        /// </summary>
        private void OnImportSelectedDrive(object obj)
        {
            if (IsRunning == false)
            {
                if (SelectedDrive == null)
                {
                    ReportError("You must select a drive from the list before performing an import.");
                    return;
                }

                ((ContentControl)View).Cursor = Cursors.Wait;

                // IsRunning is set before the work is queued. From this point until
                // ShowImportResults clears it, a second click, the close command and closing the
                // window are all refused.
                IsRunning = true;
                TransferButtonText = STOP_TRANSF;

                ThreadPool.QueueUserWorkItem(new WaitCallback(ImportData));
            }
        }

        private void OnExportSelectedDrive(object obj)
        {
            if (IsRunning == false)
            {
                if (SelectedDrive == null)
                {
                    ReportError("You must select a drive from the list before performing an export.");
                    return;
                }

                ((ContentControl)View).Cursor = Cursors.Wait;

                IsRunning = true;
                TransferButtonText = STOP_TRANSF;

                ThreadPool.QueueUserWorkItem(new WaitCallback(ExportData));
            }
        }

        /// <summary>
        /// Drives the CloseWindow command's enabled state, which is disabled while IsRunning is
        /// true.
        /// </summary>
        private bool OnCanCloseWindow(object obj)
        {
            if (IsRunning == true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cancels any close request while a transfer runs; otherwise the base class handles it as
        /// usual.
        /// </summary>
        protected override void ViewClosing(CancelEventArgs e)
        {
            if (IsRunning == true)
            {
                e.Cancel = true;
            }
            else
            {
                base.ViewClosing(e);
            }
        }

        private void OnCloseWindow(object obj)
        {
            CloseView();
        }
        #endregion

        #region Private Helpers

        /// <summary>
        /// Runs on a thread-pool thread. For each model with a configuration on the drive, it
        /// copies IdsToExport and then either deletes the drive's id file or merges in drive ids
        /// whose Id is not already in the copy. It then deletes and rewrites that file in the
        /// selected mode. Progress is reset for each model with a maximum of 1, so the bar only
        /// shows whether the current model's file is done.
        /// </summary>
        private void ExportData(object param)
        {
            // Overwritten for each model written, so the final message shows the size of the last
            // file written, not a total. It stays 0 when no configuration is found or no drive is
            // selected.
            int count = 0;
            if (SelectedDrive != null)
            {
                DriveItemViewModel drive = SelectedDrive;
                FileRequest fileReq = new FileRequest();
                fileReq.Drivepath = drive.DriveName;

                int totalIds = IdsToExport.Count;

                // Send blocks this thread until the UI thread has run the callback, so progress
                // updates land in order before the file work continues.
                _context.Send(ResetProgressValue, null);
                _context.Send(SetProgressMaximum, 1);

                foreach (SupportedModels model in Enum.GetValues(typeof(SupportedModels)))
                {
                    _context.Send(ResetProgressValue, null);

                    fileReq.Model = model;
                    IndicatorConfiguration config = IndicatorConfigurationController.ReadConfiguration(fileReq);

                    if (config != null)
                    {
                        fileReq.Configuration = config;
                        fileReq.Mode = _selectedMOO;
                        // Each model's file gets its own copy of the list, so ids merged from one
                        // model's file stay out of the others' and out of later exports.
                        List<Identifier> exportIds = new List<Identifier>(IdsToExport);

                        if (RemoveExistingIds == true)
                        {
                            // With RemoveExistingIds the drive's ids are discarded, and the file
                            // gets only the exported list.
                            IdStorageController.RemoveIdFile(fileReq);
                        }
                        else
                        {
                            IEnumerable<Identifier> driveIds = IdStorageController.ReadIdentifiers(fileReq);
                            if (driveIds != null)
                            {
                                foreach (Identifier driveId in driveIds)
                                {
                                    // Matching is by Id alone, so when both sides have an Id the
                                    // database copy is kept. Each missing drive id goes to the
                                    // front, which reverses their order: exporting A, B against a
                                    // drive file of B, C, D gives D, C, A, B and a count of 4.
                                    IEnumerable<Identifier> findId = exportIds.Where(x => x.Id == driveId.Id);
                                    if (findId == null || findId.Count() == 0)
                                    {
                                        exportIds.Insert(0, driveId);
                                    }
                                }
                            }

                            // The old file is removed here, and WriteIdFile below writes the
                            // merged list in its place.
                            IdStorageController.RemoveIdFile(fileReq);
                        }

                        count = exportIds.Count;
                        fileReq.ExportIds = exportIds;
                        IdStorageController.WriteIdFile(fileReq);

                        _context.Send(IncrementProgress, null);
                    }
                }
            }

            // Post queues the results handler without waiting. It is posted even when no drive was
            // selected, since it is what clears IsRunning and restores the button text.
            _context.Post(ShowExportResults, new int[] { count });
        }

        /// <summary>
        /// Runs on a thread-pool thread. For each model with a configuration on the drive, every
        /// ModeOfOperation is tried. Ids read from the drive are added to the database or update
        /// it, and transactions not yet in the database are added while known ones are counted as
        /// skipped. The progress bar is reset and sized to each id or transaction list in turn.
        /// </summary>
        private void ImportData(object param)
        {
            int newTrans = 0;
            int updatedIds = 0;
            int skippedTrans = 0;
            int newIds = 0;

            if (SelectedDrive != null)
            {
                DriveItemViewModel drive = SelectedDrive;
                FileRequest fileReq = new FileRequest();
                fileReq.Drivepath = drive.DriveName;
                _context.Send(ResetProgressValue, null);
                _context.Send(SetProgressMaximum, 1);

                foreach (SupportedModels model in Enum.GetValues(typeof(SupportedModels)))
                {
                    fileReq.Model = model;
                    IndicatorConfiguration config = IndicatorConfigurationController.ReadConfiguration(fileReq);

                    if (config != null)
                    {
                        fileReq.Configuration = config;

                        foreach (ModeOfOperation moo in Enum.GetValues(typeof(ModeOfOperation)))
                        {
                            fileReq.Mode = moo;

                            IEnumerable<Identifier> ids = IdStorageController.ReadIdentifiers(fileReq);
                            if (ids != null)
                            {
                                _context.Send(ResetProgressValue, null);
                                _context.Send(SetProgressMaximum, ids.Count());
                            }

                            if (ids != null && ids.Count() > 0)
                            {
                                foreach (Identifier id in ids)
                                {
                                    // Unlike export, import lets the drive's copy overwrite an
                                    // existing database record.
                                    if (DatabaseController.ContainsId(id))
                                    {
                                        DatabaseController.UpdateId(id);
                                        updatedIds++;
                                    }
                                    else
                                    {
                                        DatabaseController.AddId(id);
                                        newIds++;
                                    }

                                    _context.Send(IncrementProgress, null);
                                }
                            }

                            IEnumerable<Transaction> trans = TransactionController.ReadTransactions(fileReq);
                            if (trans != null)
                            {
                                _context.Send(ResetProgressValue, null);
                                _context.Send(SetProgressMaximum, trans.Count());
                            }
                            if (trans != null && trans.Count() > 0)
                            {
                                foreach (Transaction t in trans)
                                {
                                    // Transactions already present are counted here and reported
                                    // by ShowImportResults as failed imports.
                                    if (!DatabaseController.ContainsTransaction(t))
                                    {
                                        DatabaseController.AddTransaction(t);
                                        newTrans++;
                                    }
                                    else
                                    {
                                        skippedTrans++;
                                    }

                                    _context.Send(IncrementProgress, null);
                                }

                                // The transaction file is deleted only after a non-empty one was
                                // read; a missing or empty file is left alone. A failed delete is
                                // reported through Send, which waits for ReportError to return
                                // before the loop goes on.
                                if (!TransactionController.DeleteTransactions(fileReq))
                                {
                                    string message = "Could not clear transaction file from the USB drive.  Manually clear this file before return the drive to the indicator.";
                                    _context.Send(ReportError, message);
                                }
                            }
                        }
                    }
                }

                // The array order of newIds, updatedIds, newTrans and skippedTrans must match the
                // indexes read in ShowImportResults.
                _context.Post(ShowImportResults, new int[] { newIds, updatedIds, newTrans, skippedTrans });
            }
            else
            {
                // A null result still resets the cursor, button and IsRunning, but
                // ShowImportResults then shows no message.
                _context.Post(ShowImportResults, null);
            }
        }

        /// <summary>
        /// These three run on the UI thread through _context, so the bound progress properties
        /// change only there.
        /// </summary>
        private void IncrementProgress(object param)
        {
            ProgressValue++;
        }

        /// <summary>
        /// Ignores anything that is not a boxed Int32, leaving the maximum as it was.
        /// </summary>
        private void SetProgressMaximum(object param)
        {
            if (param is Int32)
            {
                ProgressMax = (Int32)param;
            }
        }

        private void ResetProgressValue(object param)
        {
            ProgressValue = 0;
        }

        /// <summary>
        /// Resets the busy state before looking at the results, so it happens even for a null
        /// argument. Example: {2, 5, 10, 0} gives 2 Identifiers Added, 5 Updated and 10
        /// Transactions Successfully Imported, with no failed line because skipped is 0.
        /// </summary>
        private void ShowImportResults(object param)
        {
            ((ContentControl)View).Cursor = Cursors.Arrow;

            TransferButtonText = START_TRANSF;

            IsRunning = false;

            if (param is int[])
            {
                int[] results = (int[])param;
                int newIds = results[0];
                int updIds = results[1];
                int newTrans = results[2];
                int skippedTrans = results[3];

                string message = string.Format("Import Results:\r\n\r\n{0} Identifiers Added\r\n{1} Identifiers Updated", newIds, updIds);
                message += string.Format("\r\n{0} Transactions Successfully Imported", newTrans);

                if (skippedTrans > 0)
                {
                    message += string.Format("\r\n{0} Transactions Failed To Import", skippedTrans);
                }

                MessageBoxService.ShowMessageBox(message, "Import Finished", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Called directly from the command handlers on the UI thread and through Send from the
        /// import worker; a non-string argument shows nothing.
        /// </summary>
        private void ReportError(object param)
        {
            if (param is string)
            {
                MessageBoxService.ShowMessageBox((string)param, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Resets the busy state, then reports the count from ExportData; for {3} the message reads
        /// 3 Identifiers Added.
        /// </summary>
        private void ShowExportResults(object param)
        {
            ((ContentControl)View).Cursor = Cursors.Arrow;

            TransferButtonText = START_TRANSF;

            IsRunning = false;

            if (param is int[])
            {
                int count = ((int[])param)[0];

                string message = string.Format("Export Results:\r\n\r\n{0} Identifiers Added\r\n", count);

                MessageBoxService.ShowMessageBox(message, "Export Finished", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        #endregion

        #region Additional Methods

        /// <summary>
        /// Maps the display string to the enum. Palletizer maps to ModeOfOperation.PKG, and null or
        /// any unlisted string falls back to STD.
        /// </summary>
        private void UpdateMOO()
        {
            switch (SelectedMode)
            {
                case STD:
                    _selectedMOO = ModeOfOperation.STD;
                    break;
                case CHW:
                    _selectedMOO = ModeOfOperation.CHW;
                    break;
                case PWC:
                    _selectedMOO = ModeOfOperation.PWC;
                    break;
                case DFC:
                    _selectedMOO = ModeOfOperation.DFC;
                    break;
                case IDS:
                    _selectedMOO = ModeOfOperation.IDS;
                    break;
                case AXL:
                    _selectedMOO = ModeOfOperation.AXL;
                    break;
                case BAT:
                    _selectedMOO = ModeOfOperation.BAT;
                    break;
                case LSW:
                    _selectedMOO = ModeOfOperation.LSW;
                    break;
                case PLT:
                    _selectedMOO = ModeOfOperation.PKG;
                    break;
                default:
                    _selectedMOO = ModeOfOperation.STD;
                    break;
            }
        }

        #endregion
    }
}
