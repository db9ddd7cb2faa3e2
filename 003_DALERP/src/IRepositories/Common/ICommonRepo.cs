/*
 * Contract for lookups and settings used across modules: item natures and recipes, privilege
 * checks, attachment files, accounting-integration flags, and Get/Save pairs for the purchases,
 * sales and e-invoice settings records.
 */
using DAL.ERP.Entities;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;

namespace DAL.ERP.IRepositories.Common
{
    public interface ICommonRepo : IDisposable
    {
        /// <summary>
        /// Only this method and GetRecipe are asynchronous and return Task; every other member
        /// returns its result directly.
        /// </summary>
        Task<IEnumerable<NatureItem>> GetAllNatureItem();
        Task<IEnumerable<Recipe>> GetRecipe();
        bool CheckAuthorization(int userCode, int privilegeCode);

        List<string> AddAttachmentFile(List<DAL.ERP.Entities.AttachmentFile> attachmentFiles);
        /// <summary>
        /// Files are looked up by a related row code together with that row's type code.
        /// </summary>
        List<DAL.ERP.Entities.AttachmentFile> GetAttachmentFiles(long relatedRowCode, int attachmentRelatedRowTypeCode);

        bool GetAutoPostingExpensesDueValue();

        bool GetPurIsIntegratedWithAccounting();

        bool GetSalesIsIntegratedWithAccounting();

        bool GetSalesIsAllowedToSkipPriceList();

        #region Purchases Settings
        PurchasesSetting GetPurchasesSettings();
        void SavePurchasesSettings(PurchasesSetting entity);
        #endregion


        #region Sales Settings
        SalesSetting GetSalesSettings();
        void SaveSalesSettings(SalesSetting entity);
        #endregion


        #region E-Invoice Settings
        EInvoiceSetting GetEInvoiceSettings();
        void SaveEInvoiceSettings(EInvoiceSetting entity);
        #endregion


        List<PurchasesQuotationCompareType> GetPurchasesQuotationCompareTypes();
    }
}
