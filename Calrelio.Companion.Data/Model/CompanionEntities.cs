/*
 * Entity Framework context exposing Identifier and Transaction sets. The parameterless constructor
 * uses the configured connection string named CompanionEntities, while the other two take a
 * connection string or an existing connection.
 */
using Calrelio.Companion.Data.Model;
using System.Data.Entity;

namespace Calrelio.Companion.Data.Model
{
    public class CompanionEntities : DbContext
    {
        public CompanionEntities()
            : base("name=CompanionEntities")
        {
        }

        public CompanionEntities(string connectionString)
            : base(connectionString)
        {
            // SetInitializer applies to the whole context type, and on a model change the database
            // is dropped and recreated, losing its data.
            Database.SetInitializer<CompanionEntities>(new DropCreateDatabaseIfModelChanges<CompanionEntities>());
        }

        public CompanionEntities(System.Data.Common.DbConnection connection, bool contextOwnsConnection)
            : base(connection, contextOwnsConnection)
        {
            Database.SetInitializer<CompanionEntities>(new DropCreateDatabaseIfModelChanges<CompanionEntities>());
        }

        public virtual DbSet<Identifier> Identifiers { get; set; }
        public virtual DbSet<Transaction> Transactions { get; set; }
    }
}
