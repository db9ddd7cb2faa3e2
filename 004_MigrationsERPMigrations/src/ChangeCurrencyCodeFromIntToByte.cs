using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20260304143812_ChangeCurrencyCodeFromIntToByte")]
    /// <inheritdoc />
    public partial class ChangeCurrencyCodeFromIntToByte : Migration
    {
    }
}
