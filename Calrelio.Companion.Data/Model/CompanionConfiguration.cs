using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Data.Entity.SqlServerCompact;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

namespace Calrelio.Companion.Data.Model
{
    /// <summary>
    /// Registers the database providers that CompanionEntities runs on: SQL Server Compact for the
    /// database file, SQL Server for a server. Entity Framework finds it beside the context.
    /// </summary>
    public class CompanionConfiguration : DbConfiguration
    {
        public CompanionConfiguration()
        {
            SetProviderFactory(SqlCeProviderFactory.InvariantName, SqlCeProviderFactory.Instance);
            SetProviderServices(SqlCeProviderFactory.InvariantName, SqlCeProviderServices.Instance);
            SetTableExistenceChecker(SqlCeProviderFactory.InvariantName, new SqlCeTableExistenceChecker());
            SetProviderFactory("System.Data.SqlClient", SqlClientFactory.Instance);
            SetProviderServices("System.Data.SqlClient", SqlProviderServices.Instance);
        }
    }
}
