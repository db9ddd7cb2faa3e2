/*
 * Links one security user to one store, with creation-only audit data (CreationDto) that the
 * constructor creates, so Audit is not null on a new instance.
 */
using FluentValidation;
using Models.ERP.Common;
using Models.ERP.Resource;
using SharedKernel.ERP;
using SharedKernel.Global.Dto;

namespace Models.ERP.INV
{
    public class StoreUserPrivilegeDto
    {
        [AllowCopy]
        public int StoreUserPrivilegeCode { get; set; }

        [AllowCopy]
        public int SecurityUserCode { get; set; }

        [AllowCopy]
        public int StoreCode { get; set; }

        public CreationDto? Audit { get; set; }

        public StoreUserPrivilegeDto()
        {
            Audit = new CreationDto();
        }
    }
}
