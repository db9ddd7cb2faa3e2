/*
 * Builds inventory master data for tests through the host's services: transaction types, units,
 * stores and item cards, plus plain DTO builders for store documents and their lines. Card seeds
 * the nature rows through the context only when none exist. It reuses the first category, group
 * and type the services return and creates one of each only when none exists, so cards made in one
 * host share them. Unit, Store and Card return or expose the code that Save wrote back into the
 * DTO, and later calls pass that code as a reference. Doc and Line only build DTOs; saving them is
 * left to the caller.
 */
using BLL.ERP._IAppServices.INV;
using DAL.ERP.ApplicationContext;
using DAL.ERP.Entities.INV;
using Models.ERP.INV;

namespace ERP.Tests.INV
{
    /// <summary>
    /// The master data the inventory jobs need, made through the program's own services
    /// (nature of item has no service: through the context).
    /// </summary>
    internal static class Inv
    {
        /// <summary>Transaction types 1..8 in the order the jobs read their codes; indicator per code; only 4 refuses a repeated item; with needApprove, 1 and 4 wait for a signature.</summary>
        public static void TransactionTypes(ErpHost host, bool needApprove = false)
        {
            // Index i is saved as type T{i+1}. For example, indicators[3] = 2 belongs to the
            // fourth type saved, the one that refuses a repeated item and, with needApprove, needs
            // approval.
            byte[] indicators = { 1, 1, 2, 2, 3, 1, 2, 4 };
            var svc = host.Get<ITransactionTypeAppService>();
            for (int i = 0; i < indicators.Length; i++)
                svc.Save(new TransactionTypeDto { Name = $"T{i + 1}", Arabic_Name = $"ح{i + 1}", IndicatorType = indicators[i], IsNeedApprove = needApprove && (i == 0 || i == 3), IsAllowToRepeatItemCard = i != 3 });
        }

        /// <summary>
        /// The Arabic name is the given name plus a suffix, so "pc" is saved with "pcع". The
        /// spreadsheet import tests name the unit by that form.
        /// </summary>
        public static int Unit(ErpHost host, string name)
        {
            var u = new ItemUnitDto { Name = name, Arabic_Name = name + "ع" };
            host.Get<IItemUnitAppService>().Save(u);
            // Value throws InvalidOperationException if Save did not fill in the code.
            return u.ItemUnitCode.Value;
        }

        /// <summary>
        /// A null parent is saved as ParentId 0, not null. The serial also forms the names, so
        /// "1-1" becomes "S1-1".
        /// </summary>
        public static int Store(ErpHost host, string serial, int? parent = null)
        {
            var s = new StoreDto { StoreSerial = serial, Name = "S" + serial, Arabic_Name = "م" + serial, ParentId = parent ?? 0 };
            host.Get<IStoreAppService>().Save(s);
            return s.StoreCode.Value;
        }

        /// <summary>An item card with a default unit (factor 1) and, when given, a second unit of the given factor.</summary>
        public static ItemCardDto Card(ErpHost host, string serial, int unit, int? unit2 = null, double factor2 = 12, int nature = 1, Action<ItemCardDto> set = null)
        {
            // Seeding is skipped once any nature exists, so the first call in a host adds the rows
            // and later calls reuse them. The default nature 1 and the nature arguments tests pass
            // depend on these rows.
            var ctx = host.Get<InventoryContext>();
            if (!ctx.NatureItems.Any())
            {
                // natures by the codes the jobs test: 1 raw material, 3 not stock-checked, 4 semi-finished, 5 finished
                for (int i = 1; i <= 5; i++) ctx.NatureItems.Add(new NatureItem { NatureItemCode = i, Name = "N" + i, Arabic_Name = "ط" + i });
                ctx.SaveChanges();
            }
            // The null-conditional turns an empty list into a null code, which sends control into
            // the create branch. Otherwise the first existing row is reused.
            var cat = host.Get<IItemCategoryAppService>().GetAll().FirstOrDefault()?.ItemCategoryCode;
            if (cat == null) { var c = new ItemCategoryDto { Name = "Cat", Arabic_Name = "فئة" }; host.Get<IItemCategoryAppService>().Save(c); cat = c.ItemCategoryCode; }
            var grp = host.Get<IItemGroupAppService>().GetAll().FirstOrDefault()?.ItemGroupCode;
            if (grp == null) { var g = new ItemGroupDto { Name = "Grp", Arabic_Name = "مجموعة" }; host.Get<IItemGroupAppService>().Save(g); grp = g.ItemGroupCode; }
            var typ = host.Get<IItemTypeAppService>().GetAll().FirstOrDefault()?.ItemTypeCode;
            if (typ == null) { var t = new ItemTypeDto { Name = "Typ", Arabic_Name = "نوع" }; host.Get<IItemTypeAppService>().Save(t); typ = t.ItemTypeCode; }
            var card = new ItemCardDto
            {
                ItemCardSerial = serial, Name = "Item " + serial, Arabic_Name = "صنف " + serial, DescriptionEn = "d", DescriptionAr = "و",
                NatureItemCode = nature, ItemCategoryCode = cat.Value, ItemGroupCode = grp.Value, ItemTypeCode = typ.Value, IsActive = true,
                ItemCardUnit = new List<ItemCardUnitDto> { new() { ItemUnitCode = unit, IsDefault = true, Factor = 1, PurchasePrice = 2, SellPrice = 3 } },
                ItemCardUnitBarCode = new List<ItemCardUnitBarCodeDto>(),
                ItemCardAlternative = new List<ItemCardAlternativeDto>()
            };
            // The second unit's prices, 24 and 36, are 12 times the default unit's 2 and 3, which
            // matches the default factor2 of 12. Passing another factor does not change these
            // prices.
            if (unit2 != null) card.ItemCardUnit.Add(new() { ItemUnitCode = unit2.Value, Factor = factor2, PurchasePrice = 24, SellPrice = 36 });
            // set runs after every default is filled in, so a test can override any field or add
            // barcodes and alternatives before Save.
            set?.Invoke(card);
            // Save fills ItemCardCode on this same DTO, and callers read it from the returned
            // card.
            host.Get<IItemCardAppService>().Save(card);
            return card;
        }

        /// <summary>
        /// The audit records creator 1 and uses the transaction date as the creation date. ToList
        /// copies the params array into a new list, so later changes to that array do not reach the
        /// document.
        /// </summary>
        public static StoreTransactionMasterDto Doc(int type, int store, DateTime date, params StoreTransactionDetailDto[] lines)
            => new StoreTransactionMasterDto
            {
                TransactionTypeCode = type, TransactionStoreCode = store, TransactionDate = date,
                Audit = new SharedKernel.Global.Dto.CreateModifyDto { CreatedBy = 1, CreationDate = date },
                StoreTransactionDetails = lines.ToList()
            };

        /// <summary>
        /// price defaults to 0 for issue lines that give no price, and a null expire means the line
        /// has no expiry date.
        /// </summary>
        public static StoreTransactionDetailDto Line(int item, int unit, double qty, double price = 0, DateTime? expire = null)
            => new StoreTransactionDetailDto { ItemCode = item, UnitCode = unit, Quantity = qty, UnitPrice = price, ExpireDate = expire };
    }
}
