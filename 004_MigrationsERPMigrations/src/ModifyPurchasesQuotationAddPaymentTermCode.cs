/*
 * An Entity Framework Core migration on InventoryContext that links purchase quotations to payment
 * terms. Up adds a nullable int column PaymentTermCode to Inv.PurchasesQuotations, indexes it,
 * then adds a foreign key to Inv.PaymentTerms.PaymentTermCode, and Down removes these three in
 * reverse order.
 */
#nullable disable

using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.ERP.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(InventoryContext))]
    [Migration("20250521125819_ModifyPurchasesQuotationAddPaymentTermCode")]
    public partial class ModifyPurchasesQuotationAddPaymentTermCode : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is nullable, existing quotation rows stay valid: they get NULL,
            // which the foreign key accepts.
            migrationBuilder.AddColumn<int>(
                name: "PaymentTermCode",
                table: "PurchasesQuotations",
                type: "int",
                nullable: true,
                schema: "Inv");

            migrationBuilder.CreateIndex(
                name: "IX_PurchasesQuotations_PaymentTermCode",
                table: "PurchasesQuotations",
                column: "PaymentTermCode",
                schema: "Inv");

            // With Restrict, deleting a payment term that a quotation still references fails,
            // instead of cascading or clearing the reference.
            migrationBuilder.AddForeignKey(
                name: "FK_PurchasesQuotations_PaymentTerms_PaymentTermCode",
                table: "PurchasesQuotations",
                column: "PaymentTermCode",
                schema: "Inv",
                principalSchema: "Inv",
                principalTable: "PaymentTerms",
                principalColumn: "PaymentTermCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first, because it depends on the column that is removed
            // last.
            migrationBuilder.DropForeignKey(
                name: "FK_PurchasesQuotations_PaymentTerms_PaymentTermCode",
                table: "PurchasesQuotations",
                schema: "Inv");

            migrationBuilder.DropIndex(
                name: "IX_PurchasesQuotations_PaymentTermCode",
                table: "PurchasesQuotations",
                schema: "Inv");

            // Dropping the column discards any payment term codes already stored on quotations.
            migrationBuilder.DropColumn(
                name: "PaymentTermCode",
                table: "PurchasesQuotations",
                schema: "Inv");
        }
    }
}
