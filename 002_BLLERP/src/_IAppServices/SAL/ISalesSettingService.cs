using Models.ERP.SAL;

namespace BLL.ERP._IAppServices.SAL
{
    /// <summary>
    /// Declares getting and saving the sales setting, which Get reads without any key.
    /// </summary>
    public interface ISalesSettingService : ILogData
    {
        SalesSettingDto Get();
        int Save(SalesSettingDto model);
    }
}
