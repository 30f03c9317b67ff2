using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using System.Runtime.InteropServices;
using Calrelio.Wpf.ViewModels;
using Calrelio.Wpf.Services;
using Calrelio.Companion.Gui.Views.DataModels;
using Calrelio.Companion.Data;
using Calrelio.Companion.Data.Model;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Calrelio.Companion.Controllers;
using System.Windows.Interop;
using System.Windows.Media;
using Microsoft.Win32;
using System.Windows;
using System.Threading;
using System.Windows.Forms;

namespace Calrelio.Companion.Gui.Views.Models
{
	public class CompanionViewModel : ViewModel<ICompanionView>
	{
		private DataTablesViewModel _dataTablesVM;
		private ReportsViewModel _reportsVM;
		private UsbTransferViewModel _usbImportVM;
		private UsbTransferViewModel _usbExportVM;
		private IView _currentView;
		private IntPtr _notificationHandle;

		#region Constants required for listening for USB device changes
		#region Constants
		private const int WM_DEVICECHANGE = 0x0219;
		private const int DBT_DEVICEARRIVAL = 0x8000;
		private const int DBT_DEVICEQUERYREMOVE = 0x8001;
		private const int DBT_DEVICEQUERYREMOVEFAILED = 0x8002;
		private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
		private const int DBT_DEVTYP_DEVICEINTERFACE = 5;
		private const int DBT_DEVTYP_HANDLE = 6;
		private const int DBT_DEVTYP_OEM = 0;
		private const int DBT_DEVTYP_PORT = 3;
		private const int DBT_DEVTYP_VOLUME = 2;
		private const int DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;
		private const int DEVICE_NOTIFY_SERVICE_HANDLE = 0x00000001;
		private const int DEVICE_NOTIFY_ALL_INTERFACE_CLASSES = 0x00000004;
		#endregion Constants

		#region Structures and Enums
		private struct DEV_BROADCAST_DEVICEINTERFACE
		{
			public int dbcc_size;
			public int dbcc_devicetype;
			public int dbcc_reserved;
			public Guid dbcc_classguid;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
			public string dbcc_name;
		}
		private struct DEV_BROADCAST_HDR
		{
			public int dbch_size;
			public int dbch_devicetype;
			public int dbch_reserved;
		}
		private struct DEV_BROADCAST_VOLUME
		{
			public int dbcv_size;
			public int dbcv_devicetype;
			public int dbcv_reserved;
			public int dbcv_uintmask;
		}
		#endregion Structures and Enums

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern IntPtr RegisterDeviceNotification(
			IntPtr hwnd, 
			IntPtr notificationFilter, 
			int flags); 

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		internal static extern int UnregisterDeviceNotification(
			IntPtr hwnd);
		#endregion Constants required for listening for USB device changes

		/// <summary>
		/// This captures the context of the thread that constructs the view model. Device messages
		/// are posted back through it, so it is null unless construction happens on the UI thread.
		/// </summary>
		private readonly SynchronizationContext _context = SynchronizationContext.Current;	// Context is captured when created

		public CompanionViewModel()
			: base(false, false)
		{
			_dataTablesVM = new DataTablesViewModel();
			_reportsVM = new ReportsViewModel();
			_usbImportVM = null;
			_usbExportVM = null;
			CurrentView = _dataTablesVM.CreateView();
		}

		public event EventHandler WantsClose;
		public IView CurrentView
		{
			get { return _currentView; }
			set { SetField(ref _currentView, value, () => CurrentView); }
		}

