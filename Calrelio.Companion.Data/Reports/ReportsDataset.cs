using System;
using System.Data;
using System.Reflection;

namespace Calrelio.Companion.Data.Reports
{
	/// <summary>
	/// The data set that the report templates read: the stored transactions and identifiers, in
	/// tables and columns named as the templates name them.
	/// </summary>
	public class ReportsDataset : DataSet
	{
		public ReportsDataset()
			: base("ReportsDataset")
		{
			Transactions = new TransactionsDataTable();
			Identifiers = new IdentifiersDataTable();
			Tables.Add(Transactions);
			Tables.Add(Identifiers);
		}

		public TransactionsDataTable Transactions { get; }

		public IdentifiersDataTable Identifiers { get; }

		/// <summary>
		/// Gives a table the columns of its Add...Row method: the parameters' names, types and
		/// order.
		/// </summary>
		static void AddColumns(DataTable table, string addRowMethod)
		{
			foreach (ParameterInfo parameter in table.GetType().GetMethod(addRowMethod).GetParameters())
			{
				table.Columns.Add(parameter.Name, parameter.ParameterType);
			}
		}

		public class TransactionsDataTable : DataTable
		{
			public TransactionsDataTable()
				: base("Transactions")
			{
				AddColumns(this, "AddTransactionsRow");
			}

			public DataRow AddTransactionsRow(
				int ContinuousNumber,
				double GrossWeight,
				double TareWeight,
				double NetWeight,
				double GrossAccum,
				double NetAccum,
				double Scale1Gross,
				double Scale2Gross,
				double Scale3Gross,
				string Unit,
				int Count,
				double PieceWeight,
				DateTime TransactionDate,
				double AverageWeight,
				string Identifier1,
				string Identifier2,
				string Identifier3,
				string Identifier4,
				double Axle01,
				double Axle02,
				double Axle03,
				double Axle04,
				double Axle05,
				double Axle06,
				double Axle07,
				double Axle08,
				double Axle09,
				string Header1,
				string Header2,
				string Header3,
				string Reference1,
				string Reference2,
				string Reference3,
				int BatchCycle,
				double BatchWeight,
				string Ingredient01,
				string Ingredient02,
				string Ingredient03,
				string Ingredient04,
				string Ingredient05,
				string Ingredient06,
				string Ingredient07,
				string Ingredient08,
				string Ingredient09,
				string Ingredient10,
				string Ingredient11,
				string Ingredient12,
				string Ingredient13,
				string Ingredient14,
				string Ingredient15,
				string Ingredient16,
				double IngredientWeight01,
				double IngredientWeight02,
				double IngredientWeight03,
				double IngredientWeight04,
				double IngredientWeight05,
				double IngredientWeight06,
				double IngredientWeight07,
				double IngredientWeight08,
				double IngredientWeight09,
				double IngredientWeight10,
				double IngredientWeight11,
				double IngredientWeight12,
				double IngredientWeight13,
				double IngredientWeight14,
				double IngredientWeight15,
				double IngredientWeight16,
				double TotalWeight,
				int IndicatorId)
			{
				return Rows.Add(
					ContinuousNumber, GrossWeight, TareWeight, NetWeight, GrossAccum, NetAccum,
					Scale1Gross, Scale2Gross, Scale3Gross, Unit, Count, PieceWeight,
					TransactionDate, AverageWeight, Identifier1, Identifier2, Identifier3, Identifier4,
					Axle01, Axle02, Axle03, Axle04, Axle05, Axle06,
					Axle07, Axle08, Axle09, Header1, Header2, Header3,
					Reference1, Reference2, Reference3, BatchCycle, BatchWeight, Ingredient01,
					Ingredient02, Ingredient03, Ingredient04, Ingredient05, Ingredient06, Ingredient07,
					Ingredient08, Ingredient09, Ingredient10, Ingredient11, Ingredient12, Ingredient13,
					Ingredient14, Ingredient15, Ingredient16, IngredientWeight01, IngredientWeight02, IngredientWeight03,
					IngredientWeight04, IngredientWeight05, IngredientWeight06, IngredientWeight07, IngredientWeight08, IngredientWeight09,
					IngredientWeight10, IngredientWeight11, IngredientWeight12, IngredientWeight13, IngredientWeight14, IngredientWeight15,
					IngredientWeight16, TotalWeight, IndicatorId);
			}
		}

		public class IdentifiersDataTable : DataTable
		{
			public IdentifiersDataTable()
				: base("Identifiers")
			{
				AddColumns(this, "AddIdentifiersRow");
			}

			public DataRow AddIdentifiersRow(
				string Id,
				int IndicatorId,
				string TareFlag,
				double TareWeight,
				double AccumWeight,
				int AccumLoads,
				string ReferenceId,
				double FastCutoffWeight,
				double SlowCutoffWeight,
				double TrimWeight,
				int CycleCount)
			{
				return Rows.Add(
					Id, IndicatorId, TareFlag, TareWeight, AccumWeight, AccumLoads,
					ReferenceId, FastCutoffWeight, SlowCutoffWeight, TrimWeight, CycleCount);
			}
		}
	}
}
