using System.ComponentModel.DataAnnotations;
using SharedKernel.Global.Dto;
using SharedKernel.ERP;
using SharedKernel.Global;

namespace Models.ERP.Common
{
    /// <summary>
    /// Inventory Notification Results Data Transfer Object
    /// </summary>
    public class InventoryNotificationResultsDto
    {
        /// <summary>
        /// notification result for near to expired items
        /// </summary>
        public List<ItemNearExpiredResultDto>? ItemNearExpiredResult { get; set; }

        /// <summary>
        /// notification result for items with max limit
        /// </summary>
        public List<ItemLimitMaximumResultDto>? ItemLimitMaximumResult { get; set; }

        /// <summary>
        /// notification result for items with min limit
        /// </summary>
        public List<ItemLimitMinimumResultDto>? ItemLimitMinimumResult { get; set; }

        /// <summary>
        /// notification result for items with demand limit
        /// </summary>
        public List<ItemLimitDemandResultDto>? ItemLimitDemandResult { get; set; }

        /// <summary>
        /// notification result for items with slack period limit
        /// </summary>
        public List<ItemSlackPeriodResultDto>? ItemSlackPeriodResult { get; set; }

    }

    /// <summary>
    ///Item Expanation Alert Surface Result Data Transfer Object
    /// </summary>
    public class ItemNearExpiredResultDto
    {
        public int ItemCardCode { get; set; }

        public string? ItemCardSerial { get; set; }

        public string? ItemCardName { get; set; }

        public string? ItemUnitName { get; set; }
        /// <summary>
        /// Nullable, so items without an expiry date can appear with no date.
        /// </summary>
        public DateTime? ExpireDate { get; set; }

        /// <summary>
        /// Balance is a double, so quantities may be fractional.
        /// </summary>
        public double Balance { get; set; }
    }
    /// <summary>
    ///Items Quantity Limit Maximum Alert Result Data Transfer Object
    /// </summary>
    public class ItemLimitMaximumResultDto
    {

        public int ItemCardCode { get; set; }

        public string? ItemCardSerial { get; set; }

        public string? ItemCardName { get; set; }
        public string? ItemUnitName { get; set; }

        public double MaximumLimit { get; set; }

        public double Balance { get; set; }
    }
    /// <summary>
    ///Items Quantity Limit Minimum Alert Result Data Transfer Object
    /// </summary>
    public class ItemLimitMinimumResultDto
    {

        public int ItemCardCode { get; set; }

        public string? ItemCardSerial { get; set; }

        public string? ItemCardName { get; set; }

        public string? ItemUnitName { get; set; }
        public double MinimumLimit { get; set; }

        public double Balance { get; set; }
    }
    /// <summary>
    ///Items Quantity Limit Demand Alert Result Data Transfer Object
    /// </summary>
    public class ItemLimitDemandResultDto
    {

        public int ItemCardCode { get; set; }
        public string? ItemCardSerial { get; set; }

        public string? ItemCardName { get; set; }

        public string? ItemUnitName { get; set; }
        public double DemandLimit { get; set; }

        public double Balance { get; set; }
    }

    /// <summary>
    /// Reports items idle since LastTransactionDate; SlackPeriod is a double, unlike the whole
    /// dates around it.
    /// </summary>
    public class ItemSlackPeriodResultDto
    {
        public int ItemCardCode { get; set; }
        public string? ItemCardSerial { get; set; }

        public string? ItemCardName { get; set; }
        /// <summary>
        /// Unlike the other alert results, this one carries no unit name or balance.
        /// </summary>
        public double SlackPeriod { get; set; }
        public DateTime LastTransactionDate { get; set; }


    }

    /// <summary>
    /// FilterDate is the reference date the alert results are computed against.
    /// </summary>
    public class InventoryNotificationFiltersDto
    {
        public DateTime FilterDate { get; set; }
    }
}
