// Stand-in for SQL Server Compact 4.0's provider factory (invariant name
// "System.Data.SqlServerCe.4.0"), making the stand-in's connections, commands and adapters.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeProviderFactory : DbProviderFactory
	{
		public const string InvariantName = "System.Data.SqlServerCe.4.0";

		public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

		private SqlCeProviderFactory()
		{
		}

		public override DbConnection CreateConnection()
		{
			return new SqlCeConnection();
		}

		public override DbCommand CreateCommand()
		{
			return new SqlCeCommand();
		}

		public override DbParameter CreateParameter()
		{
			return new SQLiteParameter();
		}

		public override DbConnectionStringBuilder CreateConnectionStringBuilder()
		{
			return new DbConnectionStringBuilder();
		}

		public override DbDataAdapter CreateDataAdapter()
		{
			return new SqlCeDataAdapter();
		}
	}

	/// <summary>
	/// Holds the commands that the table adapters fill and run.
	/// </summary>
	public sealed class SqlCeDataAdapter : DbDataAdapter
	{
	}
}
