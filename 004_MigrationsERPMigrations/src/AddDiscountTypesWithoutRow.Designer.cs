using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace Migrations.ERP.Migrations;

[DbContext(typeof(InventoryContext))]
[Migration("20251030060506_AddDiscountTypesWithoutRow")]
public partial class AddDiscountTypesWithoutRow : Migration
{
}
