/*
 * Exposes LogData, which the services shown copy onto the unit of work before each write.
 */
using DAL.ERP;

namespace BLL.ERP._IAppServices
{
    public interface ILogData
    {
        LogData LogData { get; set; }
    }
}
