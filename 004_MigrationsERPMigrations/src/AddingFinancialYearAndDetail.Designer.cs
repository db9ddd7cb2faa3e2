using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Microsoft.Extensions.DependencyInjection;

#nullable disable

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20241029081431_AddingFinancialYearAndDetail")]
    public partial class AddingFinancialYearAndDetail : Migration
    {
        /// <inheritdoc />
        public AddingFinancialYearAndDetail()
        {
        }
    }
}