		/// <summary>
		/// Raised when the window is loaded.
		/// This is a good place to hook external wndprocs!
		/// </summary>
		protected override void ViewLoaded()
		{
			base.ViewLoaded();

			// Start listening for windows messages so we'll know when eg USB drives are added/removed.
			HwndSource source = PresentationSource.FromVisual(base.View as Visual) as HwndSource;
			// The hook must be added before registering, so device messages reaching this window's
			// handle have a handler.
			source.AddHook(WindowsProc);

			// Register to receive device interface notifications.
			DEV_BROADCAST_DEVICEINTERFACE usbDeviceType = new DEV_BROADCAST_DEVICEINTERFACE();
			// dbcc_size must be the marshalled size of the structure, not the managed size.
			// Windows checks it against the buffer it receives.
			int size = Marshal.SizeOf(usbDeviceType);

			usbDeviceType.dbcc_size = size;
			usbDeviceType.dbcc_devicetype = DBT_DEVTYP_DEVICEINTERFACE;

			IntPtr buffer = Marshal.AllocHGlobal(size);

			Marshal.StructureToPtr(usbDeviceType, buffer, true);
			// DEVICE_NOTIFY_ALL_INTERFACE_CLASSES makes the filter's class GUID ignored, so a zero
			// GUID still receives arrivals of every interface class. A zero handle means
			// registration failed, and the unload path then passes that zero handle to
			// UnregisterDeviceNotification.
			_notificationHandle = RegisterDeviceNotification(source.Handle, buffer, DEVICE_NOTIFY_ALL_INTERFACE_CLASSES);
			// Registration copies the filter, so its buffer is freed at once.
			Marshal.FreeHGlobal(buffer);
			if (_notificationHandle == IntPtr.Zero)
				System.Windows.MessageBox.Show("Register Device Notification Failed.");
		}

		/// <summary>
		/// Raised when the window is unloaded.
		/// This is a good place to unhook external wndprocs!
		/// </summary>
		protected override void ViewUnloaded()
		{
			// Stop listening for windows messages
			HwndSource source = PresentationSource.FromVisual(base.View as Visual) as HwndSource;

			// Unregister for notifications
			if (UnregisterDeviceNotification(_notificationHandle) == 0)
				System.Windows.MessageBox.Show("Unregister Device Notifications Failed.");
			// The handle is cleared so a later unload never unregisters the same handle twice.
			_notificationHandle = IntPtr.Zero;

			// The hook is removed only after unregistering, so no notification is still being
			// delivered while the handler is detached.
			source.RemoveHook(WindowsProc);
			base.ViewUnloaded();
		}

		#region Routed Commands

		public ICommand ShowReportsView
		{
			get
			{
				return _cmds.GetCommand(() => ShowReportsView, OnShowReportsView);
			}
		}

		public ICommand ShowDataTablesView
		{
			get
			{
				return _cmds.GetCommand(() => ShowDataTablesView, OnShowDataTablesView);
			}
		}

		public ICommand ShowConfigurationView
		{
			get
			{
				return _cmds.GetCommand(() => ShowConfigurationView, OnShowConfigurationView);
			}
		}

		public ICommand LookForDataDrivesToImport
		{
			get
			{
				return _cmds.GetCommand(() => LookForDataDrivesToImport, OnLookForDataDrivesToImport);
			}
		}

		public ICommand ExportIdentifiers
		{
			get
			{
				return _cmds.GetCommand(() => ExportIdentifiers, OnExportIdentifiers);
			}
		}

		public ICommand ViewAbout
		{
			get
			{
				return _cmds.GetCommand(() => ViewAbout, OnViewAbout);
			}
		}

		public ICommand Exit
		{
			get
			{
				return _cmds.GetCommand(() => Exit, OnExit);
			}
		}

		public ICommand ViewHelpContents
		{
			get
			{
				return _cmds.GetCommand(() => ViewHelpContents, OnViewHelpContents);
			}
		}

		/// <summary>
		/// This only asks external windows to close and does not close the main window itself.
		/// </summary>
		public void CloseApplication()
		{
			// If there exist any external modal windows to the app, close those first.
			// That will force focus to those windows again, thus triggering a document close/save service.
			VerifyExternalWindowsAreClosed();
		}

		#endregion Routed Commands

		#region Command Handlers

		private void OnShowReportsView(object obj)
		{
			// Switching views closes the current view model's view first, so only one main view is
			// alive at a time. Reselecting the active view does nothing.
			if (!(CurrentView is IReportsView))
			{
				CloseCurrentView();
				CurrentView = _reportsVM.CreateView();
			}
		}

		private void OnShowDataTablesView(object obj)
		{
			if (!(CurrentView is IDataTablesView))
			{
				CloseCurrentView();
				CurrentView = _dataTablesVM.CreateView();
			}
		}

