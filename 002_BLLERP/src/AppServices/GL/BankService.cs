/*
 * Handles banks and their accounts: reads go through the unit of work's BankRepo, AutoMapper turns
 * entities into DTOs, and most lookups throw a CustomException with NotExistdata when nothing
 * comes back. Save and Remove first copy LogData onto the unit of work, then stage the change and
 * return the int from Commit. GetList flattens every bank's accounts into labelled entries. Before
 * Save stages an edit, ValidateSave checks each stored account it changes.
 */
using System.Collections.Generic;
using System.Linq;
using Models.ERP.GL;
using AutoMapper;
using DAL.ERP;
using Models.ERP.Resource;
using System.Linq.Expressions;
using SST.Exceptions;
using DAL.ERP.Entities.GL;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.GL;

namespace BLL.ERP.AppServices.GL;

public class BankService(IUnitOfWork unitOfWork, IMapper mapper) : IBankService, ILogData
{
    private readonly IMapper _mapper = mapper;
    private readonly IUnitOfWork _unitOfWork = unitOfWork;

    public LogData LogData { get; set; }

    public BankDto GetById(int id)
    {
        var dbItem = _unitOfWork.BankRepo.GetById(id);
        return dbItem is not null
            ? _mapper.Map<BankDto>(dbItem)
            : throw new CustomException(GLCommonRes.NotExistdata);
    }

    public SST.ExtensionMethods.Paging.PagingResult<BankGridDto> GetAll(SharedKernel.Global.Dto.QuickSearchDto search)
    {
        var dbItems = _unitOfWork.BankRepo.GetPaged(search);
        if (dbItems.Items is null || !dbItems.Items.Any())
            throw new CustomException(GLCommonRes.NotExistdata);

        return _mapper.Map<SST.ExtensionMethods.Paging.PagingResult<BankGridDto>>(dbItems);
    }

    public List<BankGridDto> GetAll()
    {
        var dbItems = _unitOfWork.BankRepo.GetAll();

        if (dbItems is null || !dbItems.Any())
            throw new CustomException(GLCommonRes.NotExistdata);

        return _mapper.Map<List<BankGridDto>>(dbItems);
    }

    public List<BankListDto> GetList()
    {
        var banks = _unitOfWork.BankRepo.GetAll();
        var currenciesList = _unitOfWork.CurrencyRepo.GetAll();

        // Each account becomes one entry whose names join the bank name and a currency name,
        // looked up by CurrencyCode in the currency list loaded above. For example, bank "X" with
        // currency "Y" gives "X - Y".
        return banks.SelectMany(p => p.BankAccounts).Select(p => new BankListDto
        {
            BanksAccountCode = p.BanksAccountCode,
            Name = $"{p.Bank.Name} - {currenciesList.FirstOrDefault(x => x.CurrencyCode == p.CurrencyCode).Name}",
            Arabic_Name = $"{p.Bank.Arabic_Name} - {currenciesList.FirstOrDefault(x => x.CurrencyCode == p.CurrencyCode).Arabic_Name}"
        }).ToList();
    }

    public BanksAccountDto GetBankAccountByCode(int? bankAccountCode)
    {
        // Every bank is loaded and its accounts are flattened in memory, and the first account
        // whose code matches is taken. When none matches, null goes to the mapper.
        var dbItem = _unitOfWork.BankRepo.GetAll().SelectMany(p=>p.BankAccounts).ToList().FirstOrDefault(p => p.BanksAccountCode == bankAccountCode);
        return _mapper.Map<BanksAccountDto>(dbItem);
    }

    /// <summary>
    /// An id of 0 adds a new bank. Any other id edits the bank with that code.
    /// </summary>
    public int Save(BankDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;
        var dbItem = _mapper.Map<BankDto, Bank>(model);

        // Validation runs before anything is staged, so when it throws, neither Add nor Edit has
        // happened.
        ValidateSave(model);
        
        if (id == 0)
            _unitOfWork.BankRepo.Add(dbItem);
        else
        {
            dbItem.BankCode = id;
            _unitOfWork.BankRepo.Edit(dbItem);
        }

        var result = _unitOfWork.Commit();
        // The entity's BankCode is copied back after Commit, so the caller's model carries the
        // code that was used; for an edit this is id.
        model.BankCode = dbItem.BankCode;

        return result;
    }

    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;
        var dbItem = _unitOfWork.BankRepo.GetById(id) ?? throw new CustomException(GLCommonRes.NotExistdata);
        _unitOfWork.BankRepo.Remove(dbItem);
        return _unitOfWork.Commit();
    }

    public double GetBankAccountBalance(int  bankAccountCode)
    {
        return _unitOfWork.BankRepo.GetBalance(bankAccountCode);
    }


    /// <summary>
    /// Only a model that already has a BankCode is checked. Accounts are matched against the stored
    /// bank loaded here.
    /// </summary>
    private void ValidateSave(BankDto model)
    {
        if (model.BankCode.HasValue)
        {
            var dbItem = _unitOfWork.BankRepo.GetById(model.BankCode.Value);
            model.BankAccounts.ForEach(modelBankAcc =>
            {
                // Each submitted account is matched to its stored account by code; an account added
                // in this edit has none and skips both checks.
                var dbAccountItem = dbItem.BankAccounts.FirstOrDefault(p => p.BanksAccountCode == modelBankAcc.BanksAccountCode);
                if (dbAccountItem == null) return;

                //Check if the selected currency differs from the registered one and the account is already used
                if (dbAccountItem.CurrencyCode != modelBankAcc.CurrencyCode && (dbAccountItem.FromCashTransactions.Count != 0 ||dbAccountItem.ToCashTransactions.Count != 0))
                {
                    throw new CustomException(GLCommonRes.ChangeCurrencyRelatedData);
                }

                //Check if the OverDraftValue at current balance is allowed to be changed 
                var OverdraftValue = modelBankAcc.OverDraftValue * -1;
                if (GetBankAccountBalance(modelBankAcc.BanksAccountCode.GetValueOrDefault()) < OverdraftValue)
                    throw new CustomException(GLCommonRes.BanksAccountOverDraftValueNotValid);
            });
        }
    }
}
