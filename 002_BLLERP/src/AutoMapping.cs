/*
 * An AutoMapper profile whose constructor registers every conversion between the data-layer
 * entities (inventory, purchasing, general ledger and sales) and the DTOs the business layer
 * returns or accepts. Most pairs are mapped by matching member names, usually in both directions
 * through ReverseMap. Many entities also get a map between their PagingResult wrappers, so a paged
 * query result converts to a paged DTO result in one call. A few maps add their own rules: they
 * flatten a StoreTransaction row into a master with one detail, pick an Arabic or default store
 * name, scale stored rates by 100 for grids, and derive a per-unit discount. The two settings at
 * the top of the constructor apply to every map in the profile.
 */
using AutoMapper;
using DAL.ERP.Entities.INV;
using Models.ERP.INV;
using SST.ExtensionMethods.DateTimeEx;

namespace BLL.ERP;

/// <summary>
/// Being an AutoMapper Profile, its maps take effect only once the profile is added to a mapper
/// configuration, either directly or through assembly scanning; creating an instance on its own
/// maps nothing.
/// </summary>
public class AutoMapping : Profile
{
    /// <summary>
    /// Reads the culture of the calling thread on every access and lowercases its name before
    /// comparing, so "ar-EG" and "ar-eg" both give true, while another Arabic culture such as
    /// "ar-SA" or any non-Arabic culture gives false.
    /// </summary>
    public static bool IsArabic => Thread.CurrentThread.CurrentCulture.Name.ToLower() == "ar-eg";