		private void OnShowConfigurationView(object obj)
		{
			ConfigurationViewModel configVM = new ConfigurationViewModel();

			bool? viewResult = configVM.ShowView();
			// Data is reloaded only when the settings dialog is confirmed and the data tables view
			// is showing. Cancelling or closing the dialog changes nothing.
			if (viewResult != null && viewResult.Value == true)
			{
				if (CurrentView is IDataTablesView)
				{
					_dataTablesVM.RefreshData.Execute(null);
				}
			}
		}

		private void OnLookForDataDrivesToImport(object obj)
		{
			List<char> drives = new List<char>();
			// Only ready removable drives are checked. Unready drives would throw when their
			// contents are accessed.
			foreach (DriveInfo drive in DriveInfo.GetDrives().Where(x => (x.IsReady && x.DriveType == DriveType.Removable)))
			{
				// The first character of a root name such as "E:\" is the drive letter.
				if (DriveHasImportableData(drive.Name[0]))
				{
					drives.Add(drive.Name[0]);
				}
			}
			if (drives.Count > 0)
			{
				ImportDataFromDrives(drives.ToArray());
			}
			else
			{
				MessageBoxService.ShowMessageBox("No importable data could be found.", "Import Cancelled");
			}
		}

		private void OnExportIdentifiers(object obj)
		{
			// Only one export window may be open at a time. The field is cleared again in
			// USBExportVM_Closed.
			if (_usbExportVM != null)
			{
				// An existing export wizard is already running.  So inform user they need to close the existing before starting over.
				MessageBoxService.ShowMessageBox("Please close existing export window before attempting another export.");
			}
			else if (CurrentView != null && CurrentView is IDataTablesView)
			{
				// Only identifiers selected in the data tables view are exported. With another
				// view showing, nothing can be selected, so the same prompt is shown.
				List<Identifier> exportIds = new List<Identifier>();
				foreach (IdentifierViewModel data in _dataTablesVM.IdentifierData)
				{
					if (data.IsSelected)
						exportIds.Add(data.GetIdentifier());
				}
				if (exportIds.Count == 0)
				{
					MessageBoxService.ShowMessageBox("Please select identifiers to export to the removable drive.");
				}
				else
				{
					// FindExportableDrive already shows its own message when it returns null, so
					// no second message is needed here.
					List<char> drives = FindExportableDrive();
					if (drives != null && drives.Count > 0)
					{
						_usbExportVM = new UsbTransferViewModel(UsbTransferViewModel.TransferMode.Export);
						foreach (char drive in drives)
						{
							_usbExportVM.AddDrive(drive);
						}
						_usbExportVM.IdsToExport = exportIds;
						_usbExportVM.Closed += USBExportVM_Closed;
						_usbExportVM.ShowView();						
					}
				}
			}
			else
			{
				MessageBoxService.ShowMessageBox("Please select identifiers to export to the removable drive.");
			}

		}

		private void OnViewAbout(object obj)
		{
			AboutViewModel aboutVM = new AboutViewModel();
			aboutVM.ShowView();
		}

		private void OnExit(object obj)
		{
			if (null != WantsClose)
			{
				// Notify any subscribers that we want to close the view.
				WantsClose(this, null);
			}
		}

		private void OnViewHelpContents(object obj)
		{
			Help.ShowHelp(null, ApplicationController.GetHelpFilePath());
		}

		#endregion Command Handlers

		#region Private methods

		private List<char> FindExportableDrive()
		{
			List<char> drives = new List<char>();
			foreach (DriveInfo drive in DriveInfo.GetDrives().Where(x => (x.IsReady && x.DriveType == DriveType.Removable)))
			{
				// A drive qualifies for export when it holds a configuration for any supported
				// model, even if it has no recorded data.
				if (DriveHasConfigurationData(drive.Name[0]))
				{
					drives.Add(drive.Name[0]);
				}
			}
			if (drives.Count > 0)
			{
				return drives;
			}
			else
			{
				MessageBoxService.ShowMessageBox("No USB-A formatted removable drive could be found.", "Export Cancelled");
			}
			return null;
		}

		private void CloseCurrentView()
		{
			if (CurrentView != null)
			{
				if (CurrentView is IDataTablesView)
				{
					_dataTablesVM.CloseView();
				}
				else if (CurrentView is IReportsView)
				{
					_reportsVM.CloseView();
				}
				// CurrentView is set to null before a new view is assigned, so bindings see the
				// old view removed.
				CurrentView = null;
			}
		}

