/*
 * Describes one entity: its table and display names, input and output file paths, a number, two
 * dirty counters, a parent id and a hierarchy level, plus its references and child entities.
 * Children holds further instances of this same type, so entities form a tree that callers walk
 * recursively. Both lists start empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EinvoiceService.ViewsDataModel
{
    public class EntityViewDataModel
    {
        public Guid Id { get; set; }
        public string TableName { get; set; } = "";
        public string DisplayName { get; set; } = "";
        public string Description { get; set; } = "";
        public string FilePathIn { get; set; } = "";
        public string FilePathOut { get; set; } = "";
        public int Number { get; set; }
        public int TblDirty { get; set; }
        public int TrgDirty { get; set; }
        /// <summary>
        /// PrimaryParentId is Guid.Empty when not assigned. Nothing here keeps it, HierarchyLevel
        /// and Children consistent with one another.
        /// </summary>
        public Guid PrimaryParentId { get; set; }
        public int HierarchyLevel { get; set; }
        public List<EntityReferenceViewDataModel> References { get; set; } = new List<EntityReferenceViewDataModel>();
        public List<EntityViewDataModel> Children { get; set; } = new List<EntityViewDataModel>();
    }
}
