/*
 * Groups persons. It carries the same integer RowType as Person and an optional account-chart
 * link, and lists its member persons.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.ERP.Entities
{
    public class PersonGroup
    {
        public int PersonGroupCode { get; set; }
        public string Name { get; set; }
        public string? Arabic_Name { get; set; }

        public int RowType { get; set; }

        public int? AccountsChartCode { get; set; }

        // Navigation properties 
        public virtual DAL.ERP.Entities.GL.AccountsChart AccountsChart { get; set; }

        public virtual CreateModify Audit { get; set; }

        public virtual ICollection<Person> Person { get; set; }

        /// <summary>
        /// The constructor creates Audit, so a new group never starts with it null.
        /// </summary>
        public PersonGroup()
        {
            Audit = new CreateModify();

        }
    }
}
