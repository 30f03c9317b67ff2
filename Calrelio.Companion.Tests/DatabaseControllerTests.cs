using System;
using System.IO;
using System.Linq;
using System.Data.SqlServerCe;
using Calrelio.Companion.Controllers;
using Calrelio.Companion.Data.Model;
using Calrelio.Companion.Data.Reports.ReportsDatasetTableAdapters;
using Xunit;

namespace Calrelio.Companion.Tests
{
    public class DatabaseControllerTests
    {
        readonly string _dataPath;

        /// <summary>
        /// Each test works on a new database file in the temp directory.
        /// </summary>
        public DatabaseControllerTests()
        {
            TestDrive.ResetConfiguration();
            _dataPath = Path.Combine(new TestDrive().Path, "data", "companion.sdf");
            ApplicationController.GetConfiguration().DataPath = _dataPath;
            DatabaseController.DbCnxn = null;
        }

        static Transaction NewTransaction()
        {
            return new Transaction
            {
                ContinuousNumber = 17, GrossWeight = 1200.5, TareWeight = 200, NetWeight = 1000.5, Unit = "lb",
                TransactionDate = new DateTime(2024, 3, 5, 13, 30, 0), Identifier1 = "TRUCK1", IndicatorId = 3
            };
        }

        [Fact]
        public void StoresAndQueriesIdentifiersAndTransactionsInTheDatabaseFile()
        {
            DatabaseController.AddId(new Identifier { Id = "ID1", TareFlag = "1", TareWeight = 2.5, AccumLoads = 3 });
            DatabaseController.AddTransaction(NewTransaction());

            Assert.True(File.Exists(_dataPath));
            Assert.True(DatabaseController.ContainsId(new Identifier { Id = "ID1" }));
            Assert.False(DatabaseController.ContainsId(new Identifier { Id = "ID2" }));
            Identifier id = DatabaseController.GetIds().Single();
            Assert.Equal(new object[] { "ID1", "1", 2.5, 3 }, new object[] { id.Id, id.TareFlag, id.TareWeight, id.AccumLoads });
            Transaction transaction = DatabaseController.GetTransactions().Single();
            Assert.Equal(1000.5, transaction.NetWeight);
            Assert.Equal(new DateTime(2024, 3, 5, 13, 30, 0), transaction.TransactionDate);

            DatabaseController.RemoveTransaction(transaction.Id);
            DatabaseController.RemoveId("ID1");

            Assert.Empty(DatabaseController.GetTransactions());
            Assert.Empty(DatabaseController.GetIds());
        }

        [Fact]
        public void RowsSurviveIntoANewConnectionOnTheSameFile()
        {
            DatabaseController.AddTransaction(NewTransaction());
            DatabaseController.DbCnxn.Close();
            DatabaseController.DbCnxn = null;

            Assert.Equal("TRUCK1", DatabaseController.GetTransactions().Single().Identifier1);
        }

        [Fact]
        public void ContainsTransactionComparesEveryColumnButIdWithNullEqualToNull()
        {
            DatabaseController.AddTransaction(NewTransaction());

            Transaction differentId = NewTransaction();
            differentId.Id = 99;
            Transaction otherWeight = NewTransaction();
            otherWeight.GrossWeight = 1200.25;
            Transaction nullOnOneSide = NewTransaction();
            nullOnOneSide.Unit = null;
            Transaction valueOnOneSide = NewTransaction();
            valueOnOneSide.Count = 1;

            Assert.True(DatabaseController.ContainsTransaction(differentId));
            Assert.False(DatabaseController.ContainsTransaction(otherWeight));
            Assert.False(DatabaseController.ContainsTransaction(nullOnOneSide));
            Assert.False(DatabaseController.ContainsTransaction(valueOnOneSide));
        }

        [Fact]
        public void UpdateIdChangesTheStoredRowAndRemovingAnUnknownIdChangesNothing()
        {
            DatabaseController.AddId(new Identifier { Id = "ID1", TareFlag = "1", TareWeight = 2.5, ReferenceId = "R" });

            DatabaseController.UpdateId(new Identifier { Id = "ID1", TareFlag = "2", TareWeight = 4 });
            DatabaseController.RemoveId("UNKNOWN");

            Identifier stored = DatabaseController.GetIds().Single();
            Assert.Equal("2", stored.TareFlag);
            Assert.Equal(4, stored.TareWeight);
            Assert.Null(stored.ReferenceId);
        }

        [Fact]
        public void TestSqlConnectionFailsWithTheErrorWhenNoServerAnswers()
        {
            string errorMessage = string.Empty;

            Assert.False(DatabaseController.TestSqlConnection("127.0.0.1", string.Empty, false, "sa", "secret", ref errorMessage));
            Assert.NotEmpty(errorMessage);
        }

        [Fact]
        public void TableAdapterInsertsAndUpdatesATransaction()
        {
            DatabaseController.GetTransactions();
            var adapter = new TransactionsTableAdapter { Connection = new SqlCeConnection("Data Source=" + _dataPath) };
            DateTime date = new DateTime(2024, 3, 5, 13, 30, 0);

            adapter.Insert(17, 100, 20, 80, null, null, null, null, null, "kg", null, null, date, null, "ID1", null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 3);
            Transaction inserted = DatabaseController.GetTransactions().Single();
            int updated = adapter.Update(17, 150, 20, 130, null, null, null, null, null, "kg", null, null, date, null, "ID1", null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 3,
                inserted.Id, 17, 100, 20, 80, null, null, null, null, null, null, null, date, null,
                null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, 3, inserted.Id);

            Transaction stored = DatabaseController.GetTransactions().Single();
            Assert.Equal(1, updated);
            Assert.Equal(new double?[] { 150, 20, 130 }, new[] { stored.GrossWeight, stored.TareWeight, stored.NetWeight });
            Assert.Equal(new object[] { "kg", "ID1", 3, date }, new object[] { stored.Unit, stored.Identifier1, stored.IndicatorId, stored.TransactionDate });
        }
    }
}
