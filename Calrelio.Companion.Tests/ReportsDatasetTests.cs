/*
 * Checks the typed ReportsDataset that reports are built from: the Transactions and Identifiers
 * tables, their column counts, names, order and types, and the values their generated Add…Row
 * methods store. The Add helper passes each Transaction field in column order, putting 0 for a
 * null number and DateTime.MinValue for a null date but leaving null strings as they are, so a row
 * from an empty Transaction shows which columns end up DBNull.
 */
using System;
using System.Data;
using System.Linq;
using Calrelio.Companion.Data.Model;
using Calrelio.Companion.Data.Reports;
using Xunit;

namespace Calrelio.Companion.Tests
{
    public class ReportsDatasetTests
    {
        /// <summary>
        /// Adds a transaction as ReportsViewModel.OnRunReport does.
        /// </summary>
        static DataRow Add(ReportsDataset ds, Transaction t)
        {
            // The 69 arguments must follow the table's column order; the column count asserted
            // below is also 69.
            return ds.Transactions.AddTransactionsRow(
                t.ContinuousNumber ?? 0, t.GrossWeight ?? 0, t.TareWeight ?? 0, t.NetWeight ?? 0, t.GrossAccum ?? 0, t.NetAccum ?? 0,
                t.Scale1Gross ?? 0, t.Scale2Gross ?? 0, t.Scale3Gross ?? 0, t.Unit, t.Count ?? 0, t.PieceWeight ?? 0,
                t.TransactionDate ?? DateTime.MinValue, t.AverageWeight ?? 0, t.Identifier1, t.Identifier2, t.Identifier3, t.Identifier4,
                t.Axle01 ?? 0, t.Axle02 ?? 0, t.Axle03 ?? 0, t.Axle04 ?? 0, t.Axle05 ?? 0, t.Axle06 ?? 0, t.Axle07 ?? 0, t.Axle08 ?? 0, t.Axle09 ?? 0,
                t.Header1, t.Header2, t.Header3, t.Reference1, t.Reference2, t.Reference3, t.BatchCycle ?? 0, t.BatchWeight ?? 0,
                t.Ingredient01, t.Ingredient02, t.Ingredient03, t.Ingredient04, t.Ingredient05, t.Ingredient06, t.Ingredient07, t.Ingredient08,
                t.Ingredient09, t.Ingredient10, t.Ingredient11, t.Ingredient12, t.Ingredient13, t.Ingredient14, t.Ingredient15, t.Ingredient16,
                t.IngredientWeight01 ?? 0, t.IngredientWeight02 ?? 0, t.IngredientWeight03 ?? 0, t.IngredientWeight04 ?? 0,
                t.IngredientWeight05 ?? 0, t.IngredientWeight06 ?? 0, t.IngredientWeight07 ?? 0, t.IngredientWeight08 ?? 0,
                t.IngredientWeight09 ?? 0, t.IngredientWeight10 ?? 0, t.IngredientWeight11 ?? 0, t.IngredientWeight12 ?? 0,
                t.IngredientWeight13 ?? 0, t.IngredientWeight14 ?? 0, t.IngredientWeight15 ?? 0, t.IngredientWeight16 ?? 0,
                t.TotalWeight ?? 0, t.IndicatorId ?? 0);
        }

        [Fact]
        public void HoldsTheRowsAddedAsTheReportsScreenAddsThem()
        {
            var ds = new ReportsDataset();
            var date = new DateTime(2024, 3, 5, 13, 30, 0);

            DataRow full = Add(ds, new Transaction { ContinuousNumber = 17, GrossWeight = 1200.5, Unit = "lb", TransactionDate = date, Identifier4 = "D", Axle09 = 9, Ingredient16 = "SALT", IngredientWeight16 = 1.5, IndicatorId = 3 });
            Add(ds, new Transaction());
            DataRow id = ds.Identifiers.AddIdentifiersRow("ID1", 3, "2", 2.5, 100, 4, "R", 1, 2, 3, 6);

            // The typed property and a lookup by name give the same table object, so rows added
            // through one are seen through the other.
            Assert.Same(ds.Tables["Transactions"], ds.Transactions);
            Assert.Equal(69, ds.Transactions.Columns.Count);
            Assert.Equal(2, ds.Transactions.Rows.Count);
            // Assert.Equal compares the boxed values with their types, so 9.0 pins Axle09 as a
            // double column while 17 and 3 pin ContinuousNumber and IndicatorId as ints.
            Assert.Equal(new object[] { 17, 1200.5, "lb", date, "D", 9.0, "SALT", 1.5, 3 },
                new[] { "ContinuousNumber", "GrossWeight", "Unit", "TransactionDate", "Identifier4", "Axle09", "Ingredient16", "IngredientWeight16", "IndicatorId" }.Select(x => full[x]));
            DataRow empty = ds.Transactions.Rows[1];
            // A null string is stored as DBNull, while the date and TotalWeight hold the fallbacks
            // the Add helper put in: DateTime.MinValue and 0.0.
            Assert.Equal(DBNull.Value, empty["Unit"]);
            Assert.Equal(DateTime.MinValue, empty["TransactionDate"]);
            Assert.Equal(0.0, empty["TotalWeight"]);
            Assert.Same(ds.Tables["Identifiers"], ds.Identifiers);
            // The int arguments 100, 1, 2 and 3 come back as doubles, so those four columns are
            // double; IndicatorId, AccumLoads and CycleCount stay int.
            Assert.Equal(new object[] { "ID1", 3, "2", 2.5, 100.0, 4, "R", 1.0, 2.0, 3.0, 6 }, id.ItemArray);
            Assert.Equal(new[] { "Id", "IndicatorId", "TareFlag", "TareWeight", "AccumWeight", "AccumLoads", "ReferenceId", "FastCutoffWeight", "SlowCutoffWeight", "TrimWeight", "CycleCount" },
                ds.Identifiers.Columns.Cast<DataColumn>().Select(x => x.ColumnName));
        }
    }
}
