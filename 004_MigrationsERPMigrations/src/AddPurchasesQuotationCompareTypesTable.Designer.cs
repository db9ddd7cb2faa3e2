#pragma warning disable CS8981

namespace Migrations.ERP.Migrations
{
    using DAL.ERP.ApplicationContext;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20250527053735_AddPurchasesQuotationCompareTypesTable")]
    partial class AddPurchasesQuotationCompareTypesTable
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "9.0.5");
#pragma warning restore 612, 618
        }
    }
}
