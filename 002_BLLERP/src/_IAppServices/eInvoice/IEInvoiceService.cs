/*
 * Declares one asynchronous e-invoice document search that returns a task of a string list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.ERP._IAppServices.eInvoice
{
    public interface IEInvoiceService : ILogData
    {
        /// <summary>
        /// Every date bound and code filter is nullable, but pageSize must be given. The issuer,
        /// receiver, uuid and internal ID arguments and a continuation token are strings passed as
        /// they are.
        /// </summary>
        public Task<List<string>> GetSearchDocuments(
            DateTime? submissionDateFrom,
            DateTime? submissionDateTo,
            DateTime? issueDateFrom,
            DateTime? issueDateTo,
            int pageSize,
            int? documentDirection,
            int? documentStatus,
            int? documentType,
            int? receiverType,
            int? issuerType,
            string receiverId,
            string issuerId,
            string continuationToken,
            string uuid,
            string internalID);
    }
}
