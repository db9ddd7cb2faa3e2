/*
 * Links an app module to a journal type. GeneralPreparationList nests the same type, so one object
 * can carry a batch of settings.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.ERP.GL
{
    public class GeneralPreparationDto
    {
        public int? GeneralPreparationCode { get; set; }
        public int? AppModuleCode { get; set; }
        public int? JournalTypeCode { get; set; }
        public List<GeneralPreparationDto> GeneralPreparationList { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
}
