/*
 * Maps a custom-field group to mnrcfgrp with its names, a DID number, an optional FldMask and the
 * DaldatraCFItem entries it holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TalreRo.DataModel.Models
{
    [Table("mnrcfgrp")]
    public class DaldatraCFGrp
    {
        public Guid ID { get; set; }
        public int? Number { get; set; }

        [StringLength(512)]
        public string? Name { get; set; }

        [StringLength(512)]
        public string? LatinName { get; set; }

        public int DID { get; set; }
        public long? FldMask { get; set; }
        /// <summary>
        /// The collection starts empty, so items can be added to a new group without a null check.
        /// </summary>
        public ICollection<DaldatraCFItem> DaldatraCFItems { get; set; } = [];
    }
}
