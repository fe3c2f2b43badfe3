/*
 * Row shape for table mnrfavaccdetail: one line with optional AccID, CostJobID and ParentID under
 * a DaldatraFavAcc.
 */
namespace TalreRo.DataModel.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("mnrfavaccdetail")]
    public class DaldatraFavAccDetail
    {
        public Guid ID { get; set; }
        public double? Number { get; set; }
        public Guid? UserID { get; set; }
        public Guid? AccID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? ParentID { get; set; }

        /// <summary>
        /// Nullable back-reference, so a detail can exist unattached.
        /// </summary>
        public DaldatraFavAcc? DaldatraFavAcc { get; set; }
    }
}
