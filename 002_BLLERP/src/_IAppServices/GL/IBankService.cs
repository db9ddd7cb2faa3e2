/*
 * Declares the bank contract: id lookup, paged and unpaged grid reads, list read, bank account
 * lookup by nullable code, save, remove and an account balance query.
 */
using Models.ERP.GL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;

namespace BLL.ERP._IAppServices.GL
{
    public interface IBankService : ILogData
    {
        BankDto GetById(int id);
        PagingResult<BankGridDto> GetAll(QuickSearchDto search);
        List<BankGridDto> GetAll();
        List<BankListDto> GetList();
        BanksAccountDto GetBankAccountByCode(int? bankAccountCode);
        int Save(BankDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Keyed by bank account code, not bank id, and answered as a double.
        /// </summary>
        double GetBankAccountBalance(int bankAccountCode);

    }
}
