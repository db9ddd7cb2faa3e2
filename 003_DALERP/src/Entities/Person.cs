/*
 * Defines a person who is a supplier or a customer, told apart by the integer RowType. Each person
 * belongs to one group and may point at two account-chart rows: a general one and one for advance
 * payments. Collections reach the person's contact rows and the purchase, sales, store and cash
 * documents that refer to it. The constructor gives every new instance an Audit object, so it does
 * not start out null.
 */
using DAL.ERP.Entities.GL;
using DAL.ERP.Entities.INV;
using DAL.ERP.Entities.PUR;
using DAL.ERP.Entities.SAL;
using SharedKernel.Global.Entities;
using System.Collections.Generic;
namespace DAL.ERP.Entities
{
    public class Person
    {

        public int PersonCode { get; set; }

        public string? PersonSerial { get; set; }        
        public string Name { get; set; }        
        public string? Arabic_Name { get; set; } 
        
        public string? TaxIdNo { get; set; }     
        public string? TaxFileNo { get; set; }      
        public int PersonGroupCode { get; set; }      
        public bool IsActive { get; set; }    
        
        public int? AccountsChartCode { get; set; }  
        
        /// <summary>
        /// Stored as a plain int rather than as RowTypes, so any number fits; a new instance holds
        /// 0, which matches neither enum member until it is set.
        /// </summary>
        public int RowType { get; set; }


        public int? AdvancePaymentsAccountChartCode { get; set; }

        // Navigation properties 
        public virtual CreateModify Audit { get; set; }
        public virtual ICollection<PersonContactData> PersonContactData { get; set; }
        public virtual PersonGroup PersonGroup { get; set; }
        public virtual DAL.ERP.Entities.GL.AccountsChart AccountsChart { get; set; }
        public virtual DAL.ERP.Entities.GL.AccountsChart AdvancePaymentsAccountsChart { get; set; }
        /// <summary>
        /// Supplier and customer store transactions sit in two collections of the same type, so one
        /// person can be reached from either role.
        /// </summary>
        public virtual ICollection<StoreTransactionMaster> StoreTransactionMasterSuppliers { get; set; }
        public virtual ICollection<StoreTransactionMaster> StoreTransactionMasterCustomers { get; set; }
        public virtual ICollection<PurchasesQuotation> PurchasesQuotations { get; set; }
        public virtual ICollection<PurchasesOrder> PurchasesOrders { get; set; }
        public virtual ICollection<CashTransactionPerson> CashTransactionPersons { get; set; }
        public virtual ICollection<PurchasesInvoice> PurchasesInvoices { get; set; }
        public virtual ICollection<SalesQuotation> SalesQuotations { get; set; }
        public virtual ICollection<SalesOrder> SalesOrders { get; set; }
        public virtual ICollection<SalesInvoice> SalesInvoices { get; set; }

        public Person()
        {
            Audit = new CreateModify();

        }

        /// <summary>
        /// Values of RowType.
        /// </summary>
        public enum RowTypes
        {
            Supplier = 1,
            Customer = 2
        }
    }
}
