/*
 * Declares case type operations for data-bound pages and ties the partial CaseTypeFacade to them.
 * Each facade instance takes its data access object from DataAccess.CaseTypesDB when it is
 * constructed.
 */
using System.Collections.Generic;
using VELTAVIO.BLL.BusinessObjects;
using VELTAVIO.DAL.Interfaces;
using VELTAVIO.DAL.DataAccessObjects;

namespace VELTAVIO.BLL.Facades
{
    /// <summary>
    /// Insert, delete, update and select operations for data-bound pages, marked by
    /// DataObjectMethod so a data source control can pick them by role.
    /// </summary>
    public interface ICaseTypeFacade
    {       
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Insert)]
        void AddCaseType(string caption);

        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Delete)]
        void DeleteCaseType(int caseTypeID);

        /// <summary>
        /// The ID picks the row to change, and the caption is the value written to it.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Update)]
        void UpdateCaseType(int caseTypeID, string caption);
        
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        IList<VELTAVIO_CaseTypes> ListCaseTypes();

        /// <summary>
        /// Both this method and ListCaseTypes carry the Select role, so a data source needs the
        /// method name to choose between them.
        /// </summary>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
        VELTAVIO_CaseTypes SingleCaseType(int caseTypeID);
    }
    
    public partial class CaseTypeFacade : ICaseTypeFacade
    {
        
        /// <summary>
        /// Set once at construction and readonly, so the instance keeps this data access object for
        /// its whole life.
        /// </summary>
        private readonly ICaseTypesDB caseTypeDAO = DataAccess.CaseTypesDB;
    }
}
