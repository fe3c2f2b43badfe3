/*
 * Maps table mnraccsgechartitem: a numbered line under a DaldatraAccAgeChart, with optional
 * account, cost job and sellman Guids.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;


namespace TalreRo.DataModel.Models
{
    [Table("mnraccsgechartitem")]

    public class DaldatraAccAgeChartItem
    {

        public Guid ID { get; set; }
        public int? Number { get; set; }
        /// <summary>
        /// No attribute in this class binds ParentID to the DaldatraAccAgeChart navigation below.
        /// </summary>
        public Guid? ParentID { get; set; }

        public Guid? AccID { get; set; }
        public Guid? CostJobID { get; set; }
        public Guid? SellmanID { get; set; }
        public DaldatraAccAgeChart? DaldatraAccAgeChart { get; set; }



    }

}
