using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using Calrelio.Companion.Data.Model;

namespace Calrelio.Companion.Controllers
{
	/// <summary>
	/// Static access controller that stores and queries identifiers and transactions through
	/// CompanionEntities, on the database the application configuration chooses.
	/// </summary>
	public static class DatabaseController
	{
		#region Fields

		/// <summary>
		/// The connection every call works on; built from the configuration when null.
		/// </summary>
		public static DbConnection DbCnxn = null;

		#endregion

		#region Functions

		public static IEnumerable<Transaction> GetTransactions()
		{
			using (CompanionEntities db = OpenEntities())
			{
				return db.Transactions.ToList();
			}
		}

		/// <summary>
		/// True when a stored transaction holds the same value in every column but Id, null being
		/// equal to null.
		/// </summary>
		public static bool ContainsTransaction(Transaction transaction)
		{
			ParameterExpression stored = Expression.Parameter(typeof(Transaction), "x");
			Expression sameValues = Expression.Constant(true);
			foreach (var property in typeof(Transaction).GetProperties().Where(x => x.Name != "Id"))
			{
				sameValues = Expression.AndAlso(sameValues, Expression.Equal(
					Expression.Property(stored, property),
					Expression.Property(Expression.Constant(transaction), property)));
			}

			using (CompanionEntities db = OpenEntities())
			{
				return db.Transactions.Any(Expression.Lambda<Func<Transaction, bool>>(sameValues, stored));
			}
		}

		public static void AddTransaction(Transaction transaction)
		{
			using (CompanionEntities db = OpenEntities())
			{
				db.Transactions.Add(transaction);
				db.SaveChanges();
			}
		}

		public static void RemoveTransaction(long id)
		{
			using (CompanionEntities db = OpenEntities())
			{
				Transaction stored = db.Transactions.Find(id);
				if (stored != null)
				{
					db.Transactions.Remove(stored);
					db.SaveChanges();
				}
			}
		}

		public static IEnumerable<Identifier> GetIds()
		{
			using (CompanionEntities db = OpenEntities())
			{
				return db.Identifiers.ToList();
			}
		}

		public static bool ContainsId(Identifier id)
		{
			using (CompanionEntities db = OpenEntities())
			{
				return db.Identifiers.Any(x => x.Id == id.Id);
			}
		}

		public static void AddId(Identifier id)
		{
			using (CompanionEntities db = OpenEntities())
			{
				db.Identifiers.Add(id);
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Copies every value of the given identifier onto the stored one with the same Id.
		/// </summary>
		public static void UpdateId(Identifier id)
		{
			using (CompanionEntities db = OpenEntities())
			{
				Identifier stored = db.Identifiers.Find(id.Id);
				if (stored != null)
				{
					db.Entry(stored).CurrentValues.SetValues(id);
					db.SaveChanges();
				}
			}
		}

		public static void RemoveId(string id)
		{
			using (CompanionEntities db = OpenEntities())
			{
				Identifier stored = db.Identifiers.Find(id);
				if (stored != null)
				{
					db.Identifiers.Remove(stored);
					db.SaveChanges();
				}
			}
		}

		/// <summary>
		/// Opens and closes a connection to the server, naming no database. On failure the
		/// exception's message is handed back in errorMessage.
		/// </summary>
		public static bool TestSqlConnection(string serverName, string instanceName, bool integratedSecurity, string username, string password, ref string errorMessage)
		{
			try
			{
				using (SqlConnection connection = new SqlConnection(ServerConnectionString(serverName, instanceName, integratedSecurity, username, password)))
				{
					connection.Open();
					connection.Close();
				}
				return true;
			}
			catch (Exception e)
			{
				errorMessage = e.Message;
				return false;
			}
		}

		#endregion

		#region Helpers

		static CompanionEntities OpenEntities()
		{
			if (DbCnxn == null)
			{
				ApplicationConfiguration config = ApplicationController.GetConfiguration();
				if (config.UseCompactSQL)
				{
					// The default file lies under the machine-wide application data folder, which
					// may not have the program's folder yet.
					Directory.CreateDirectory(Path.GetDirectoryName(config.DataPath));
					DbCnxn = new SqlCeConnection("Data Source=" + config.DataPath);
				}
				else
				{
					SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ServerConnectionString(config.ServerName, config.InstanceName, config.UseIntegratedSecurity, config.Username, config.Password));
					builder.InitialCatalog = "Companion";
					DbCnxn = new SqlConnection(builder.ConnectionString);
				}
			}

			return new CompanionEntities(DbCnxn, false);
		}

		static string ServerConnectionString(string serverName, string instanceName, bool integratedSecurity, string username, string password)
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			builder.DataSource = string.IsNullOrEmpty(instanceName) ? serverName : serverName + "\\" + instanceName;
			builder.IntegratedSecurity = integratedSecurity;
			if (!integratedSecurity)
			{
				builder.UserID = username;
				builder.Password = password;
			}
			return builder.ConnectionString;
		}

		#endregion
	}
}
