/*
 * Declares a partial Entity Framework Core migration class and gives it a public constructor that
 * does nothing itself.
 */
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.SqlServer;

#nullable disable

namespace Migrations.ERP.Migrations
{
    public partial class AddPurchasesCostsPaymentTermsTables : Migration
    {
        /// <summary>
        /// This takes no arguments and its body is empty, so only the implicit base Migration
        /// constructor runs.
        /// </summary>
        public AddPurchasesCostsPaymentTermsTables()
        {
        }
    }
}
