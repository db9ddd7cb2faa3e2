/*
 * Defines a store transaction header, its FluentValidation validator, and a small DTO for status
 * changes. StoreTransactionMasterDto holds the transaction date, the type, the source store, an
 * optional destination store, an optional supplier or customer, ledger and cost center codes, and
 * the status fields. It also holds optional codes and navigation objects for the request,
 * stocktaking, purchase and sales documents it can reference. Its lines sit in
 * StoreTransactionDetails, and the validator rejects a header with no lines.
 * StoreTransactionSignatureDto carries only the header code and the status fields.
 */
using FluentValidation;
using Models.ERP.Common;
using Models.ERP.GL;
using Models.ERP.PUR;
using Models.ERP.SAL;
using Models.ERP.Resource;
using SharedKernel.Global.Dto;

namespace Models.ERP.INV
{
    public class StoreTransactionMasterDto
    {
        public int? StoreTransactionMasterCode { get; set; }

        public int StoreTransactionMasterSerial { get; set; }

        public DateTime TransactionDate { get; set; }

        public int TransactionStoreCode { get; set; }

        /// <summary>
        /// TransactionToStoreCode is nullable while TransactionStoreCode is not, and the validator
        /// requires only TransactionStoreCode to be above zero.
        /// </summary>
        public int? TransactionToStoreCode { get; set; }

        public int TransactionTypeCode { get; set; }

        public string? DescriptionEn { get; set; }

        public string? DescriptionAr { get; set; }
 
        public int? SupplierCode { get; set; }
       
        public int? CustomerCode { get; set; }

        public string? DocumentNo { get; set; }

        public int? AccountsChartCode { get; set; }
     
        public int? CostCenterChartCode { get; set; }

        public byte TransactionStatus { get; set; }

        public DateTime? TransactionStatusDate { get; set; }

        public int? TransactionStatusBy { get; set; }

        public string? TransactionStatusComment { get; set; }

        public int? MasterRequestCode { get; set; }

        public int? StocktakingMasterCode { get; set; }

        public int? PurchasesOrderCode { get; set; }

        public int? PurchasesInvoiceCode { get; set; }

        public int? SalesOrderCode { get; set; }

        public int? SalesInvoiceCode { get; set; }

        public CreateModifyDto? Audit { get; set; }

        // Navigation properties
        public TransactionTypeDto? TransactionType { get; set; }

        public PersonDto? Supplier { get; set; }

        public PersonDto? Customer { get; set; }

        public StoreDto? TransactionStore { get; set; }

        public AccountsChartDto? AccountsChart { get; set; }

        public List<StoreTransactionDetailDto>? StoreTransactionDetails { get; set; }

        public List<StoreTransactionsBalanceByPurchasesOrderDto>? StoreTransactionsBalanceByPurchasesOrders { get; set; }

        public List<StoreTransactionsBalanceBySalesOrderDto>? StoreTransactionsBalanceBySalesOrders { get; set; }

        public StocktakingMasterDto? StocktakingMaster { get; set; }

        public PurchasesOrderDto? PurchasesOrder { get; set; }

        public PurchasesInvoiceDto? PurchasesInvoice { get; set; }

        public SalesOrderDto? SalesOrder { get; set; }

        public SalesInvoiceDto? SalesInvoice { get; set; }

    }

    public class StoreTransactionMasterValidator : AbstractValidator<StoreTransactionMasterDto>
    {
        public StoreTransactionMasterValidator()
        {
            // The rule targets a computed bool rather than a property, so a null or empty
            // StoreTransactionDetails list fails with StoreTransactionDetailsRequired. The lines
            // themselves are not validated here.
            RuleFor(x => x.StoreTransactionDetails != null && x.StoreTransactionDetails.Any()).Equal(true).WithMessage(INVCommonRes.StoreTransactionDetailsRequired);
            // NotNull always passes on these non-nullable int properties; GreaterThan(0) is the
            // check that rejects the default 0 or a negative value.
            RuleFor(x => x.StoreTransactionMasterSerial).NotNull().GreaterThan(0).WithMessage(INVCommonRes.StoreTransactionMasterSerialRequired);
            RuleFor(x => x.TransactionTypeCode).NotNull().GreaterThan(0).WithMessage(INVCommonRes.TransactionTypeCodeRequired);
            RuleFor(x => x.TransactionStoreCode).NotNull().GreaterThan(0).WithMessage(INVCommonRes.TransactionStoreCodeRequired);
        }
    }

    /// <summary>
    /// Holds only the header code and the same status fields that StoreTransactionMasterDto
    /// carries.
    /// </summary>
    public class StoreTransactionSignatureDto
    {
        public int StoreTransactionMasterCode { get; set; }

        public byte TransactionStatus { get; set; }

        public DateTime? TransactionStatusDate { get; set; }

        public int? TransactionStatusBy { get; set; }

        public string? TransactionStatusComment { get; set; }
    }

}