		private void VerifyExternalWindowsAreClosed()
		{
			// Ask any existing external windows to close.
			if (_usbExportVM != null)
			{
				// The export window is asked to close before the import window.
				_usbExportVM.CloseView();
			}

			// External windows respond by focusing on that window, which will trigger a document focus event that
			// should invoke a document service save.  Hence, we can close here and have things save and cleanup.
			if (_usbImportVM != null)
			{
				_usbImportVM.CloseView();
			}
		}

		private void RemoveableDeviceInserted(object param)
		{
			// The posted state is the char from ConvertMaskToDriveLetter. A '\0' from an empty
			// mask still passes this check, and the drive check then simply finds nothing.
			if (param != null && param is char)
			{
				char drive = (char)param;
				if (DriveHasImportableData(drive))
				{
					ImportDataFromDrives(drive);
				}
			}
		}

		private void RemoveableDeviceRemoved(object param)
		{
			if (param != null && param is char)
			{
				char drive = (char)param;
				if (_usbImportVM != null)
				{
					_usbImportVM.RemoveDrive(drive);
				}
			}
		}

		private bool DriveHasImportableData(char drive)
		{
			bool hasData = false;
			FileRequest req = new FileRequest();
			req.Drivepath = drive.ToString() + ":\\";

			// For every model supported by Companion...
			foreach (SupportedModels model in Enum.GetValues(typeof(SupportedModels)))
			{
				req.Model = model;
				// If the drive has a config file
				if (UsbDriveController.DriveHasConfigurationData(req))
				{
					// for every mode
					foreach (ModeOfOperation modeOfOp in Enum.GetValues(typeof(ModeOfOperation)))
					{
						req.Mode = modeOfOp;
						// It has importable data.
						if (UsbDriveController.DriveHasImportableData(req))
							hasData = true;
					}
				}
			}

			return hasData;
		}

		private bool DriveHasConfigurationData(char drive)
		{
			bool hasConfigData = false;
			FileRequest req = new FileRequest();
			req.Drivepath = drive.ToString() + ":\\";

			// For every model supported by Companion...
			foreach (SupportedModels model in Enum.GetValues(typeof(SupportedModels)))
			{
				req.Model = model;
				// If the drive has configuration file... it can be exported to.
				if (UsbDriveController.DriveHasConfigurationData(req))
					hasConfigData = true;
			}

			return hasConfigData;
		}

		/// <summary>
		/// Used to import data into application.
		/// </summary>
		/// <param name="drive">Drive to import from</param>
		private void ImportDataFromDrives(char drive)
		{
			ImportDataFromDrives(new char[]{drive});
		}

		private void ImportDataFromDrives(char[] driveList)
		{
			// At most one import window exists at a time. Drives found while it is open are added
			// to it rather than opening a second window.
			if (_usbImportVM == null)
			{
				// Only create/show a window if we don't already have an existing one.
				// You can only import one type of data at a time.
				_usbImportVM = new UsbTransferViewModel(UsbTransferViewModel.TransferMode.Import);
				// The ViewModel can have one, and only one, view associated with it at any one time.
				_usbImportVM.Closed += USBImportVM_Closed;
				_usbImportVM.ShowView();
			}

			// Drives are added after ShowView returns, so this assumes ShowView does not block
			// until the window closes.
			foreach (char drive in driveList)
			{
				_usbImportVM.AddDrive(drive);
			}
		}

		private void USBImportVM_Closed(object sender, EventArgs e)
		{
			// The handler is detached before the field is cleared, so a closed view model keeps no
			// reference back to this object. A later import then starts a fresh window.
			_usbImportVM.Closed -= USBImportVM_Closed;
			_usbImportVM = null;

			// Refresh the datatables to show new data
			if (_dataTablesVM != null)
			{
				_dataTablesVM.RefreshData.Execute(null);
			}
		}

		private void USBExportVM_Closed(object sender, EventArgs e)
		{
			_usbExportVM.Closed -= USBExportVM_Closed;
			_usbExportVM = null;
		}

		#endregion Private methods

