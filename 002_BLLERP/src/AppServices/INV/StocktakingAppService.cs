/*
 * Records stock counts for a store and turns the gap between counted and book quantities into
 * store transactions. GetItems asks the stocktaking repository for book balances under optional
 * filters and attaches each row's item card and unit. Save rebuilds the submitted details by
 * joining them to those book balances, then generates increase and decrease transaction masters
 * from the differences. It adds the stocktaking together with those masters and commits once.
 * GetById and GetAll map stored stocktakings back to DTOs, and Remove deletes one after an
 * existence check.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.INV;
using DAL.ERP;
using DAL.ERP.Entities.INV;
using DAL.ERP.Model;
using Models.ERP.INV;
using SST.Exceptions;
using SST.ExtensionMethods.Paging;
using SharedKernel.Global.Entities;
using Models.ERP.Resource;

namespace BLL.ERP.AppServices.INV
{
    public class StocktakingAppService : IStocktakingAppService, ILogData
    {
        public LogData LogData { get; set; }

        private readonly IMapper _mapper = null;
        private readonly IUnitOfWork _unitOfWork = null;

        public StocktakingAppService(IUnitOfWork unitOfWork, IMapper mapper)
        {
            _unitOfWork = unitOfWork;
            _mapper = mapper;
        }

        public PagingResult<StocktakingMasterDto> GetAll(SearchStocktakingModel search)
        {
            var result = _unitOfWork.StocktakingRepo.GetPaged(search);
            
            // A null page result is reported as not-exist rather than returned as an empty page.
            if(result is null)
                throw new CustomException(INVCommonRes.StocktakingNotExist);

            return _mapper.Map<PagingResult<StocktakingMasterDto>>(result);
        }

        public StocktakingMasterDto GetById(int id, bool isForDelete = false)
        {
            var entity = _unitOfWork.StocktakingRepo.GetById(id);
            if (entity is null)
                throw new CustomException(INVCommonRes.StocktakingNotExist);
            var dto = _mapper.Map<StocktakingMasterDto>(entity);
            // Linked store transactions stay on the DTO only when the caller asks for the delete
            // view; otherwise they are cleared.
            if (!isForDelete)
                dto.StoreTransactionMasters = null;
            // Each detail's item is mapped from the entity detail with the same
            // StocktakingDetailCode, and the store name follows the current language flag.
            dto.StocktakingDetails.ForEach(p =>
            {
                p.Item = _mapper.Map<ItemCardListDto>(entity.StocktakingDetails
                        .FirstOrDefault(x => x.StocktakingDetailCode == p.StocktakingDetailCode).Item);
            });
            dto.StoreName = AutoMapping.IsArabic ? entity.Store.Arabic_Name : entity.Store.Name;

            return dto;
        }

        public List<StocktakingDetailDto> GetItems(int storeCode, DateTime stocktakingDate, 
            int? itemNatureCode, int? itemCategoryCode,
            int? itemGroupCode, int? itemTypeCode)
        {
            // Null filters are passed straight to the repository; the balance review in Save calls
            // this with all four filters null to cover the whole store.
            var entities = _unitOfWork.StocktakingRepo.GetItems(storeCode, stocktakingDate, itemNatureCode, itemCategoryCode,
                itemGroupCode, itemTypeCode);

            var dtos = _mapper.Map<List<StocktakingDetailDto>>(entities);
            // Item card and unit are fetched one at a time for each row, so the number of
            // repository calls grows with the number of rows returned.
            dtos.ForEach(p =>
            {
                p.Item = _mapper.Map<ItemCardListDto>(_unitOfWork.ItemCardRepo.GetById(p.ItemCode));
                p.Unit = _mapper.Map<ItemUnitListDto>(_unitOfWork.ItemUnitRepo.GetById(p.UnitCode));
            });
            return dtos;
        }

        public int Save(StocktakingMasterDto model)
        {
            _unitOfWork.LogData = LogData;
            var entity = _mapper.Map<StocktakingMasterDto, StocktakingMaster>(model);
            // Order matters: ReviewItemsBalance fills Difference, which GenerateStoreTransactions
            // reads to split rows into additions and subtractions. Both run before Add, so the
            // generated transactions are saved by the same Commit.
            ReviewItemsBalance(entity);
            GenerateStoreTransactions(entity);
            _unitOfWork.StocktakingRepo.Add(entity);
            
            int result = _unitOfWork.Commit();
            // Generated transactions are copied back onto the caller's DTO only when Commit
            // reports more than zero.
            if (result > 0)
                model.StoreTransactionMasters = _mapper.Map<List<StoreTransactionMasterDto>>(entity.StoreTransactionMasters);

            return result;
        }
        private void ReviewItemsBalance(StocktakingMaster entity)
        {
            List<StocktakingDetailDto> stocktakingDetails = GetItems(entity.StoreCode, entity.StocktakingDate, null, null, null, null);
            // Inner join on item code and expiry date: a submitted line with no book balance for
            // that pair is dropped, and each matching pair yields a new detail holding only these
            // six values. Example: actual 10 against book 12 gives Difference -2.
            entity.StocktakingDetails = entity.StocktakingDetails.ToList().Join(stocktakingDetails, 
                ent => new { ent.ItemCode, ent.ExpireDate },
                book => new {book.ItemCode, book.ExpireDate},
                (ent, book)=> new StocktakingDetail
                {
                    ItemCode = ent.ItemCode,
                    ExpireDate = ent.ExpireDate,
                    ActualBalance = ent.ActualBalance,
                    BookBalance = book.BookBalance,
                    UnitCode = ent.UnitCode, 
                    Difference = ent.ActualBalance - book.BookBalance
                }).ToList();
        }

        private void GenerateStoreTransactions(StocktakingMaster entity)
        {
            // Positive differences become detail rows with Indicator 1 and the difference as
            // Quantity, stamped with the stocktaking's creator and creation date.
            var additionalTransactionDetails = entity.StocktakingDetails.Where(p => p.Difference > 0).Select(p => new StoreTransactionDetail
            {
                StoreCode = entity.StoreCode, TransactionStatusBy = entity.Audit.CreatedBy,
                TransactionStatusDate = entity.Audit.CreationDate, TransactionStatus = 1, ExpireDate = p.ExpireDate,
                Indicator = 1, ItemCode = p.ItemCode, UnitCode = p.UnitCode, Quantity = p.Difference
            }).ToList();
            // The list is created when the mapper left it null, so the Add calls below have a
            // target.
            entity.StoreTransactionMasters ??= new List<StoreTransactionMaster>();
            // A master is added only when at least one detail exists; additions use transaction
            // type code 6.
            if (additionalTransactionDetails.Count != 0)
                entity.StoreTransactionMasters.Add(new StoreTransactionMaster
                {
                    TransactionDate = entity.StocktakingDate, TransactionStoreCode = entity.StoreCode,
                    TransactionTypeCode = 6, StoreTransactionDetails = additionalTransactionDetails,
                    Audit = new CreateModify() { CreatedBy = entity.Audit.CreatedBy, CreationDate = entity.Audit.CreationDate },
                    TransactionStatusBy = entity.Audit.CreatedBy, TransactionStatusDate = entity.Audit.CreationDate,
                    TransactionStatus = 1, DescriptionAr = "حركة جرد", DescriptionEn = "Stocktaking Transaction"
                });

            // Negative differences are flipped to positive quantities with Indicator -1, so the -2
            // example becomes Quantity 2 under type code 7. A row with zero difference produces no
            // transaction.
            var subtractedTransactionDetails = entity.StocktakingDetails.Where(p => p.Difference < 0).Select(p => new StoreTransactionDetail
            {
                StoreCode = entity.StoreCode,
                TransactionStatusBy = entity.Audit.CreatedBy, TransactionStatusDate = entity.Audit.CreationDate,
                TransactionStatus = 1,
                ExpireDate = p.ExpireDate, Indicator = -1, ItemCode = p.ItemCode, UnitCode = p.UnitCode,
                Quantity = p.Difference * -1
            }).ToList();
            if (subtractedTransactionDetails.Count != 0)
                entity.StoreTransactionMasters.Add(new StoreTransactionMaster
                {
                    TransactionDate = entity.StocktakingDate, TransactionStoreCode = entity.StoreCode,
                    TransactionTypeCode = 7, StoreTransactionDetails = subtractedTransactionDetails,
                    Audit = new CreateModify() { CreatedBy = entity.Audit.CreatedBy, CreationDate = entity.Audit.CreationDate },
                    TransactionStatusBy = entity.Audit.CreatedBy, TransactionStatusDate = entity.Audit.CreationDate,
                    TransactionStatus = 1, DescriptionAr = "حركة جرد", DescriptionEn = "Stocktaking Transaction"
                });
        }

        public int Remove(int id)
        {
            _unitOfWork.LogData = LogData;
            StocktakingMaster entity = _unitOfWork.StocktakingRepo.GetById(id);
            // A missing stocktaking throws before any removal is staged.
            if (entity is null)
                throw new CustomException(INVCommonRes.StocktakingNotExist);

            _unitOfWork.StocktakingRepo.Remove(entity);
            return _unitOfWork.Commit();
        }
    }
}
