using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
	/// <summary>
	/// 	<data table="DaldatraAcc" code="col.ZoomField != '' ? getValue(col.ZoomField) : getStrField(row,col.Name)" />
	/// </summary>
	[Table("mnracc")]
	public class DaldatraAcc
	{
		/// <summary>
		/// <column>ID</column>
		/// </summary>
		public Guid ID { get; set; }
		/// <summary>
		/// <column>Name</column>
		/// </summary>
		[StringLength(512)]
		public string Name { get; set; } = string.Empty;
		/// <summary>
		/// <column>LatinName</column>
		/// </summary>
		[StringLength(512)]
		public string LatinName { get; set; } = string.Empty;
		/// <summary>
		/// <column>Code</column>
		/// </summary>
		[StringLength(512)]
		public string Code { get; set; } = string.Empty;
		/// <summary>
		/// <column>Number</column>
		/// </summary>
		public Int32? Number { get; set; }
		/// <summary>
		/// <column>Debit</column>
		/// </summary>
		public Nullable<double> Debit { get; set; }
		/// <summary>
		/// <column>Credit</column>
		/// </summary>
		public Nullable<double> Credit { get; set; }
		/// <summary>
		/// <column>CurrencyVal</column>
		/// </summary>
		public Double CurrencyVal { get; set; }
		/// <summary>
		/// <column>Notes</column>
		/// </summary>
		[StringLength(1000)]
		public string Notes { get; set; } = string.Empty;
		/// <summary>
		/// <column>ParentID</column>
		/// </summary>
		public Guid? ParentID { get; set; } = Guid.Empty;
		/// <summary>
		/// <column>FinalAccID</column>
		/// </summary>
		public Guid? FinalAccID { get; set; } = Guid.Empty;
		/// <summary>
		/// <column>Type</column>
		/// </summary>
		public Int32? Type { get; set; } = 0;
		/// <summary>
		/// <column>BudgetType</column>
		/// </summary>
		public Int32? BudgetType { get; set; } = 0;
		/// <summary>
		/// <column>Budget</column>
		/// </summary>
		public Double? Budget { get; set; } = 0;
		/// <summary>
		/// <column>MatchDate</column>
		/// </summary>
		public DateTime? MatchDate { get; set; } = new DateTime(1980, 01, 01);
		/// <summary>
		/// <column>NSons</column>
		/// </summary>
		public Int32? NSons { get; set; }
		/// <summary>
		/// <column>UseFlage</column>
		/// </summary>
		public Int32? UseFlage { get; set; }
		/// <summary>
		/// <column>Balanced</column>
		/// </summary>
		public Int32? Balanced { get; set; }
		/// <summary>
		/// <column>CurrencyID</column>
		/// </summary>
		public Guid? CurrencyID { get; set; } = Guid.Empty;
		/// <summary>
		/// <column>CustID</column>
		/// </summary>
		public Guid? CustID { get; set; } = Guid.Empty;
		/// <summary>
		/// <column>ActivityID</column>
		/// </summary>
		public Guid? ActivityID { get; set; } = Guid.Empty;
		/// <summary>
		/// <column>Class</column>
		/// </summary>
		[StringLength(256)]
		public string Class { get; set; } = string.Empty;
		/// <summary>
		/// <column>DirType</column>
		/// </summary>
		public Int32? DirType { get; set; }
		/// <summary>
		/// <column>ExSMask1</column>
		/// </summary>
		public long? ExSMask1 { get; set; }
		/// <summary>
		/// <column>ExSMask2</column>
		/// </summary>
		public long? ExSMask2 { get; set; }
		/// <summary>
		/// <column>bEnterCostJob</column>
		/// </summary>
		public bool? bEnterCostJob { get; set; }
		/// <summary>
		/// <column>bUseTax</column>
		/// </summary>
		public bool? bUseTax { get; set; }
		/// <summary>
		/// <column>TaxCode</column>
		/// </summary>
		[StringLength(256)]
		public string TaxCode { get; set; } = string.Empty;
		/// <summary>
		/// <column>TaxAccID</column>
		/// </summary>
		public Guid? TaxAccID { get; set; } = Guid.Empty;
		/// <summary>
		/// <column>bCreateCustCard</column>
		/// </summary>
		[NotMapped]
		public bool bCreateCustCard { get; set; }
		/// <summary>
		/// <column>bTaxFixed</column>
		/// </summary>
		public bool? bTaxFixed { get; set; }
		/// <summary>
		/// <column>TaxValue</column>
		/// </summary>
		public Nullable<double> TaxValue { get; set; }
		/// <summary>
		/// <column>CreatedAt</column>
		/// </summary>
		public Nullable<DateTime> CreatedAt { get; set; }
		/// <summary>
		/// <column>UpdatedAt</column>
		/// </summary>
		public Nullable<DateTime> UpdatedAt { get; set; }
		/// <summary>
		/// DaldatraAccItems is NotMapped, so EF neither loads nor saves it, and Include cannot fill
		/// it. It starts as an empty list and holds only what code adds.
		/// </summary>
		[NotMapped]
		public virtual ICollection<DaldatraAccItem> DaldatraAccItems { get; set; } = new List<DaldatraAccItem>();
	}
}
