// Plain stand-in for the Crystal Reports engine's ReportDocument: it loads no template layout,
// only keeps the template's path, its data source and its parameter values.
using System.Data;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument
	{
		public string FileName { get; private set; }

		public DataSet DataSource { get; private set; }

		/// <summary>
		/// Every parameter name the caller asks for is a field of the report.
		/// </summary>
		public ParameterFields ParameterFields { get; } = new ParameterFields();

		public void Load(string filename)
		{
			if (!File.Exists(filename))
			{
				throw new FileNotFoundException("Report template not found.", filename);
			}
			FileName = filename;
		}

		public void SetDataSource(DataSet dataSet)
		{
			DataSource = dataSet;
		}

		public void Close()
		{
			DataSource = null;
		}
	}
}
