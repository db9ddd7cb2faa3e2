using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations;
/// <inheritdoc />
[DbContext(typeof(InventoryContext))]
[Migration("20250521125819_ModifyPurchasesQuotationAddPaymentTermCode")]
public partial class ModifyPurchasesQuotationAddPaymentTermCode : Migration
{
}
