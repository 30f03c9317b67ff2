/*
 * Drives a reports screen. It holds the list of report templates, a fixed list of weight units,
 * the date and id filter choices, and a Crystal Reports viewer that is assigned from outside. The
 * constructor sets the defaults and fills the report list. Running a report loads the chosen
 * template and fills a fresh dataset with every transaction and identifier that the database
 * returns. The filter values go to the report as named parameters, and the data itself is not
 * filtered here. The new document is then handed to the viewer, and only after that is the
 * document it replaces closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calrelio.Companion.Gui.Views.DataModels;
using Calrelio.Wpf.ViewModels;
using System.Windows.Input;
using Calrelio.Companion.Controllers;
using System.Collections.ObjectModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using SAPBusinessObjects.WPF.Viewer;
using Calrelio.Companion.Data.Reports;
using System.Reflection;
using Calrelio.Companion.Data.Model;

namespace Calrelio.Companion.Gui.Views.Models
{
	public class ReportsViewModel : ViewModel<IReportsView>
	{
		private ObservableCollection<ReportItemViewModel> _reports = null;

		public ObservableCollection<ReportItemViewModel> Reports { get => _reports; set => SetField(ref _reports, value, () => Reports); }

		private ReportItemViewModel _selectedReport = null;

		public ReportItemViewModel SelectedReport { get => _selectedReport; set => SetField(ref _selectedReport, value, () => SelectedReport); }

		private ObservableCollection<string> _units = null;

		public ObservableCollection<string> Units { get => _units; set => SetField(ref _units, value, () => Units); }

		private string _selectedUnit = null;

		public string SelectedUnit { get => _selectedUnit; set => SetField(ref _selectedUnit, value, () => SelectedUnit); }

		/// <summary>
		/// The five date flags are read in OnRunReport as a chain: last month, then current month,
		/// then current year, then custom dates. The first true flag wins. UseNoDateFilter is never
		/// read there, so when none of the other four is set, both dates stay at 1 Jan 1901.
		/// </summary>
		private bool _useNoDateFilter = false;

		public bool UseNoDateFilter { get => _useNoDateFilter; set => SetField(ref _useNoDateFilter, value, () => UseNoDateFilter); }

		private bool _useLastMonthFilter = false;

		public bool UseLastMonthFilter { get => _useLastMonthFilter; set => SetField(ref _useLastMonthFilter, value, () => UseLastMonthFilter); }

		private bool _useCurrentMonthFilter = false;

		public bool UseCurrentMonthFilter { get => _useCurrentMonthFilter; set => SetField(ref _useCurrentMonthFilter, value, () => UseCurrentMonthFilter); }

		private bool _useCurrentYearFilter = false;

		public bool UseCurrentYearFilter { get => _useCurrentYearFilter; set => SetField(ref _useCurrentYearFilter, value, () => UseCurrentYearFilter); }

		private bool _useCustomDatesFilter = false;

		public bool UseCustomDatesFilter { get => _useCustomDatesFilter; set => SetField(ref _useCustomDatesFilter, value, () => UseCustomDatesFilter); }

		private bool _useIdFilter = false;

		public bool UseIdFilter { get => _useIdFilter; set => SetField(ref _useIdFilter, value, () => UseIdFilter); }

		/// <summary>
		/// These two dates reach the report only when UseCustomDatesFilter is true; they also gate
		/// the run when From is later than To.
		/// </summary>
		private DateTime _selectedDateFrom;

		public DateTime SelectedDateFrom { get => _selectedDateFrom; set => SetField(ref _selectedDateFrom, value, () => SelectedDateFrom); }

		private DateTime _selectedDateTo;

		public DateTime SelectedDateTo { get => _selectedDateTo; set => SetField(ref _selectedDateTo, value, () => SelectedDateTo); }

		/// <summary>
		/// Sent as the Id_Filter parameter only while UseIdFilter is true; otherwise an empty
		/// string is sent.
		/// </summary>
		private string _selectedIdFilter;

		public string SelectedIdFilter { get => _selectedIdFilter; set => SetField(ref _selectedIdFilter, value, () => SelectedIdFilter); }

		/// <summary>
		/// Starts null, and a run returns at once until a viewer is assigned.
		/// </summary>
		private CrystalReportsViewer _crViewer = null;

		public CrystalReportsViewer CRViewer { get => _crViewer; set => SetField(ref _crViewer, value, () => CRViewer); }

		/// <summary>
		/// The command is enabled only while a report is selected, through OnCanRunReport.
		/// </summary>
		public ICommand RunReport => _cmds.GetCommand(() => RunReport, OnRunReport, OnCanRunReport);

		// Constructor

		public ReportsViewModel()
			: base(false, false) 
		{
			CRViewer = null;
			Reports = new ObservableCollection<ReportItemViewModel>();
			SelectedReport = null;
			Units = new ObservableCollection<string>() { "lb", "kg", "tn", "t", "oz" };
			// The default unit is read from configuration, not picked from the Units list above.
			SelectedUnit = ApplicationController.GetConfiguration().DefaultReportUnits;
			UseNoDateFilter = true;
			UseLastMonthFilter = false;
			UseCurrentMonthFilter = false;
			UseCurrentYearFilter = false;
			UseCustomDatesFilter = false;
			UseIdFilter = false;
			SelectedDateFrom = DateTime.Today;			
			SelectedDateTo = DateTime.Today;
			SelectedIdFilter = string.Empty;

			// This is the only call to OnRefreshReportsList in this class, so the list is filled
			// once, at construction.
			OnRefreshReportsList(null);
		}

		protected override void ViewLoaded()
		{
			base.ViewLoaded();

			// The owner window is set only if the viewer was assigned before the view loaded; a
			// viewer assigned later gets no owner here.
			if (CRViewer != null)
			{
				CRViewer.Owner = Window.GetWindow(View as FrameworkElement);
			}
		}

		private bool OnCanRunReport(object obj)
		{
			return SelectedReport != null;
		}
		private void OnRunReport(object obj)
		{
			// Declared outside the try, so a run that fails can close its new document.
			ReportDocument doc = null;
			try
			{
				// These guards return before the wait cursor is set, so nothing needs to be
				// restored and no message is shown.
				if (CRViewer == null)
				{
					return;
				}

				if (SelectedUnit == null)
				{
					return;
				}

				// An inverted range stops the run only when the custom dates are in use; the preset
				// filters do not read them.
				if (UseCustomDatesFilter && SelectedDateFrom > SelectedDateTo)
				{
					return;
				}

				(ViewCore as System.Windows.Controls.UserControl).Cursor = System.Windows.Input.Cursors.Wait;

				ReportDocument oldDoc = null;
				ViewerCore core = CRViewer.ViewerCore;

				// The document already on show is kept as oldDoc and closed only after the new one
				// is attached, so the viewer never points at a closed document.
				if (core.ReportSource != null)
				{
					CRViewer.Visibility = Visibility.Hidden;
					oldDoc = core.ReportSource as ReportDocument;

					// This is a workaround for a crystal report tooltip engine bug. Null tool tips cause exception if mouse enters on a tooltip area.
					var tooltipfield = typeof(DocumentView).GetField("m_tooltip", BindingFlags.Instance | BindingFlags.NonPublic);
					// The patch reads private fields by name; if either field is not found, the
					// patch is skipped. It reads the first report view of the album and gives it
					// an empty ToolTip when it has none.
					if (tooltipfield != null)
					{
						var albumfield = typeof(ViewerCore).GetField("reportAlbum", BindingFlags.Instance | BindingFlags.NonPublic);
						if (albumfield != null)
						{
							DocumentView v = ((ReportAlbum)albumfield.GetValue(core)).ReportViews[0] as DocumentView;
							if (tooltipfield.GetValue(v) == null)
							{
								tooltipfield.SetValue(v, new ToolTip());
							}
						}
					}

					CRViewer.Visibility = Visibility.Visible;
				}

				// Clears the parameter info left from the previous report before the new document
				// is attached.
				core.ParameterFieldInfo = null;

				// Both dates keep this value when no date flag applies, so the report still
				// receives both parameters.
				DateTime startDateTime = new DateTime(1901, 1, 1);
				DateTime endDateTime = new DateTime(1901, 1, 1);
				DateTime today = DateTime.Today;

				// The previous month is found by hand. In January the month wraps to 12 and the
				// year drops by one, giving 1 Dec to 31 Dec of the prior year. In March the range
				// starts on 1 Feb; adding a month gives 1 Mar, and taking off a day gives 28 or 29
				// Feb.
				if (UseLastMonthFilter)
				{
					int month = today.Month;
					int year = today.Year;
					if (month == 1)
					{
						month = 12;
						year--;
					}
					else
					{
						month--;
					}
					startDateTime = new DateTime(year, month, 1);
					endDateTime = startDateTime;
					endDateTime = endDateTime.AddMonths(1);
					endDateTime = endDateTime.AddDays(-1);
				}
				else if (UseCurrentMonthFilter)
				{
					// The end is the first of next month less a day, so any day in April yields 1
					// Apr to 30 Apr.
					int year = today.Year;
					int month = today.Month;
					startDateTime = new DateTime(year, month, 1);
					endDateTime = startDateTime;
					endDateTime = endDateTime.AddMonths(1);
					endDateTime = endDateTime.AddDays(-1);
				}
				else if (UseCurrentYearFilter)
				{
					// The first of next year less a day gives 1 Jan to 31 Dec of the current year.
					int year = today.Year;
					startDateTime = new DateTime(year, 1, 1);
					endDateTime = startDateTime;
					endDateTime = endDateTime.AddYears(1);
					endDateTime = endDateTime.AddDays(-1);
				}
				else if (UseCustomDatesFilter)
				{
					startDateTime = SelectedDateFrom;
					endDateTime = SelectedDateTo;
				}

				ParameterDiscreteValue startDate = new ParameterDiscreteValue();
				startDate.Value = startDateTime;

				ParameterDiscreteValue endDate = new ParameterDiscreteValue();
				endDate.Value = endDateTime;

				ParameterDiscreteValue useUSDF = new ParameterDiscreteValue();
				useUSDF.Value = ApplicationController.GetConfiguration().UseUSADateFormat;

				ParameterDiscreteValue idFilter = new ParameterDiscreteValue();
				idFilter.Value = UseIdFilter ? SelectedIdFilter : string.Empty;

				ParameterDiscreteValue unit = new ParameterDiscreteValue();
				unit.Value = SelectedUnit;

				// Starts at 0 and is overwritten further down with the longest count of decimal
				// places found in the gross weights.
				ParameterDiscreteValue dpp = new ParameterDiscreteValue();
				dpp.Value = 0;

				// A template that fails to load shows its message and resets the cursor; the
				// viewer keeps its old document.
				try
				{
					doc = new ReportDocument();
					doc.Load(SelectedReport.Path);
				}
				catch (Exception exc1)
				{
					System.Windows.MessageBox.Show(exc1.Message);
					// Without its template there is no report to run, and the viewer keeps what it
					// shows.
					doc?.Close();
					(ViewCore as System.Windows.Controls.UserControl).Cursor = System.Windows.Input.Cursors.Arrow;
					return;
				}

				var configuration = ApplicationController.GetConfiguration();

				int longestweight = 0;

				ReportsDataset ds = new ReportsDataset();

				// A null result adds no rows. Each null numeric field becomes 0 and a null date
				// becomes DateTime.MinValue before the row is added.
				var transactions = DatabaseController.GetTransactions();
				if (transactions != null)
				{
					foreach (Transaction transaction in transactions)
					{
						ds.Transactions.AddTransactionsRow(
							transaction.ContinuousNumber ?? 0,
							transaction.GrossWeight ?? 0,
							transaction.TareWeight ?? 0,
							transaction.NetWeight ?? 0,
							transaction.GrossAccum ?? 0,
							transaction.NetAccum ?? 0,
							transaction.Scale1Gross ?? 0,
							transaction.Scale2Gross ?? 0,
							transaction.Scale3Gross ?? 0,
							transaction.Unit,
							transaction.Count ?? 0,
							transaction.PieceWeight ?? 0,
							transaction.TransactionDate ?? DateTime.MinValue,
							transaction.AverageWeight ?? 0,
							transaction.Identifier1,
							transaction.Identifier2,
							transaction.Identifier3,
							transaction.Identifier4,
							transaction.Axle01 ?? 0,
							transaction.Axle02 ?? 0,
							transaction.Axle03 ?? 0,
							transaction.Axle04 ?? 0,
							transaction.Axle05 ?? 0,
							transaction.Axle06 ?? 0,
							transaction.Axle07 ?? 0,
							transaction.Axle08 ?? 0,
							transaction.Axle09 ?? 0,
							transaction.Header1,
							transaction.Header2,
							transaction.Header3,
							transaction.Reference1,
							transaction.Reference2,
							transaction.Reference3,
							transaction.BatchCycle ?? 0,
							transaction.BatchWeight ?? 0,
							transaction.Ingredient01,
							transaction.Ingredient02,
							transaction.Ingredient03,
							transaction.Ingredient04,
							transaction.Ingredient05,
							transaction.Ingredient06,
							transaction.Ingredient07,
							transaction.Ingredient08,
							transaction.Ingredient09,
							transaction.Ingredient10,
							transaction.Ingredient11,
							transaction.Ingredient12,
							transaction.Ingredient13,
							transaction.Ingredient14,
							transaction.Ingredient15,
							transaction.Ingredient16,
							transaction.IngredientWeight01 ?? 0,
							transaction.IngredientWeight02 ?? 0,
							transaction.IngredientWeight03 ?? 0,
							transaction.IngredientWeight04 ?? 0,
							transaction.IngredientWeight05 ?? 0,
							transaction.IngredientWeight06 ?? 0,
							transaction.IngredientWeight07 ?? 0,
							transaction.IngredientWeight08 ?? 0,
							transaction.IngredientWeight09 ?? 0,
							transaction.IngredientWeight10 ?? 0,
							transaction.IngredientWeight11 ?? 0,
							transaction.IngredientWeight12 ?? 0,
							transaction.IngredientWeight13 ?? 0,
							transaction.IngredientWeight14 ?? 0,
							transaction.IngredientWeight15 ?? 0,
							transaction.IngredientWeight16 ?? 0,
							transaction.TotalWeight ?? 0,
							transaction.IndicatorId ?? 0);

						// Decimal places are counted from the gross weight's text. For example,
						// "12.345" has its '.' at index 2, and "345" gives 3. A text with no '.'
						// leaves longestweight unchanged.
						string str = transaction.GrossWeight.ToString();
						int idx;

						if ((idx = str.IndexOf('.')) > -1)
						{
							int len = str.Substring(idx + 1).Length;
							if (len > longestweight)
							{
								longestweight = len;
							}
						}
					}
				}

				// Identifiers are added in full, with no filter applied, in the same way as the
				// transactions.
				var ids = DatabaseController.GetIds();
				if (ids != null)
				{
					foreach(Identifier element in ids)
					{
						ds.Identifiers.AddIdentifiersRow(
							element.Id,
							element.IndicatorId ?? 0,
							element.TareFlag,
							element.TareWeight ?? 0,
							element.AccumWeight ?? 0,
							element.AccumLoads ?? 0,
							element.ReferenceId,
							element.FastCutoffWeight ?? 0,
							element.SlowCutoffWeight ?? 0,
							element.TrimWeight ?? 0,
							element.CycleCount ?? 0);
					}
				}

				// The decimal count is capped at 10, so a weight with 12 decimals sends 10.
				if (longestweight > 10)
				{
					longestweight = 10;
				}

				dpp.Value = longestweight;

				// The data source is set before the parameter values are added.
				doc.SetDataSource(ds);

				// Each value is bound by parameter name, so the names here must match those
				// defined in the template.
				ParameterField field = doc.ParameterFields["US_Date_Format"];
				if (field != null)
				{
					field.CurrentValues.Add(useUSDF);
				}

				field = doc.ParameterFields["Weight_Unit"];
				if (field != null)
				{
					field.CurrentValues.Add(unit);
				}

				field = doc.ParameterFields["Start_Date"];
				if (field != null)
				{
					field.CurrentValues.Add(startDate);
				}

				field = doc.ParameterFields["End_Date"];
				if (field != null)
				{
					field.CurrentValues.Add(endDate);
				}

				field = doc.ParameterFields["Id_Filter"];
				if (field != null)
				{
					field.CurrentValues.Add(idFilter);
				}

				field = doc.ParameterFields["DPP"];
				if (field != null)
				{
					field.CurrentValues.Add(dpp);
				}

				// The new document replaces the old one in the viewer; the side panel is then
				// hidden.
				core.ReportSource = doc;
				core.ToggleSidePanel = SAPBusinessObjects.WPF.Viewer.Constants.SidePanelKind.None;

				if (oldDoc != null)
				{
					oldDoc.Close();
				}

				(ViewCore as System.Windows.Controls.UserControl).Cursor = System.Windows.Input.Cursors.Arrow;
			}
			catch (Exception e)
			{
				// Unlike the try block, this path checks that ViewCore is a UserControl before it
				// resets the cursor.
				var control = ViewCore as System.Windows.Controls.UserControl;
				if (control != null)
				{
					control.Cursor = System.Windows.Input.Cursors.Arrow;
				}

				// A new document that did not reach the viewer is closed.
				if (doc != null && CRViewer.ViewerCore.ReportSource != doc)
				{
					doc.Close();
				}

				// Shows the full exception text, including the stack trace, rather than only the
				// message.
				MessageBox.Show(e.ToString());
			}
		}

		private void OnRefreshReportsList(object param)
		{
			// Report file paths come from ReportsController. When the result is null or empty, the
			// current list is left as it is; otherwise the list is cleared and rebuilt with one
			// item per path.
			List<string> listOfFiles = ReportsController.GetReports()?.ToList();
			if (listOfFiles != null && listOfFiles.Count() > 0)
			{
				if (Reports.Count > 0)
				{
					Reports.Clear();
				}

				foreach (string file in listOfFiles)
				{
					Reports.Add(new ReportItemViewModel(file));
				}
			}
		}
	}
}
