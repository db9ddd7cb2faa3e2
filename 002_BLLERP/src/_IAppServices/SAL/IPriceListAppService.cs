/*
 * Declares the price list contract: details, lookup, list and paged searches, a list DTO, save and
 * remove, a template file download, and a single item price lookup.
 */
using DAL.ERP.Model.SAL;
using Models.ERP.SAL;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;

namespace BLL.ERP._IAppServices.SAL
{
    public interface IPriceListAppService : ILogData
    {
        List<PriceListDetailDto> GetPriceListDetails(int priceListCode);
        PriceListDto GetById(int id);
        List<PriceListDto> SearchPriceLists(SearchPriceListModel search);
        /// <summary>
        /// isAll defaults to true when the caller leaves it out.
        /// </summary>
        List<PriceListListDto> GetList(bool isAll = true);
        PagingResult<PriceListGridDto> SearchPriceListsPaged(SearchPriceListModel search);
        int Save(PriceListDto model, int id = 0);
        int Remove(int id);
        /// <summary>
        /// Takes no input and returns file data.
        /// </summary>
        PostedFileDataDto DownloadTemplateFile();
        /// <summary>
        /// Needs price list, item and unit codes together and returns one decimal.
        /// </summary>
        decimal GetNewestItemPriceFromPriceList(int priceListCode, int itemCode, int unitCode);
    }
}
