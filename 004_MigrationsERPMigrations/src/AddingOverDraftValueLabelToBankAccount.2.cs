using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.ERP.Migrations
{
    public partial class AddingOverDraftValueLabelToBankAccount : Migration
    {
    }
}
