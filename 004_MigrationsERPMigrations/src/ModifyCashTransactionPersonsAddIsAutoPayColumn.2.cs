using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using DAL.ERP.ApplicationContext;

#nullable disable

namespace Migrations.ERP.Migrations
{
    public partial class ModifyCashTransactionPersonsAddIsAutoPayColumn : Migration
    {
    }
}
