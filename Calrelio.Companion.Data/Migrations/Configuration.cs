/*
 * Configures Entity Framework migrations for CompanionEntities; Seed is empty, so running
 * migrations inserts no data.
 */
namespace Calrelio.Companion.Data.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;
    using Calrelio.Companion.Data.Model;

    internal sealed class Configuration : DbMigrationsConfiguration<CompanionEntities>
    {
        public Configuration()
        {
            // Schema changes must therefore come only from explicit migration classes.
            AutomaticMigrationsEnabled = false;
            ContextKey = "Calrelio.Companion.Data.Model.CompanionEntities";
        }

        protected override void Seed(CompanionEntities context)
        {
        }
    }
}