    /// <summary>
    /// All registration happens in this constructor. Each CreateMap call adds one
    /// source-to-destination pair, and every ReverseMap call adds the opposite pair as well.
    /// AutoMapper reads these pairs when it builds the configuration, so a type pair used at run
    /// time must be registered here or mapping it will fail.
    /// </summary>
    public AutoMapping()
    {
        // With this on, a null source collection becomes a null destination collection instead of
        // an empty one. Code that reads list members of mapped DTOs or entities, such as detail
        // lists, must therefore handle null.
        AllowNullCollections = true;
        // AutoMapper treats a global ignore as a prefix matched against the start of destination
        // member names, in every map of this profile. Destination members such as ItemCode,
        // ItemUnit or ItemCard are therefore not filled by name matching. A value can reach them
        // only through an explicit member rule or an expression that sets it directly.
        AddGlobalIgnore("Item");
        // Turns one flat StoreTransaction row, which carries both master-level and detail-level
        // fields, into a StoreTransactionMaster whose StoreTransactionDetails list holds exactly
        // one detail. Three rows of the same master therefore give three masters with one detail
        // each; this map does no grouping. The three status members come from the Master-prefixed
        // source fields. The detail gets the Detail-prefixed ones, because both levels have status
        // fields with the same destination names and name matching alone could not tell them
        // apart.
        CreateMap<StoreTransaction, StoreTransactionMaster>()
            .ForMember(s => s.StoreTransactionDetails, opt => opt.MapFrom(src => new List<StoreTransactionDetail>()
            {
                new()
                {
                    // These values are written by the object initializer inside the expression and
                    // not by member matching, so the "Item" global ignore does not stop ItemCode
                    // from being copied. A field added to the detail later must be listed here, or
                    // it stays unset in the detail built from a row.
                    StoreTransactionDetailCode = src.StoreTransactionDetailCode,
                    StoreCode = src.StoreCode,
                    ItemCode = src.ItemCode,
                    Indicator = src.Indicator,
                    ExpireDate = src.ExpireDate,
                    Quantity = src.Quantity,
                    StoreTransactionMasterCode = src.StoreTransactionMasterCode,
                    UnitCode = src.UnitCode,
                    UnitPrice = src.UnitPrice,
                    TransactionStatus = src.DetailTransactionStatus,
                    TransactionStatusBy = src.DetailTransactionStatusBy,
                    TransactionStatusDate = src.DetailTransactionStatusDate,
                }
            }))
            .ForMember(s => s.TransactionStatus, opt => { opt.MapFrom(src => src.MasterTransactionStatus); })
            .ForMember(s => s.TransactionStatusBy, opt => { opt.MapFrom(src => src.MasterTransactionStatusBy); })
            .ForMember(s => s.TransactionStatusDate, opt => { opt.MapFrom(src => src.MasterTransactionStatusDate); });



        // Each direction has its own CreateMap call instead of ReverseMap. Both directions match
        // purely by name, and either one can get its own member rules without affecting the other.
        CreateMap<SharedKernel.Global.Entities.CreateModify, SharedKernel.Global.Dto.CreateModifyDto>();
        CreateMap<SharedKernel.Global.Dto.CreateModifyDto, SharedKernel.Global.Entities.CreateModify>();

        // Same pattern as CreateModify: the two directions are declared separately and matched by
        // member names only.
        CreateMap<SharedKernel.Global.Entities.Creation, SharedKernel.Global.Dto.CreationDto>();
        CreateMap<SharedKernel.Global.Dto.CreationDto, SharedKernel.Global.Entities.Creation>();



        // ReverseMap also registers the DTO-to-entity direction. Both directions match by name,
        // and a simple single-member MapFrom is reversed along with it. The same entity can feed
        // several DTO shapes, as Currency does here with a full and a list DTO.
        CreateMap<DAL.ERP.Entities.Common.Currency, Models.ERP.Common.CurrencyDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.Common.Currency, Models.ERP.Common.CurrencyListDto>().ReverseMap();

        // The entity's FileName fills the DTO's FrontFileName because the names differ; all other
        // members match by name.
        CreateMap<DAL.ERP.Entities.AttachmentFile, SharedKernel.Global.Dto.AttachmentRowDto>().ForMember(p => p.FrontFileName, c => c.MapFrom(src => src.FileName)).ReverseMap();
        CreateMap<SharedKernel.Global.Dto.AttachmentRowDto, DAL.ERP.Entities.AttachmentFile>();

        // PersonGroup is mapped one direction per call, and both directions must exist for the
        // paged map below to convert either way.
        CreateMap<DAL.ERP.Entities.PersonGroup, Models.ERP.Common.PersonGroupDto>();
        CreateMap<Models.ERP.Common.PersonGroupDto, DAL.ERP.Entities.PersonGroup>();
        // A PagingResult of entities and a PagingResult of DTOs are treated as one more type pair.
        // Their members are converted member by member, so any member typed with the element type
        // relies on the PersonGroup maps just above. The same pattern repeats for every
        // PagingResult pair below.
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PersonGroup>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.Common.PersonGroupDto>>().ReverseMap();

        CreateMap<DAL.ERP.Entities.Person, Models.ERP.Common.PersonDto>();
        // Leaves the PersonGroup navigation unset when a DTO is turned into an entity. An incoming
        // DTO therefore never supplies the related group object; only the plain members it shares
        // with the entity are copied.
        CreateMap<Models.ERP.Common.PersonDto, DAL.ERP.Entities.Person>().ForMember(p => p.PersonGroup, options => options.Ignore());
        // Depends on both Person maps above: the forward direction uses the plain map, and the
        // reverse one uses the map that skips PersonGroup.
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.Person>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.Common.PersonDto>>().ReverseMap();

        CreateMap<DAL.ERP.Entities.PersonContactData, Models.ERP.Common.PersonContactDataDto>();
        CreateMap<Models.ERP.Common.PersonContactDataDto, DAL.ERP.Entities.PersonContactData>();


        // ItemCategory has a full DTO mapped both ways, a paged form, and a separate list DTO used
        // through its own two-way map.
        CreateMap<Models.ERP.INV.ItemCategoryDto, DAL.ERP.Entities.INV.ItemCategory>();
        CreateMap<DAL.ERP.Entities.INV.ItemCategory, Models.ERP.INV.ItemCategoryDto>();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.INV.ItemCategory>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.INV.ItemCategoryDto>>().ReverseMap();
        CreateMap<DAL.ERP.Entities.INV.ItemCategory, Models.ERP.INV.ItemCategoryListDto>().ReverseMap();


        // Same layout as ItemCategory: a full DTO in both directions, a paged wrapper, and a list
        // DTO mapped both ways.
        CreateMap<DAL.ERP.Entities.INV.ItemUnit, Models.ERP.INV.ItemUnitDto>();
        CreateMap<Models.ERP.INV.ItemUnitDto, DAL.ERP.Entities.INV.ItemUnit>();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.INV.ItemUnit>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.INV.ItemUnitDto>>().ReverseMap();
        CreateMap<Models.ERP.INV.ItemUnitListDto, DAL.ERP.Entities.INV.ItemUnit>().ReverseMap();


        // ItemGroup has no paged map here, only the full and list DTO pairs.
        CreateMap<DAL.ERP.Entities.INV.ItemGroup, Models.ERP.INV.ItemGroupDto>();
        CreateMap<Models.ERP.INV.ItemGroupDto, DAL.ERP.Entities.INV.ItemGroup>();
        CreateMap<Models.ERP.INV.ItemGroupListDto, DAL.ERP.Entities.INV.ItemGroup>().ReverseMap();


        // ItemType follows the ItemGroup layout, with a two-way list DTO map and no paged wrapper.
        CreateMap<DAL.ERP.Entities.INV.ItemType, Models.ERP.INV.ItemTypeDto>();
        CreateMap<Models.ERP.INV.ItemTypeDto, DAL.ERP.Entities.INV.ItemType>();
        CreateMap<DAL.ERP.Entities.INV.ItemType, Models.ERP.INV.ItemTypeListDto>().ReverseMap();

        // NatureItem is mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.INV.NatureItem, Models.ERP.INV.NatureItemDto>();
        CreateMap<Models.ERP.INV.NatureItemDto, DAL.ERP.Entities.INV.NatureItem>();


        // The paged map converts ItemCard pages to the full ItemCardDto, not to the list DTO
        // mapped on this line.
        CreateMap<DAL.ERP.Entities.INV.ItemCard, Models.ERP.INV.ItemCardListDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.INV.ItemCard>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.INV.ItemCardDto>>().ReverseMap();

        // ItemCard is mapped one direction per call; the paged map above relies on both.
        CreateMap<DAL.ERP.Entities.INV.ItemCard, Models.ERP.INV.ItemCardDto>();
        CreateMap<Models.ERP.INV.ItemCardDto, DAL.ERP.Entities.INV.ItemCard>();

        CreateMap<DAL.ERP.Entities.INV.ItemCardUnit, Models.ERP.INV.ItemCardUnitDto>();
        // When a DTO becomes an ItemCardUnit, the ItemUnit and ItemCard navigations stay unset.
        // The DTO then never brings along related unit or card objects, only the entity's own
        // members.
        CreateMap<Models.ERP.INV.ItemCardUnitDto, DAL.ERP.Entities.INV.ItemCardUnit>()
            .ForMember(p => p.ItemUnit, options => options.Ignore()).ForMember(p => p.ItemCard, options => options.Ignore());

        CreateMap<DAL.ERP.Entities.INV.ItemCardUnitBarCode, Models.ERP.INV.ItemCardUnitBarCodeDto>();
        // Skips the ItemUnit navigation for the same reason as in the ItemCardUnit map: only the
        // barcode's own members come from the DTO.
        CreateMap<Models.ERP.INV.ItemCardUnitBarCodeDto, DAL.ERP.Entities.INV.ItemCardUnitBarCode>()
            .ForMember(p => p.ItemUnit, options => options.Ignore());

        // ItemCardAlternative is mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.INV.ItemCardAlternative, Models.ERP.INV.ItemCardAlternativeDto>();
        CreateMap<Models.ERP.INV.ItemCardAlternativeDto, DAL.ERP.Entities.INV.ItemCardAlternative>();

        CreateMap<DAL.ERP.Entities.INV.BillMaterial, Models.ERP.INV.BillMaterialDto>();
        // Recipe, ItemCard and ItemUnit navigations are skipped when a DTO becomes a BillMaterial,
        // so only the bill's own fields come from the DTO.
        CreateMap<Models.ERP.INV.BillMaterialDto, DAL.ERP.Entities.INV.BillMaterial>().ForMember(p => p.Recipe, options => options.Ignore())
                                                                                        .ForMember(p => p.ItemCard, options => options.Ignore())
                                                                                        .ForMember(p => p.ItemUnit, options => options.Ignore());

        // The reverse direction of this paged map goes through the BillMaterialDto-to-entity map
        // above, so pages built from DTOs also leave those three navigations unset.
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.INV.BillMaterial>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.INV.BillMaterialDto>>().ReverseMap();

        CreateMap<DAL.ERP.Entities.INV.BillMaterialItemContent, Models.ERP.INV.BillMaterialItemContentDto>();
        // ItemCard and ItemUnit navigations are skipped on the way in, matching the BillMaterial
        // map, so each content line keeps only its own fields.
        CreateMap<Models.ERP.INV.BillMaterialItemContentDto, DAL.ERP.Entities.INV.BillMaterialItemContent>()
                            .ForMember(p => p.ItemCard, options => options.Ignore()).ForMember(p => p.ItemUnit, options => options.Ignore());

        // Store is mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.INV.Store, Models.ERP.INV.StoreDto>();
        CreateMap<Models.ERP.INV.StoreDto, DAL.ERP.Entities.INV.Store>();

        // Recipe is mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.INV.Recipe, Models.ERP.INV.RecipeDto>();
        CreateMap<Models.ERP.INV.RecipeDto, DAL.ERP.Entities.INV.Recipe>();


        // IsSelected and CanEdit have no counterpart on the entity and are ignored, so they come
        // out as the DTO initializes them and are left for the calling code to set.
        CreateMap<DAL.ERP.Entities.INV.TransactionType, Models.ERP.INV.TransactionTypeDto>()
                                                                                                .ForMember(p => p.IsSelected, options => options.Ignore())
                                                                                                .ForMember(p => p.CanEdit, options => options.Ignore());
        // The reverse direction needs no ignores, because members that exist only on the DTO have
        // no entity member to write to.
        CreateMap<Models.ERP.INV.TransactionTypeDto, DAL.ERP.Entities.INV.TransactionType>();
        // Forward pages of TransactionType go through the map that ignores IsSelected and CanEdit,
        // so each DTO on the page also carries those two as initialized.
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.INV.TransactionType>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.INV.TransactionTypeDto>>().ReverseMap();

        // IsSelected exists only on the DTO and is ignored, so it stays as the DTO initializes it
        // after mapping.
        CreateMap<DAL.ERP.Entities.INV.TransactionTypeUserPrivilege, Models.ERP.INV.TransactionTypeUserPrivilegeDto>()
                                                                            .ForMember(p => p.IsSelected, options => options.Ignore());
        CreateMap<Models.ERP.INV.TransactionTypeUserPrivilegeDto, DAL.ERP.Entities.INV.TransactionTypeUserPrivilege>();

        // StoreUserPrivilege is mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.INV.StoreUserPrivilege, Models.ERP.INV.StoreUserPrivilegeDto>();
        CreateMap<Models.ERP.INV.StoreUserPrivilegeDto, DAL.ERP.Entities.INV.StoreUserPrivilege>();

        // TransactionToStoreCode is ignored here, so a master DTO read from an entity never
        // carries it from this map; any value must be set by the caller afterwards.
        CreateMap<DAL.ERP.Entities.INV.StoreTransactionMaster, Models.ERP.INV.StoreTransactionMasterDto>()
                                                                                        .ForMember(p => p.TransactionToStoreCode, options => options.Ignore());
        // Incoming DTOs map to the master by name, including any detail list the two types share.
        CreateMap<Models.ERP.INV.StoreTransactionMasterDto, DAL.ERP.Entities.INV.StoreTransactionMaster>();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.INV.StoreTransactionMaster>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.INV.StoreTransactionMasterDto>>().ReverseMap();


        // Detail rows are mapped both ways by name; the masters' detail lists are converted
        // through these maps.
        CreateMap<DAL.ERP.Entities.INV.StoreTransactionDetail, Models.ERP.INV.StoreTransactionDetailDto>();
        CreateMap<Models.ERP.INV.StoreTransactionDetailDto, DAL.ERP.Entities.INV.StoreTransactionDetail>();


        // StoreName is taken from the Store navigation at mapping time: Arabic_Name when the
        // shared header flag says the current language is Arabic, otherwise Name. The flag is read
        // on each mapping, so two requests in different languages get different names from the
        // same entity. The Store navigation has to be loaded for a real name to appear.
        CreateMap<DAL.ERP.Entities.INV.StocktakingMaster, Models.ERP.INV.StocktakingMasterDto>()
                                                                            .ForMember(p => p.StoreName, options => options.MapFrom(src => SharedKernel.ERP.HeaderDataProperties.IsCurrentLanguageArabic ? src.Store.Arabic_Name : src.Store.Name));
        // StoreTransactionMasters is skipped when a DTO becomes a StocktakingMaster, so a saved
        // DTO never replaces the transaction masters linked to it.
        CreateMap<Models.ERP.INV.StocktakingMasterDto, DAL.ERP.Entities.INV.StocktakingMaster>()
                                                                            .ForMember(p => p.StoreTransactionMasters, options => options.Ignore());
        // Forward pages fill StoreName per row with the same language rule as the single-entity
        // map above.
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.INV.StocktakingMaster>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.INV.StocktakingMasterDto>>().ReverseMap();

        // StocktakingDetail is mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.INV.StocktakingDetail, Models.ERP.INV.StocktakingDetailDto>();
        CreateMap<Models.ERP.INV.StocktakingDetailDto, DAL.ERP.Entities.INV.StocktakingDetail>();


        // FinancialBranch has a full and a list DTO, both two-way; its paged map uses the full
        // DTO.
        CreateMap<DAL.ERP.Entities.INV.FinancialBranch, Models.ERP.INV.FinancialBranchDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.INV.FinancialBranch, Models.ERP.INV.FinancialBranchListDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.INV.FinancialBranch>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.INV.FinancialBranchDto>>().ReverseMap();

        // Purchasing settings are mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.PUR.EInvoiceSetting, Models.ERP.PUR.EInvoiceSettingDto>().ReverseMap();

        CreateMap<DAL.ERP.Entities.PUR.PurchasesSetting, Models.ERP.PUR.PurchasesSettingDto>().ReverseMap();

        // PaymentTerm is mapped to a full and a list DTO, both two-way. Paged wrappers exist for
        // each shape, so a caller can page either one.
        CreateMap<DAL.ERP.Entities.PUR.PaymentTerm, Models.ERP.PUR.PaymentTermDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PaymentTerm, Models.ERP.PUR.PaymentTermListDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PaymentTerm>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PaymentTermListDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PaymentTerm>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PaymentTermDto>>().ReverseMap();
        // A direct map between the List types, added on top of AutoMapper's built-in collection
        // handling; elements are converted through the list DTO map above.
        CreateMap<List<DAL.ERP.Entities.PUR.PaymentTerm>, List<Models.ERP.PUR.PaymentTermListDto>>().ReverseMap();

        // PurchasesCost follows the PaymentTerm pattern: full and list DTOs, paged wrappers for
        // both, and a direct List map.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesCost, Models.ERP.PUR.PurchasesCostDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesCost, Models.ERP.PUR.PurchasesCostListDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PurchasesCost>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PurchasesCostListDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PurchasesCost>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PurchasesCostDto>>().ReverseMap();
        CreateMap<List<DAL.ERP.Entities.PUR.PurchasesCost>, List<Models.ERP.PUR.PurchasesCostListDto>>().ReverseMap();

        // The compare-type entity is mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesQuotationCompareType, Models.ERP.PUR.PurchasesQuotationCompareTypeDto>().ReverseMap();

        // Quotation header and detail are mapped both ways. The header's detail collection is
        // converted element by element through the detail map.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesQuotation, Models.ERP.PUR.PurchasesQuotationDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesQuotationDetail, Models.ERP.PUR.PurchasesQuotationDetailDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PurchasesQuotation>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PurchasesQuotationDto>>().ReverseMap();


        // A purchase order has a full DTO and a lighter grid DTO, each with its own paged map in
        // both directions.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesOrder, Models.ERP.PUR.PurchasesOrderDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesOrder, Models.ERP.PUR.PurchasesOrderGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesOrderDetail, Models.ERP.PUR.PurchasesOrderDetailDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PurchasesOrder>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PurchasesOrderDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PurchasesOrder>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PurchasesOrderGridDto>>().ReverseMap();

        // A DTO-to-DTO pair, so an order detail and a quotation compare detail can be converted
        // into each other by matching names, with no entity involved.
        CreateMap<Models.ERP.PUR.PurchasesOrderDetailDto, Models.ERP.PUR.ComparePurchasesQuotationDetailDto>().ReverseMap();
        // Supplier and SupplierCode come from the parent PurchasesQuotation, because the detail
        // line does not hold them itself. The PurchasesQuotation navigation must therefore be
        // loaded for the compare DTO to show a supplier. There is no ReverseMap, so this pair
        // converts in one direction only.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesQuotationDetail, Models.ERP.PUR.ComparePurchasesQuotationDetailDto>()
                    .ForMember(p => p.Supplier, c =>
                                                c.MapFrom(src => src.PurchasesQuotation.Supplier))
                    .ForMember(p => p.SupplierCode, c => c.MapFrom(src => src.PurchasesQuotation.SupplierCode));

        // Invoices follow the order layout: a full DTO, a grid DTO, detail lines, and paged
        // wrappers for both header shapes.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoice, Models.ERP.PUR.PurchasesInvoiceDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoice, Models.ERP.PUR.PurchasesInvoiceGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoiceDetail, Models.ERP.PUR.PurchasesInvoiceDetailDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PurchasesInvoice>,
            SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PurchasesInvoiceDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PurchasesInvoice>,
            SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PurchasesInvoiceGridDto>>().ReverseMap();

        // Links between invoices and purchase costs are mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoicePurchasesCost, Models.ERP.PUR.PurchasesInvoicePurchasesCostDto>().ReverseMap();

        // The invoice journal header is exposed as a full and a grid DTO, both two-way.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoiceJournalHeader, Models.ERP.PUR.PurchasesInvoiceJournalHeaderDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoiceJournalHeader, Models.ERP.PUR.PurchasesInvoiceJournalHeaderGridDto>().ReverseMap();

        // Purchase returns repeat the invoice layout: full and grid DTOs, detail lines, and paged
        // wrappers for both shapes.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoiceReturn, Models.ERP.PUR.PurchasesInvoiceReturnDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoiceReturn, Models.ERP.PUR.PurchasesInvoiceReturnGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoiceReturnDetail, Models.ERP.PUR.PurchasesInvoiceReturnDetailDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PurchasesInvoiceReturn>,
            SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PurchasesInvoiceReturnDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.PUR.PurchasesInvoiceReturn>,
            SST.ExtensionMethods.Paging.PagingResult<Models.ERP.PUR.PurchasesInvoiceReturnGridDto>>().ReverseMap();

        // The return journal header has full and grid DTOs, both two-way.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoiceReturnJournalHeader, Models.ERP.PUR.PurchasesInvoiceReturnJournalHeaderDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoiceReturnJournalHeader, Models.ERP.PUR.PurchasesInvoiceReturnJournalHeaderGridDto>().ReverseMap();


        // An existing invoice and its detail lines can be mapped straight into return DTOs. This
        // lets a return be prefilled from the invoice, with members matched by name.
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoice, Models.ERP.PUR.PurchasesInvoiceReturnDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.PUR.PurchasesInvoiceDetail, Models.ERP.PUR.PurchasesInvoiceReturnDetailDto>().ReverseMap();

        // Cost center charts have full, grid and list DTOs, all two-way.
        CreateMap<DAL.ERP.Entities.GL.CostCenterChart, Models.ERP.GL.CostCenterChartDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CostCenterChart, Models.ERP.GL.CostCenterChartGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CostCenterChart, Models.ERP.GL.CostCenterChartListDto>().ReverseMap();

        // Account charts have full, grid and list DTOs, all two-way.
        CreateMap<DAL.ERP.Entities.GL.AccountsChart, Models.ERP.GL.AccountsChartDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.AccountsChart, Models.ERP.GL.AccountsChartGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.AccountsChart, Models.ERP.GL.AccountsChartListDto>().ReverseMap();

        // FollowList and CostCenterStatus are mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.GL.FollowList, Models.ERP.GL.FollowListDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CostCenterStatus, Models.ERP.GL.CostCenterStatusDto>().ReverseMap();

        // JournalType has full and list DTOs; its paged map uses the full DTO.
        CreateMap<DAL.ERP.Entities.GL.JournalType, Models.ERP.GL.JournalTypeDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.JournalType, Models.ERP.GL.JournalTypeListDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.JournalType>,
                   SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.JournalTypeDto>>().ReverseMap();

        // TaxesType is mapped both ways with its full and list DTOs, so TaxRate passes through
        // unchanged in those.
        CreateMap<DAL.ERP.Entities.GL.TaxesType, Models.ERP.GL.TaxesTypeDto>().ReverseMap();
        // Only the grid DTO scales the rate: TaxRate is cast to float and multiplied by 100, so a
        // stored 0.14 shows as 14. The float cast can drop precision for rates with many digits.
        // This pair has no ReverseMap, so the scaling runs in one direction only.
        CreateMap<DAL.ERP.Entities.GL.TaxesType, Models.ERP.GL.TaxesTypeGridDto>().ForMember(p => p.TaxRate,
                                            m => m.MapFrom(u => (float)u.TaxRate * (float)100));
        CreateMap<DAL.ERP.Entities.GL.TaxesType, Models.ERP.GL.TaxesTypeListDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.TaxesType>,
                   SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.TaxesTypeGridDto>>().ReverseMap();

        // Safe has full and list DTOs; its paged map uses the full DTO.
        CreateMap<DAL.ERP.Entities.GL.Safe, Models.ERP.GL.SafeDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.Safe, Models.ERP.GL.SafeListDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.Safe>,
                   SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.SafeDto>>().ReverseMap();


        // Links between account charts and tax types are mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.GL.AccountChartTaxesType, Models.ERP.GL.AccountChartTaxesTypeDto>().ReverseMap();

        // Banks have full and grid DTOs, and bank accounts have full and list DTOs; the paged map
        // uses the bank grid DTO.
        CreateMap<DAL.ERP.Entities.GL.Bank, Models.ERP.GL.BankDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.Bank, Models.ERP.GL.BankGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.BanksAccount, Models.ERP.GL.BanksAccountDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.BanksAccount, Models.ERP.GL.BanksAccountListDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.Bank>,
                   SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.BankGridDto>>().ReverseMap();

        // General preparation settings are mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.GL.GeneralPreparation, Models.ERP.GL.GeneralPreparationDto>().ReverseMap();

        // The journal header and footer map to their DTOs both ways. The draft DTOs are reached
        // DTO-to-DTO, so a journal becomes a draft by way of its normal DTO.
        CreateMap<DAL.ERP.Entities.GL.JournalHeader, Models.ERP.GL.JournalHeaderDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.JournalHeader, Models.ERP.GL.JournalHeaderGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.JournalFooter, Models.ERP.GL.JournalFooterDto>().ReverseMap();
        CreateMap<Models.ERP.GL.JournalHeaderDto, Models.ERP.GL.JournalHeaderDraftDto>().ReverseMap();
        CreateMap<Models.ERP.GL.JournalFooterDto, Models.ERP.GL.JournalFooterDraftDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.JournalHeader>,
                   SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.JournalHeaderGridDto>>().ReverseMap();

        // Cash transaction types and reasons are simple two-way maps. The transaction itself has
        // full, grid and list DTOs, with pages converted to the grid shape.
        CreateMap<DAL.ERP.Entities.GL.CashTransactionType, Models.ERP.GL.CashTransactionTypeDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CashTransReason, Models.ERP.GL.CashTransReasonDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CashTransaction, Models.ERP.GL.CashTransactionDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CashTransaction, Models.ERP.GL.CashTransactionGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CashTransaction, Models.ERP.GL.CashTransactionListDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.CashTransaction>,
                   SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.CashTransactionGridDto>>().ReverseMap();


        // The child records of a cash transaction are each mapped both ways by name. Only invoice
        // returns get a paged map of their own.
        CreateMap<DAL.ERP.Entities.GL.CashTransactionJournalHeader, Models.ERP.GL.CashTransactionJournalHeaderDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CashTransactionFooter, Models.ERP.GL.CashTransactionFooterDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CashTransactionPerson, Models.ERP.GL.CashTransactionPersonDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CashTransactionExpense, Models.ERP.GL.CashTransactionExpenseDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.CashTransactionInvoiceReturn, Models.ERP.GL.CashTransactionInvoiceReturnDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.CashTransactionInvoiceReturn>,
                   SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.CashTransactionInvoiceReturnDto>>().ReverseMap();


        // ExpenseDue has full, list and grid DTOs plus its journal header. Paged wrappers cover
        // both the full and the grid shape.
        CreateMap<DAL.ERP.Entities.GL.ExpenseDue, Models.ERP.GL.ExpenseDueDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.ExpenseDue, Models.ERP.GL.ExpenseDueListDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.ExpenseDue, Models.ERP.GL.ExpenseDueGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.ExpenseDueJournalHeader, Models.ERP.GL.ExpenseDueJournalHeaderDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.ExpenseDue>,
                   SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.ExpenseDueDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.ExpenseDue>,
                   SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.ExpenseDueGridDto>>().ReverseMap();


        // ExpenseDue detail lines are mapped both ways by name only.
        CreateMap<DAL.ERP.Entities.GL.ExpenseDueDetail, Models.ERP.GL.ExpenseDueDetailDto>().ReverseMap();


        // These pairs are declared DTO-first. Because ReverseMap adds the other direction, the
        // order of the type arguments makes no difference to which conversions exist.
        CreateMap<Models.ERP.GL.FinancialYearDto, DAL.ERP.Entities.GL.FinancialYear>().ReverseMap();
        CreateMap<Models.ERP.GL.FinancialYearGridDto, DAL.ERP.Entities.GL.FinancialYear>().ReverseMap();
        CreateMap<Models.ERP.GL.FinancialYearGetDto, DAL.ERP.Entities.GL.FinancialYear>().ReverseMap();
        CreateMap<Models.ERP.GL.FinancialYearListDto, DAL.ERP.Entities.GL.FinancialYear>().ReverseMap();

        CreateMap<SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.FinancialYearDto>,
                                    SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.FinancialYear>>().ReverseMap();

        CreateMap<SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.FinancialYearGridDto>,
                                    SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.FinancialYear>>().ReverseMap();

        // Suspend periods are mapped both ways, singly and as pages.
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.FinancialYearsSuspendPeriodDto>,
                                SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.FinancialYearsSuspendPeriod>>().ReverseMap();
        CreateMap<Models.ERP.GL.FinancialYearsSuspendPeriodDto, DAL.ERP.Entities.GL.FinancialYearsSuspendPeriod>().ReverseMap();


        // Expenses and account chart levels follow the same two-way pattern, with full and list or
        // grid shapes.
        CreateMap<DAL.ERP.Entities.GL.Expense, Models.ERP.GL.ExpenseDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.Expense, Models.ERP.GL.ExpenseListDto>().ReverseMap();
        CreateMap<Models.ERP.GL.AccountsChartLevelDto, DAL.ERP.Entities.GL.AccountsChartLevel>().ReverseMap();
        CreateMap<Models.ERP.GL.AccountsChartLevelGridDto, DAL.ERP.Entities.GL.AccountsChartLevel>().ReverseMap();

        CreateMap<SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.AccountsChartLevelDto>,
                                    SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.AccountsChartLevel>>().ReverseMap();

        CreateMap<SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.AccountsChartLevelGridDto>,
                                    SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.AccountsChartLevel>>().ReverseMap();

        // ExpensesCategory has full and list DTOs, each with a paged wrapper in both directions.
        CreateMap<DAL.ERP.Entities.GL.ExpensesCategory, Models.ERP.GL.ExpensesCategoryDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.ExpensesCategory, Models.ERP.GL.ExpensesCategoryListDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.ExpensesCategory>,
                        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.ExpensesCategoryListDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.ExpensesCategory>,
                        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.ExpensesCategoryDto>>().ReverseMap();

        // Expense pages can be produced in either the list or the full DTO shape.
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.Expense>,
                        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.ExpenseListDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.Expense>,
                        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.ExpenseDto>>().ReverseMap();



        // Cost center chart levels mirror the account chart levels: full and grid DTOs, each paged
        // both ways.
        CreateMap<Models.ERP.GL.CostCenterChartLevelDto, DAL.ERP.Entities.GL.CostCenterChartLevel>().ReverseMap();
        CreateMap<Models.ERP.GL.CostCenterChartLevelGridDto, DAL.ERP.Entities.GL.CostCenterChartLevel>().ReverseMap();

        CreateMap<SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.CostCenterChartLevelDto>, SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.CostCenterChartLevel>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.CostCenterChartLevelGridDto>,
            SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.CostCenterChartLevel>>().ReverseMap();

        // Opening balances have full and grid DTOs, detail lines and a journal header, all
        // two-way; pages use the full DTO.
        CreateMap<DAL.ERP.Entities.GL.OpeningBalance, Models.ERP.GL.OpeningBalanceDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.OpeningBalance, Models.ERP.GL.OpeningBalanceGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.OpeningBalancesDetail, Models.ERP.GL.OpeningBalancesDetailDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.GL.OpeningBalancesJournalHeader, Models.ERP.GL.OpeningBalancesJournalHeaderDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.GL.OpeningBalance>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.GL.OpeningBalanceDto>>().ReverseMap();


        //SalesInvoice**Sales
        CreateMap<DAL.ERP.Entities.SAL.SalesSetting, Models.ERP.SAL.SalesSettingDto>().ReverseMap();
        // DiscountType is mapped both ways with its full and list DTOs, so Rate is passed through
        // unchanged in those.
        CreateMap<DAL.ERP.Entities.SAL.DiscountType, Models.ERP.SAL.DiscountTypeDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.DiscountType, Models.ERP.SAL.DiscountTypeListDto>().ReverseMap();
        // The grid DTO shows Rate multiplied by 100, so a stored 0.1 becomes 10. This pair has no
        // ReverseMap, so the scaled value is never written back by this map.
        CreateMap<DAL.ERP.Entities.SAL.DiscountType, Models.ERP.SAL.DiscountTypeGridDto>()
                    .ForMember(p => p.Rate, m => m.MapFrom(u => u.Rate * 100));
        // Forward grid pages show the scaled Rate through the grid map above.
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.SAL.DiscountType>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.SAL.DiscountTypeDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.SAL.DiscountType>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.SAL.DiscountTypeGridDto>>().ReverseMap();


        // Price lists have full, grid and list DTOs plus detail lines; pages use the grid shape.
        CreateMap<DAL.ERP.Entities.SAL.PriceList, Models.ERP.SAL.PriceListDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.PriceList, Models.ERP.SAL.PriceListGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.PriceList, Models.ERP.SAL.PriceListListDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.PriceListDetail, Models.ERP.SAL.PriceListDetailDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.SAL.PriceList>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.SAL.PriceListGridDto>>().ReverseMap();


        // Sales quotations have full, grid and list DTOs, detail lines, and grid-shaped pages.
        CreateMap<DAL.ERP.Entities.SAL.SalesQuotation, Models.ERP.SAL.SalesQuotationDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesQuotation, Models.ERP.SAL.SalesQuotationGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesQuotation, Models.ERP.SAL.SalesQuotationListDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesQuotationDetail, Models.ERP.SAL.SalesQuotationDetailDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.SAL.SalesQuotation>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.SAL.SalesQuotationGridDto>>().ReverseMap();


        // Sales orders follow the quotation layout, with grid-shaped pages.
        CreateMap<DAL.ERP.Entities.SAL.SalesOrder, Models.ERP.SAL.SalesOrderDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesOrder, Models.ERP.SAL.SalesOrderGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesOrder, Models.ERP.SAL.SalesOrderListDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesOrderDetail, Models.ERP.SAL.SalesOrderDetailDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.SAL.SalesOrder>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.SAL.SalesOrderGridDto>>().ReverseMap();
        // Sales order detail DTOs and quotation detail entities convert into each other by name,
        // so quotation lines can seed order lines.
        CreateMap<Models.ERP.SAL.SalesOrderDetailDto, DAL.ERP.Entities.SAL.SalesQuotationDetail>().ReverseMap();

        // Sales invoices have full and grid DTOs and detail lines, with paged wrappers for both
        // header shapes.
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoice, Models.ERP.SAL.SalesInvoiceDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoice, Models.ERP.SAL.SalesInvoiceGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoiceDetail, Models.ERP.SAL.SalesInvoiceDetailDto>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.SAL.SalesInvoice>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.SAL.SalesInvoiceDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.SAL.SalesInvoice>,
                    SST.ExtensionMethods.Paging.PagingResult<Models.ERP.SAL.SalesInvoiceGridDto>>().ReverseMap();


        // The sales invoice journal header has full and grid DTOs, both two-way.
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoiceJournalHeader, Models.ERP.SAL.SalesInvoiceJournalHeaderDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoiceJournalHeader, Models.ERP.SAL.SalesInvoiceJournalHeaderGridDto>().ReverseMap();

        // Sales returns repeat the invoice layout, with paged wrappers for both the full and the
        // grid shape.
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoiceReturn, Models.ERP.SAL.SalesInvoiceReturnDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoiceReturn, Models.ERP.SAL.SalesInvoiceReturnGridDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoiceReturnDetail, Models.ERP.SAL.SalesInvoiceReturnDetailDto>().ReverseMap();

        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.SAL.SalesInvoiceReturn>,
                        SST.ExtensionMethods.Paging.PagingResult<Models.ERP.SAL.SalesInvoiceReturnDto>>().ReverseMap();
        CreateMap<SST.ExtensionMethods.Paging.PagingResult<DAL.ERP.Entities.SAL.SalesInvoiceReturn>,
                       SST.ExtensionMethods.Paging.PagingResult<Models.ERP.SAL.SalesInvoiceReturnGridDto>>().ReverseMap();
        // The sales return journal header has full and grid DTOs, both two-way.
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoiceReturnJournalHeader, Models.ERP.SAL.SalesInvoiceReturnJournalHeaderDto>().ReverseMap();
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoiceReturnJournalHeader, Models.ERP.SAL.SalesInvoiceReturnJournalHeaderGridDto>().ReverseMap();




        // An existing sales invoice maps straight into a return DTO by name, so a return can be
        // prefilled from the invoice.
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoice, Models.ERP.SAL.SalesInvoiceReturnDto>().ReverseMap();
        // The per-unit discount on a return line is recomputed from the invoice line. When
        // DiscountRate is above zero it is UnitPrice times DiscountRate, so 200 at 0.05 gives 10.
        // When the rate is zero or below, the stored UnitDiscountValue is kept, so a line with no
        // rate and a fixed discount of 7 stays at 7. The other members match by name, and this
        // pair has no reverse.
        CreateMap<DAL.ERP.Entities.SAL.SalesInvoiceDetail, Models.ERP.SAL.SalesInvoiceReturnDetailDto>()
                    .ForMember(p => p.UnitDiscountValue, m =>
                        m.MapFrom(u => u.DiscountRate > 0 ? u.UnitPrice * u.DiscountRate : u.UnitDiscountValue));

    }
}
