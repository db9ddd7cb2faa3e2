/*
 * Manages records that tie an amount of a cash transaction to one sales or purchase invoice, or to
 * one of their returns. The class extends CommonAppService, which supplies
 * GetCashTransactionsPayDetails and its RemainingAmount. The list Save adds new records and the
 * single Save edits the record with the given id. Both run ValidateBeforeSave first: it checks the
 * amounts against the cash transaction's remaining amount, then writes PaidAmount, TotalAmount and
 * RemainingAmount onto each DTO from the linked document's NetPrice and the records already stored
 * for it. Reads throw NotExistdata when nothing is found.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DAL.ERP.Entities.GL;
using DAL.ERP;
using Models.ERP.GL;
using Models.ERP.Resource;
using SST.Exceptions;
using SST.ExtensionMethods;
using DAL.ERP.Model;
using BLL.ERP.AppServices.Common;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;

namespace BLL.ERP.AppServices.GL;

public class CashTransactionInvoiceReturnService(IUnitOfWork unitOfWork, IMapper mapper) : CommonAppService(unitOfWork, mapper), ICashTransactionInvoiceReturnService, ILogData
{
    private readonly IMapper _mapper = mapper;
    private readonly IUnitOfWork _unitOfWork = unitOfWork;

    public LogData LogData { get; set; }

    public CashTransactionInvoiceReturnDto GetById(int id)
    {
        var dbItem = _unitOfWork.CashTransactionInvoiceReturnRepo.GetById(id);
        if (dbItem is null)
            throw new CustomException(GLCommonRes.NotExistdata);

        var result = _mapper.Map<CashTransactionInvoiceReturnDto>(dbItem);
        // The mapped remaining amount is replaced with the value from
        // GetCashTransactionsPayDetails. That call gets this record's id as a second argument, the
        // same form the single-record validation uses.
        result.CashTransaction.RemainingAmount = GetCashTransactionsPayDetails(result.CashTransactionCode ,id).RemainingAmount;

        return result;
    }

    public List<CashTransactionInvoiceReturnDto> GetAll()
    {
        var dbItems = _unitOfWork.CashTransactionInvoiceReturnRepo.GetAll();

        if (dbItems is null || !dbItems.Any())
            throw new CustomException(GLCommonRes.NotExistdata);

        return _mapper.Map<List<CashTransactionInvoiceReturnDto>>(dbItems);
    }


    public List<CashTransactionInvoiceReturnDto> SearchCashTransactionInvoiceReturns(SearchCashTransactionInvoiceReturnModel search)
    {
        var itemsDb = _unitOfWork.CashTransactionInvoiceReturnRepo.SearchCashTransactionInvoiceReturns(search).ToList();

        if (itemsDb is null || !itemsDb.Any()) throw new CustomException(GLCommonRes.NotExistdata);
        
        var result = _mapper.Map<List<CashTransactionInvoiceReturnDto>>(itemsDb);

        // Sorting happens in memory after mapping: the newest YearMonth comes first, then the
        // highest serial within it.
        var result2 = result.OrderByDescending(p => p.CashTransaction.YearMonth).ThenByDescending(p => p.CashTransaction.CashTransactionSerial).ToList();

        return result2;
    }

    public SST.ExtensionMethods.Paging.PagingResult<CashTransactionInvoiceReturnDto> SearchCashTransactionInvoiceReturnsPaged(SearchCashTransactionInvoiceReturnModel search)
    {
        // Newest first, as in SearchCashTransactionInvoiceReturns, unless the caller sends a sort.
        var itemsDb = _unitOfWork.CashTransactionInvoiceReturnRepo.SearchCashTransactionInvoiceReturns(search)
                                 .OrderByDescending(p => p.CashTransaction.YearMonth).ThenByDescending(p => p.CashTransaction.CashTransactionSerial)
                                 .ToPagingResult(search.PagingRequest);

        // An empty page is reported as missing data, as the unpaged search does.
        if (itemsDb.Items is null || !itemsDb.Items.Any()) throw new CustomException(GLCommonRes.NotExistdata);

        return _mapper.Map<SST.ExtensionMethods.Paging.PagingResult<CashTransactionInvoiceReturnDto>>(itemsDb);
    }

    /// <summary>
    /// Save model
    /// </summary>
    public int Save(CashTransactionInvoiceReturnDto model, int id)
    {
        // The single-record Save always edits. The id given here is written onto the entity after
        // mapping, while validation reads the key already in the model. Validation fills the
        // computed amounts on the model before it is mapped.
        _unitOfWork.LogData = LogData;
        ValidateBeforeSave(model);
        var dbItem = _mapper.Map<CashTransactionInvoiceReturn>(model);
        dbItem.CashTransactionInvoiceReturnCode = id;
        _unitOfWork.CashTransactionInvoiceReturnRepo.Edit(dbItem);
        var result = _unitOfWork.Commit();
        return result;
    }


    /// <summary>
    /// Save model
    /// </summary>
    public int Save(List<CashTransactionInvoiceReturnDto> model)
    {
        // Every record in the list is validated together and then added under one Commit.
        _unitOfWork.LogData = LogData;
        ValidateBeforeSave(model);
        var dbItem = _mapper.Map<List<CashTransactionInvoiceReturn>>(model);
        _unitOfWork.CashTransactionInvoiceReturnRepo.Add(dbItem);
        var result = _unitOfWork.Commit();        
        return result;
    }

    private void ValidateBeforeSave(List<CashTransactionInvoiceReturnDto> models)
    {
        // The whole batch is checked against the first item's cash transaction, and an empty list
        // gives its default code. The sum of all amounts must not exceed the remaining amount. For
        // example, with 100 remaining, amounts of 60 and 50 (110) throw, while 60 and 40 pass.
        var cashTransactionCode = models.Select(p => p.CashTransactionCode).FirstOrDefault();

        var cashTransactionsPaymentsDetails = GetCashTransactionsPayDetails(cashTransactionCode);

        if (cashTransactionsPaymentsDetails.RemainingAmount < models.Sum(p => p.Amount))
        {
            throw new CustomException(GLCommonRes.CashTransactionInvoiceReturnExceedingRemainingAmount);
        }

        // The first document key set decides the source, in this order: sales invoice, sales
        // invoice return, purchases invoice, purchases invoice return. paidAmount sums the stored
        // records for that document, and totalAmount is its NetPrice. When no key is set, both
        // stay 0.
        models.ForEach(model =>
        {
            decimal paidAmount = 0;
            decimal totalAmount = 0;
            if (model.SalesInvoiceCode.HasValue)
            {
                paidAmount = _unitOfWork.CashTransactionInvoiceReturnRepo.FindBy(p => p.SalesInvoiceCode == model.SalesInvoiceCode).Sum(p => p.Amount);
                totalAmount = _unitOfWork.SalesInvoiceRepo.GetById(model.SalesInvoiceCode.Value).NetPrice;
            }
            else if (model.SalesInvoiceReturnCode.HasValue)
            {
                paidAmount = _unitOfWork.CashTransactionInvoiceReturnRepo.FindBy(p => p.SalesInvoiceReturnCode == model.SalesInvoiceReturnCode).Sum(p => p.Amount);
                totalAmount = _unitOfWork.SalesInvoiceReturnRepo.GetById(model.SalesInvoiceReturnCode.Value).NetPrice;
            }
            else if (model.PurchasesInvoiceCode.HasValue)
            {                
                paidAmount = _unitOfWork.CashTransactionInvoiceReturnRepo.FindBy(p => p.PurchasesInvoiceCode == model.PurchasesInvoiceCode).Sum(p => p.Amount);
                totalAmount = _unitOfWork.PurchasesInvoiceRepo.GetById(model.PurchasesInvoiceCode.Value).NetPrice;
            }
            else if (model.PurchasesInvoiceReturnCode.HasValue)
            {
                paidAmount = _unitOfWork.CashTransactionInvoiceReturnRepo.FindBy(p => p.PurchasesInvoiceReturnCode == model.PurchasesInvoiceReturnCode).Sum(p => p.Amount);
                totalAmount = _unitOfWork.PurchasesInvoiceReturnRepo.GetById(model.PurchasesInvoiceReturnCode.Value).NetPrice;
            }
            
            model.PaidAmount = paidAmount;
            model.TotalAmount = totalAmount;
            // For example, a NetPrice of 1000 with 300 already recorded and an amount of 200 gives
            // 500. A negative result is only stored here and is not rejected.
            model.RemainingAmount = totalAmount - (paidAmount + model.Amount);
        });
    }
    
    private void ValidateBeforeSave(CashTransactionInvoiceReturnDto model)
    {
        // The stored record is loaded by the model's own code, using 0 when the code is null, only
        // to find its cash transaction code.
        var total = _unitOfWork.CashTransactionInvoiceReturnRepo.GetById(model.CashTransactionInvoiceReturnCode.GetValueOrDefault());
        var cashTransactionsPaymentsDetails = GetCashTransactionsPayDetails(total.CashTransactionCode, model.CashTransactionInvoiceReturnCode);
        if (cashTransactionsPaymentsDetails.RemainingAmount < model.Amount)
        {
            // The message carries the remaining amount after "___" as a double.
            throw new CustomException($"{GLCommonRes.CashTransactionInvoiceReturnExceedingRemainingAmount}___{(double)cashTransactionsPaymentsDetails.RemainingAmount}");
        }
        decimal paidAmount = 0;
        decimal totalAmount = 0;
        if (model.SalesInvoiceCode.HasValue)
        {
            // The record being edited is left out of the sum, so its old amount is not counted
            // next to its new one. The same exclusion applies in each branch below.
            paidAmount = _unitOfWork.CashTransactionInvoiceReturnRepo.FindBy(p => p.SalesInvoiceCode == model.SalesInvoiceCode && p.CashTransactionInvoiceReturnCode != model.CashTransactionInvoiceReturnCode).Sum(p => p.Amount);
            totalAmount = _unitOfWork.SalesInvoiceRepo.GetById(model.SalesInvoiceCode.Value).NetPrice;
        }
        else if (model.SalesInvoiceReturnCode.HasValue)
        {
            paidAmount = _unitOfWork.CashTransactionInvoiceReturnRepo.FindBy(p => p.SalesInvoiceReturnCode == model.SalesInvoiceReturnCode && p.CashTransactionInvoiceReturnCode != model.CashTransactionInvoiceReturnCode).Sum(p => p.Amount);
            totalAmount = _unitOfWork.SalesInvoiceReturnRepo.GetById(model.SalesInvoiceReturnCode.Value).NetPrice;
        }
        else if (model.PurchasesInvoiceCode.HasValue)
        {
            paidAmount = _unitOfWork.CashTransactionInvoiceReturnRepo.FindBy(p => p.PurchasesInvoiceCode == model.PurchasesInvoiceCode && p.CashTransactionInvoiceReturnCode != model.CashTransactionInvoiceReturnCode).Sum(p => p.Amount);
            totalAmount = _unitOfWork.PurchasesInvoiceRepo.GetById(model.PurchasesInvoiceCode.Value).NetPrice;
        }
        else if (model.PurchasesInvoiceReturnCode.HasValue)
        {
            paidAmount = _unitOfWork.CashTransactionInvoiceReturnRepo.FindBy(p => p.PurchasesInvoiceReturnCode == model.PurchasesInvoiceReturnCode && p.CashTransactionInvoiceReturnCode != model.CashTransactionInvoiceReturnCode).Sum(p => p.Amount);           
            totalAmount = _unitOfWork.PurchasesInvoiceReturnRepo.GetById(model.PurchasesInvoiceReturnCode.Value).NetPrice;
        }
        model.PaidAmount = paidAmount;
        model.TotalAmount = totalAmount;
        model.RemainingAmount = totalAmount - (paidAmount + model.Amount);
    }
    
    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        // Remove throws NotExistdata before staging anything when the id does not exist.
        var dbItem = _unitOfWork.CashTransactionInvoiceReturnRepo.GetById(id) ?? throw new CustomException(GLCommonRes.NotExistdata);
        _unitOfWork.CashTransactionInvoiceReturnRepo.Remove(dbItem);
        return _unitOfWork.Commit();
    }

}
