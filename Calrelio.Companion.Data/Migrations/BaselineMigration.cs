/*
 * Defines a migration whose Up and Down are both empty, so applying or reverting it changes no
 * schema.
 */
using System.Data.Entity.Migrations;
    
namespace Calrelio.Companion.Data.Migrations
{
    public partial class BaselineMigration : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
