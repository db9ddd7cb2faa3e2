/*
 * Declares the store user privilege contract: privilege lookup per store and user, stores visible
 * to a user, store and user id lists, and a bulk save per user.
 */
using Models.ERP.INV;

namespace BLL.ERP._IAppServices.INV
{
    public interface IStoreUserPrivilegeAppService:ILogData
    {
        StoreUserPrivilegeDto Get(int storeCode, int userCode);
        /// <summary>
        /// Overloads Get with a nullable user code and returns store dtos rather than privilege
        /// dtos.
        /// </summary>
        List<StoreDto> Get(int?userCode);
        List<int> GetStoreIdz(int userCode);
        List<int> GetStoreUserIdz(int storeCode);
        /// <summary>
        /// Saves a whole list of privileges for one user code in a single call.
        /// </summary>
        int Save(List<StoreUserPrivilegeDto> models, int userCode);
    }
}