		#region Actual code to handle receiving notification when USB drive events happen
		private IntPtr WindowsProc(IntPtr hwnd, int msg, IntPtr wParam,  IntPtr lParam, ref bool handled)
		{
			if (msg == WM_DEVICECHANGE)
			{
				switch (wParam.ToInt32())
				{
					case DBT_DEVICEARRIVAL:
						if (lParam != IntPtr.Zero)
						{
							// Only the common header is read first, because lParam's full layout
							// depends on dbch_devicetype. The volume structure is read only once
							// the type is confirmed.
							DEV_BROADCAST_HDR header = (DEV_BROADCAST_HDR)Marshal.PtrToStructure(lParam, typeof(DEV_BROADCAST_HDR));
							if (header.dbch_devicetype == DBT_DEVTYP_VOLUME)
							{
								DEV_BROADCAST_VOLUME volInfo = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(lParam, typeof(DEV_BROADCAST_VOLUME));
								// The hook runs inside the window procedure, so the drive check
								// and any import window are posted to the captured context instead
								// of running before the message returns.
								_context.Post(RemoveableDeviceInserted, ConvertMaskToDriveLetter(volInfo.dbcv_uintmask));
							}
						}
						break;
					case DBT_DEVICEREMOVECOMPLETE:
						if (lParam != IntPtr.Zero)
						{
							DEV_BROADCAST_HDR header = (DEV_BROADCAST_HDR)Marshal.PtrToStructure(lParam, typeof(DEV_BROADCAST_HDR));
							if (header.dbch_devicetype == DBT_DEVTYP_VOLUME)
							{
								DEV_BROADCAST_VOLUME volInfo = (DEV_BROADCAST_VOLUME)Marshal.PtrToStructure(lParam, typeof(DEV_BROADCAST_VOLUME));
								// A removal only matters to an open import window. The drive is
								// dropped from its list, and no import is started.
								_context.Post(RemoveableDeviceRemoved, ConvertMaskToDriveLetter(volInfo.dbcv_uintmask));
							}
						}
						break;
				}
			}
			// Leaving handled false lets WPF and the default window procedure still process every
			// message, including device changes.
			handled = false;
			return IntPtr.Zero;
		}

		private string GetDeviceFriendlyName(string systemName)
		{
			// The system name is split on '#'. The first three parts give the device branch,
			// serial number and terminator under the Enum registry key. Names with fewer parts
			// return an empty string.
			string[] Parts = systemName.Split('#');
			
			// This should have at least 3 records
			if (Parts.Length >= 3)
			{
				// The first is a combination of the word "usbstor" and "disk&ven_..."; remove the unnecessary text.
				string BranchName = Parts[0].Substring((Parts[0].IndexOf("?") + 2));
				string SerialNum = Parts[1];
				string Terminator = Parts[2];

				// Open key HKLM/SYSTEM/CurrentControlSet/Enum/<BranchName>/<SerialNum>/<Terminator>
				string Path = "SYSTEM\\CurrentControlSet\\Enum\\" + BranchName + "\\" + SerialNum + "\\" + Terminator;

				RegistryKey FriendlyKey = Registry.LocalMachine.OpenSubKey(Path);
				if (FriendlyKey != null)
				{
					object FriendlyName = FriendlyKey.GetValue("FriendlyName");
					if (FriendlyName != null)
						return FriendlyName.ToString();

					// DeviceDesc is the fallback when the key has no FriendlyName value.
					FriendlyName = FriendlyKey.GetValue("DeviceDesc");
					if (FriendlyName != null)
						return FriendlyName.ToString();
				}
			}

			return string.Empty;
		}

		private char ConvertMaskToDriveLetter(int mask)
		{
			char DriveLetter = '\0';
			for (int Index = 0; Index < 26; Index++)
			{
				// Each set bit of the unit mask is one drive letter, bit 0 for A; only the lowest
				// set bit is used. Example: mask 0x14 has bits 2 and 4 set, which gives 'E' and
				// ignores 'G'. A zero mask yields '\0'.
				if ((((mask >> Index) & 1)) == 1)
				{
					DriveLetter = (char)('A' + Index);
					break;
				}
			}
			return DriveLetter;
		}
		#endregion Actual code to handle receiving notification when USB drive events happen
	}
}
