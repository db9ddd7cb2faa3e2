#pragma warning disable 1591

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(global::DAL.ERP.ApplicationContext.InventoryContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20241231085254_ModifyJournalTypeTableAddIsPredefined")]
    partial class ModifyJournalTypeTableAddIsPredefined
    {
    }
}
#pragma warning restore 1591
