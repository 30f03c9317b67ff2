// Stand-in for SQL Server Compact 4.0's SqlCeTransaction: a SQLite transaction on the wrapped
// connection.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
	public sealed class SqlCeTransaction : DbTransaction
	{
		private readonly SqlCeConnection _connection;

		internal SqlCeTransaction(SqlCeConnection connection, SQLiteTransaction inner)
		{
			_connection = connection;
			Inner = inner;
		}

		internal SQLiteTransaction Inner { get; }

		protected override DbConnection DbConnection { get { return _connection; } }

		public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

		/// <summary>
		/// Only the plain Commit is here; SQL Server Compact's SqlCeTransaction also has
		/// Commit(CommitMode) to pick a deferred or immediate flush.
		/// </summary>
		public override void Commit()
		{
			Inner.Commit();
		}

		public override void Rollback()
		{
			Inner.Rollback();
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
