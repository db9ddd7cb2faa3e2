/*
 * Manages financial branch records: lookup by key, full and paged listing, saving and removal.
 * Each call goes through the unit of work's FinancialBranchRepo, and AutoMapper converts between
 * entities and DTOs. Writes first pass the service's LogData to the unit of work and end with a
 * single Commit, whose result is returned. A missing record or a duplicate branch serial raises
 * CustomException.
 */
using AutoMapper;
using BLL.ERP._IAppServices;
using BLL.ERP._IAppServices.INV;
using DAL.ERP;
using DAL.ERP.Entities.INV;
using DAL.ERP.Model;
using Models.ERP.INV;
using Models.ERP.Resource;
using SharedKernel.Global.Dto;
using SST.ExtensionMethods.Paging;
using SST.Exceptions;

namespace BLL.ERP.AppServices.INV;

public class FinancialBranchAppService : IFinancialBranchAppService, ILogData
{
    private readonly IMapper _mapper;
    private readonly IUnitOfWork _unitOfWork;

    public LogData LogData { get; set; }

    public FinancialBranchAppService(IUnitOfWork unitOfWork, IMapper mapper)
    {
        _unitOfWork = unitOfWork;
        _mapper = mapper;
    }

    public FinancialBranchDto GetById(int id)
    {
        FinancialBranch financialBranch = _unitOfWork.FinancialBranchRepo.GetById(id);

        // A missing key throws rather than returning null.
        if (financialBranch != null)
        {
            return _mapper.Map<FinancialBranchDto>(financialBranch);
        }
        else
        {
            throw new CustomException(INVCommonRes.FinancialBranchNotExist);
        }
    }


    public PagingResult<FinancialBranchDto> GetAll_Read(QuickSearchDto search)
    {
        var finaces = _unitOfWork.FinancialBranchRepo.GetAll_Read(search);
        return _mapper.Map<PagingResult<FinancialBranchDto>>(finaces);
    }



    public List<FinancialBranchDto> GetAll()
    {
      IEnumerable<FinancialBranch> financeBranches = _unitOfWork.FinancialBranchRepo.GetAll();
        return _mapper.Map<List<FinancialBranchDto>>(financeBranches);
    }

    /// <summary>
    /// Any record returned for this BranchSerial and code counts as a duplicate and stops the save
    /// before mapping.
    /// </summary>
    private void CheckDuplicateFinancialBranchSerial(FinancialBranchDto model)
    {
        if (_unitOfWork.FinancialBranchRepo.GetByBranchSerial(model.BranchSerial, model.FinancialBranchCode) != null)
            throw new CustomException(INVCommonRes.FinancialBranchDuplicateBranchSerial);
    }

    /// <summary>
    /// An id of 0 adds a new branch. Otherwise the id overwrites the mapped key and the record is
    /// edited.
    /// </summary>
    public int Save(FinancialBranchDto model, int id = 0)
    {
        _unitOfWork.LogData = LogData;

        CheckDuplicateFinancialBranchSerial(model);
        FinancialBranch financialBranch = _mapper.Map<FinancialBranchDto, FinancialBranch>(model);


        if (id == 0)
        {
            _unitOfWork.FinancialBranchRepo.Add(financialBranch);

        }
        else
        {
            financialBranch.FinancialBranchCode = id;
            _unitOfWork.FinancialBranchRepo.Edit(financialBranch);
        }
        int result = _unitOfWork.Commit();
        // After commit the stored key is written back to the model, so callers of an insert learn
        // the new code.
        model.FinancialBranchCode = financialBranch.FinancialBranchCode;
        return result;

    }

    /// <summary>
    /// Loads the entity first, so an unknown id throws instead of issuing a delete.
    /// </summary>
    public int Remove(int id)
    {
        _unitOfWork.LogData = LogData;

        var financialBranch = _unitOfWork.FinancialBranchRepo.GetById(id);
        if (financialBranch == null)
            throw new CustomException(INVCommonRes.FinancialBranchNotExist);

        _unitOfWork.FinancialBranchRepo.Remove(financialBranch);
        return _unitOfWork.Commit();

    }
}
