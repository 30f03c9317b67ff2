// Stand-in for SQL Server Compact 4.0's SqlCeCommand: runs its text on the SQLite connection that
// its SqlCeConnection wraps.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeCommand : DbCommand
	{
		private SqlCeConnection _connection;
		private SqlCeTransaction _transaction;

		public SqlCeCommand() : this(new SQLiteCommand())
		{
		}

		internal SqlCeCommand(SQLiteCommand inner)
		{
			Inner = inner;
		}

		internal SQLiteCommand Inner { get; }

		public override string CommandText
		{
			get { return Inner.CommandText; }
			set { Inner.CommandText = value; }
		}

		public override int CommandTimeout
		{
			get { return Inner.CommandTimeout; }
			set { Inner.CommandTimeout = value; }
		}

		/// <summary>
		/// SQLiteCommand accepts only Text, so other kinds throw here, while SQL Server Compact
		/// also accepts TableDirect.
		/// </summary>
		public override CommandType CommandType
		{
			get { return Inner.CommandType; }
			set { Inner.CommandType = value; }
		}

		public override UpdateRowSource UpdatedRowSource
		{
			get { return Inner.UpdatedRowSource; }
			set { Inner.UpdatedRowSource = value; }
		}

		public override bool DesignTimeVisible
		{
			get { return Inner.DesignTimeVisible; }
			set { Inner.DesignTimeVisible = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return _connection; }
			set
			{
				_connection = (SqlCeConnection)value;
				Inner.Connection = _connection == null ? null : _connection.Inner;
			}
		}

		protected override DbTransaction DbTransaction
		{
			get { return _transaction; }
			set
			{
				_transaction = (SqlCeTransaction)value;
				Inner.Transaction = _transaction == null ? null : _transaction.Inner;
			}
		}

		protected override DbParameterCollection DbParameterCollection { get { return Inner.Parameters; } }

		/// <summary>
		/// This gives a SQLiteParameter, unlike SQL Server Compact, whose commands create
		/// SqlCeParameter objects.
		/// </summary>
		protected override DbParameter CreateDbParameter()
		{
			return Inner.CreateParameter();
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return Inner.ExecuteReader(behavior);
		}

		public override int ExecuteNonQuery()
		{
			return Inner.ExecuteNonQuery();
		}

		public override object ExecuteScalar()
		{
			return Inner.ExecuteScalar();
		}

		public override void Prepare()
		{
			Inner.Prepare();
		}

		public override void Cancel()
		{
			Inner.Cancel();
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
