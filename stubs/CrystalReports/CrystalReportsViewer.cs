// Plain stand-in for the Crystal Reports WPF viewer: it renders no report, and shows the data
// tables of the report source in a plain grid, one tab a table.
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using CrystalDecisions.CrystalReports.Engine;

namespace SAPBusinessObjects.WPF.Viewer
{
	public class CrystalReportsViewer : UserControl
	{
		public CrystalReportsViewer()
		{
			ViewerCore = new ViewerCore(this);
		}

		public Window Owner { get; set; }

		public ViewerCore ViewerCore { get; }

		internal void ShowTables(DataSet dataSet)
		{
			TabControl tabs = new TabControl();
			if (dataSet != null)
			{
				foreach (DataTable table in dataSet.Tables)
				{
					tabs.Items.Add(new TabItem { Header = table.TableName, Content = new DataGrid { ItemsSource = table.DefaultView, IsReadOnly = true } });
				}
			}
			Content = tabs;
		}
	}

	public class ViewerCore
	{
		private readonly CrystalReportsViewer _viewer;
		private object _reportSource;

		internal ViewerCore(CrystalReportsViewer viewer)
		{
			_viewer = viewer;
		}

		public object ReportSource
		{
			get { return _reportSource; }
			set
			{
				_reportSource = value;
				ReportDocument document = value as ReportDocument;
				_viewer.ShowTables(document == null ? null : document.DataSource);
			}
		}

		public object ParameterFieldInfo { get; set; }

		/// <summary>
		/// Setting this here only stores the value, unlike the real viewer, where it decides which
		/// side panel is shown.
		/// </summary>
		public Constants.SidePanelKind ToggleSidePanel { get; set; }
	}

	public class DocumentView
	{
	}

	public class ReportAlbum
	{
		public List<DocumentView> ReportViews { get; } = new List<DocumentView>();
	}

	public static class Constants
	{
		public enum SidePanelKind
		{
			None
		}
	}
}
