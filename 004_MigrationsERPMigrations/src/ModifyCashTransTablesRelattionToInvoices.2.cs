namespace Migrations.ERP.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;

    public partial class ModifyCashTransTablesRelattionToInvoices : Migration
    {
    }
}
