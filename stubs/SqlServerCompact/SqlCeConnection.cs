// Stand-in for SQL Server Compact 4.0's SqlCeConnection: a connection to the database file named by
// Data Source, kept through SQLite.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeConnection : DbConnection
	{
		public SqlCeConnection() : this(string.Empty)
		{
		}

		public SqlCeConnection(string connectionString)
		{
			Inner = new SQLiteConnection(connectionString);
			Inner.StateChange += (sender, e) => OnStateChange(e);
		}

		internal SQLiteConnection Inner { get; }

		/// <summary>
		/// The path of the database file.
		/// </summary>
		internal string FilePath
		{
			get { return (string)new DbConnectionStringBuilder { ConnectionString = ConnectionString }["Data Source"]; }
		}

		public override string ConnectionString
		{
			get { return Inner.ConnectionString; }
			set { Inner.ConnectionString = value; }
		}

		public override string Database { get { return Inner.Database; } }

		public override string DataSource { get { return FilePath; } }

		public override string ServerVersion { get { return Inner.ServerVersion; } }

		public override ConnectionState State { get { return Inner.State; } }

		protected override DbProviderFactory DbProviderFactory { get { return SqlCeProviderFactory.Instance; } }

		public override void ChangeDatabase(string databaseName)
		{
			Inner.ChangeDatabase(databaseName);
		}

		/// <summary>
		/// Opening a path with no file creates an empty database here, as SQLite does unless
		/// FailIfMissing is set, while SQL Server Compact throws because the file cannot be found.
		/// </summary>
		public override void Open()
		{
			Inner.Open();
		}

		public override void Close()
		{
			Inner.Close();
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new SqlCeTransaction(this, Inner.BeginTransaction(isolationLevel));
		}

		protected override DbCommand CreateDbCommand()
		{
			return new SqlCeCommand { Connection = this };
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Inner.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
