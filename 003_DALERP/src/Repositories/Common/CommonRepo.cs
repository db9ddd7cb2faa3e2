/*
 * Reads and writes ERP data shared across modules: lookup lists, attachment files, exchange rates,
 * single-row settings records for purchases, sales and e-invoicing, and boolean switches kept in
 * the ConfigParameter table. Most members work through the injected InventoryContext, where adds,
 * removals and value copies are only tracked until the context saves. CheckAuthorization instead
 * runs Dapper queries on the branch connection string. The config getters all go through
 * GetBooleanConfigValue, and AddAttachmentFile calls GetAttachmentFiles to find the set it
 * replaces.
 */
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using DAL.ERP.IRepositories.Common;
using Microsoft.EntityFrameworkCore;
using SST.Dapper;

namespace DAL.ERP.Repositories.Common
{
    public class CommonRepo : ICommonRepo
    {
        #region Constructors and Destructors
        /// <summary>
        /// Owned by this repository once injected; Dispose disposes it and sets the field to null,
        /// so a second Dispose call does nothing.
        /// </summary>
        private InventoryContext _context;
        public CommonRepo(InventoryContext context)
        {
            this._context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_context != null)
                {
                    _context.Dispose();
                    _context = null;
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Builds the SQL text by hand and doubles each single quote in the key, so a key such as
        /// a'b is sent as N'a''b'. Convert.ToBoolean accepts a bool, a number (non-zero is true) or
        /// the text True or False; any other value throws, and the catch passes the exception on
        /// unchanged.
        /// </summary>
        private void GetBooleanConfigValue(string configKey, out bool value)
        {
            try
            {
                object result = _context.GetSqlQueryScalar("SELECT TOP (1) [ConfigValue] FROM [dbo].[ConfigParameter] WHERE [ConfigKey]=N'" + configKey?.Replace("'", "''") + "'");
                value = Convert.ToBoolean(result);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion


        #region Main Functions
        public async Task<IEnumerable<NatureItem>> GetAllNatureItem()
        {
            return await _context.NatureItems.ToListAsync();
        }

        public async Task<IEnumerable<Recipe>> GetRecipe()
        {
            return await _context.Recipe.ToListAsync();
        }

        /// <summary>
        /// Grants access when the privilege is attached either to the user's security group or
        /// directly to the user. Both privilege lookups rely on FirstOrDefault returning 0 when no
        /// row matches. If the group holds privilege 15, the first lookup gives 15 and the result
        /// is true; if neither table holds it, both give 0 and the result is false.
        /// </summary>
        public bool CheckAuthorization(int userCode, int privilegeCode)
        {
            try
            {
               
                var userObj = DapperDataLayer.Query<SecurityUser>(ConnectionManager.BranchConnectionString, "select * from SecurityUser where SecurityUserCode=@userCode",
                    new Dictionary<string, object> { { "userCode", userCode } }).FirstOrDefault();
                var dataPrivilege = DapperDataLayer.Query<int>(ConnectionManager.BranchConnectionString, "select PrivilegeID from SecurityGroupDetail where SecurityGroupID=@groupCode and PrivilegeID=@privilegeCode ",
                    new Dictionary<string, object> { { "groupCode", userObj.SecurityGroupCode }, { "privilegeCode", privilegeCode } }).FirstOrDefault();
                var dataPrivilegeuser = DapperDataLayer.Query<int>(ConnectionManager.BranchConnectionString, "select PrivilegeID from SecurityUserDetail where SecurityUserID=@userCode and PrivilegeID=@privilegeCode ",
                    new Dictionary<string, object> { { "userCode", userCode }, { "privilegeCode", privilegeCode } }).FirstOrDefault();
                if (dataPrivilege > 0 || dataPrivilegeuser > 0)
                {
                    return true; ;
                }
               
                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces the whole attachment set of one related row, taking RelatedRowCode and the type
        /// code from the first file in the list. Every old row is removed and every new one is
        /// added, even when a name appears in both. The return value lists only old names missing
        /// from the new list: old a.pdf and b.pdf with new b.pdf and c.pdf returns a.pdf.
        /// </summary>
        public List<string> AddAttachmentFile(List<AttachmentFile> attachmentFiles)
        {
            var attachmentFile = attachmentFiles.FirstOrDefault();

            var oldAttachmentFiles = GetAttachmentFiles(attachmentFile.RelatedRowCode,
                                                        attachmentFile.AttachmentRelatedRowTypeCode);

            var deletedFileNames = oldAttachmentFiles
                .Where(x => !attachmentFiles.Select(p => p.FileName).Contains(x.FileName))
                .Select(p => p.FileName).ToList();

            if (oldAttachmentFiles != null)
            {
                _context.AttachmentFiles.RemoveRange(oldAttachmentFiles);
            }

            _context.AttachmentFiles.AddRange(attachmentFiles);

            return deletedFileNames;
        }

        public List<AttachmentFile> GetAttachmentFiles(long relatedRowCode, int attachmentRelatedRowTypeCode)
        {
            return _context.AttachmentFiles
                .Where(p => p.RelatedRowCode == relatedRowCode && p.AttachmentRelatedRowTypeCode == attachmentRelatedRowTypeCode)
                .ToList();
        }

        /// <summary>
        /// Picks the most recent rate dated on or before the given day; the date is written as
        /// yyyy-MM-dd, so its time part is ignored. With rates on the 1st and the 10th, a request
        /// for the 5th returns the rate of the 1st. A null scalar converts to 0.
        /// </summary>
        public double GetExchangeRate(int currencyCode, DateTime date)
        {
            var result=_context.GetSqlQueryScalar($@"SELECT TOP(1) Rate FROM dbo.ExchangeRate WHERE CurrencyCode={currencyCode} AND RateDate<='{date:yyyy-MM-dd}' ORDER BY RateDate DESC");
            return Convert.ToDouble(result);
        }

        public PurchasesSetting GetPurchasesSettings()
        {
            return _context.PurchasesSettings.FirstOrDefault();
        }

        /// <summary>
        /// Keeps purchases settings as a single row. The first save inserts the entity; later saves
        /// copy its values onto the existing tracked row. CreatedBy and CreationDate are taken from
        /// the stored row first so the creation audit survives. Audit needs its own SetValues call
        /// because copying the parent's values does not reach the Audit object.
        /// </summary>
        public void SavePurchasesSettings(PurchasesSetting entity)
        {
            if (!_context.PurchasesSettings.Any())
            {
                _context.PurchasesSettings.Add(entity);
                return;
            }

            var oldEntity = _context.PurchasesSettings.FirstOrDefault();
            entity.Audit.CreatedBy = oldEntity.Audit.CreatedBy;
            entity.Audit.CreationDate = oldEntity.Audit.CreationDate;
            _context.Entry(oldEntity).CurrentValues.SetValues(entity);
            _context.Entry(oldEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }


        public SalesSetting GetSalesSettings()
        {
            return _context.SalesSettings.FirstOrDefault();
        }

        /// <summary>
        /// Same single-row pattern as SavePurchasesSettings, applied to sales settings.
        /// </summary>
        public void SaveSalesSettings(SalesSetting entity)
        {
            if (!_context.SalesSettings.Any())
            {
                _context.SalesSettings.Add(entity);
                return;
            }

            var oldEntity = _context.SalesSettings.FirstOrDefault();
            entity.Audit.CreatedBy = oldEntity.Audit.CreatedBy;
            entity.Audit.CreationDate = oldEntity.Audit.CreationDate;
            _context.Entry(oldEntity).CurrentValues.SetValues(entity);
            _context.Entry(oldEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public EInvoiceSetting GetEInvoiceSettings()
        {
            return _context.EInvoiceSettings.FirstOrDefault();
        }

        /// <summary>
        /// Same single-row pattern for e-invoice settings; an existing row is updated in place, not
        /// replaced.
        /// </summary>
        public void SaveEInvoiceSettings(EInvoiceSetting entity)
        {
            if (!_context.EInvoiceSettings.Any())
            {
                _context.EInvoiceSettings.Add(entity);
                return;
            }

            var oldEntity = _context.EInvoiceSettings.FirstOrDefault();
            entity.Audit.CreatedBy = oldEntity.Audit.CreatedBy;
            entity.Audit.CreationDate = oldEntity.Audit.CreationDate;
            _context.Entry(oldEntity).CurrentValues.SetValues(entity);
            _context.Entry(oldEntity.Audit).CurrentValues.SetValues(entity.Audit);
        }

        /// <summary>
        /// Returns only active compare types; ordering descending on the boolean IsDefault puts
        /// default types ahead of the rest.
        /// </summary>
        public List<PurchasesQuotationCompareType> GetPurchasesQuotationCompareTypes()
        {
            return _context.PurchasesQuotationCompareTypes
                .Where(p => p.IsActive)
                .OrderByDescending(p => p.IsDefault).ToList();
        }


        /// <summary>
        /// Each of these getters reads one named key from ConfigParameter through
        /// GetBooleanConfigValue and returns its value.
        /// </summary>
        public bool GetAutoPostingExpensesDueValue()
        {
            GetBooleanConfigValue("ACC_AutoPostingExpensesDue", out bool isAutoPostingExpensesDue);
            return isAutoPostingExpensesDue;
        }

        public bool GetPurIsIntegratedWithAccounting()
        {
            GetBooleanConfigValue("Pur_IsIntegratedWithAccounting", out bool purIsIntegratedWithAccounting);
            return purIsIntegratedWithAccounting;
        }
        public bool GetSalesIsIntegratedWithAccounting()
        {
           GetBooleanConfigValue("Sales_IsIntegratedWithAccounting", out bool salesIsIntegratedWithAccounting);
            return salesIsIntegratedWithAccounting;
        }

        public bool GetSalesIsAllowedToSkipPriceList()
        {
            GetBooleanConfigValue("Sales_IsAllowedToSkipPriceList", out bool salesIsAllowedToSkipPriceList);
            return salesIsAllowedToSkipPriceList;
        }

        #endregion
    }
}
