using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations;

public partial class AddCurrencyCodeForeignKeys : Migration
{
}
