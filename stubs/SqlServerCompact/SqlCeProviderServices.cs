// Stand-in for the Entity Framework provider of SQL Server Compact 4.0: hands the manifest and the
// commands to SQLite's Entity Framework provider and creates, checks and deletes the database file
// itself.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Text;

namespace System.Data.Entity.SqlServerCompact
{
	public sealed class SqlCeProviderServices : DbProviderServices
	{
		public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

		private static readonly DbProviderServices Sqlite = (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices));

		private SqlCeProviderServices()
		{
		}

		protected override string GetDbProviderManifestToken(DbConnection connection)
		{
			return "4.0";
		}

		protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
		{
			// Store types come from SQLite's manifest, so column type names in the created tables
			// are SQLite's rather than SQL Server Compact types such as nvarchar.
			return Sqlite.GetProviderManifest(manifestToken);
		}

		protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
		{
			return new SqlCeCommandDefinition(Sqlite.CreateCommandDefinition(providerManifest, commandTree));
		}

		protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
		{
			return File.Exists(((SqlCeConnection)connection).FilePath);
		}

		protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
		{
			WithOpenConnection(connection, () =>
			{
				using (DbCommand command = connection.CreateCommand())
				{
					command.CommandText = DbCreateDatabaseScript(null, storeItemCollection);
					return command.ExecuteNonQuery();
				}
			});
		}

		/// <summary>
		/// Runs the work on the connection, opening it for the work when it is closed.
		/// </summary>
		internal static T WithOpenConnection<T>(DbConnection connection, Func<T> work)
		{
			bool wasClosed = connection.State == ConnectionState.Closed;
			if (wasClosed)
			{
				connection.Open();
			}
			try
			{
				return work();
			}
			finally
			{
				if (wasClosed)
				{
					connection.Close();
				}
			}
		}

		/// <summary>
		/// One CREATE TABLE per entity set. Strings compare without case, as SQL Server Compact
		/// compares them, and a single identity key becomes SQLite's auto-increment row id.
		/// </summary>
		protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
		{
			StringBuilder script = new StringBuilder();
			foreach (EntitySet entitySet in storeItemCollection.GetItems<EntityContainer>().SelectMany(x => x.BaseEntitySets.OfType<EntitySet>()))
			{
				EntityType table = entitySet.ElementType;
				bool identityKey = table.KeyMembers.Count == 1 && table.KeyProperties[0].IsStoreGeneratedIdentity;
				List<string> columns = new List<string>();
				foreach (EdmProperty column in table.Properties)
				{
					string definition = "[" + column.Name + "] ";
					if (identityKey && table.KeyMembers.Contains(column))
					{
						definition += "INTEGER PRIMARY KEY AUTOINCREMENT";
					}
					else
					{
						definition += column.TypeName + (column.Nullable ? " NULL" : " NOT NULL");
					}
					if (((PrimitiveType)column.TypeUsage.EdmType).PrimitiveTypeKind == PrimitiveTypeKind.String)
					{
						definition += " COLLATE NOCASE";
					}
					columns.Add(definition);
				}
				if (!identityKey)
				{
					columns.Add("PRIMARY KEY ([" + string.Join("], [", table.KeyMembers.Select(x => x.Name)) + "])");
				}
				script.AppendLine("CREATE TABLE [" + (entitySet.Table ?? entitySet.Name) + "] (" + string.Join(", ", columns) + ");");
			}
			return script.ToString();
		}

		protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
		{
			connection.Close();
			SQLiteConnection.ClearAllPools();
			File.Delete(((SqlCeConnection)connection).FilePath);
		}

		/// <summary>
		/// Makes the commands of SQLite's command definition as SqlCeCommands.
		/// </summary>
		private sealed class SqlCeCommandDefinition : DbCommandDefinition
		{
			private readonly DbCommandDefinition _inner;

			public SqlCeCommandDefinition(DbCommandDefinition inner)
			{
				_inner = inner;
			}

			public override DbCommand CreateCommand()
			{
				return new SqlCeCommand((SQLiteCommand)_inner.CreateCommand());
			}
		}
	}

	/// <summary>
	/// Tells Entity Framework whether any of the model's tables is in the database file.
	/// </summary>
	public sealed class SqlCeTableExistenceChecker : TableExistenceChecker
	{
		public override bool AnyModelTableExistsInDatabase(ObjectContext context, DbConnection connection, IEnumerable<EntitySet> modelTables, string edmMetadataContextTableName)
		{
			return SqlCeProviderServices.WithOpenConnection(connection, () =>
			{
				using (DbCommand command = connection.CreateCommand())
				{
					// Tables are listed from SQLite's catalog, sqlite_master, whereas SQL Server
					// Compact itself lists them in INFORMATION_SCHEMA.TABLES.
					command.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
					List<string> tables = new List<string>();
					using (DbDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							tables.Add(reader.GetString(0));
						}
					}
					return modelTables.Any(x => tables.Contains(GetTableName(x), StringComparer.OrdinalIgnoreCase));
				}
			});
		}
	}
}
