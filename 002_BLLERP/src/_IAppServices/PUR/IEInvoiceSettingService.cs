/*
 * Declares getting and saving the e-invoice setting, which Get reads without any key.
 */
using Models.ERP.PUR;

namespace BLL.ERP._IAppServices.PUR
{
    public interface IEInvoiceSettingService : ILogData
    {
        EInvoiceSettingDto Get();
        int Save(EInvoiceSettingDto model);
    }
}
