/*
 * Describes one reference from an entity to another table: an id, the master table name, the
 * linking field, and whether the link is a parent relationship, which defaults to false.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
namespace EinvoiceService.ViewsDataModel
{
    public class EntityReferenceViewDataModel
    {
        public string ReferenceId { get; set; }="";
        public string TableMaster { get; set; } = "";
        public string FieldLink { get; set; } = "";
        public bool IsParentRelationship { get; set; } = false;
    }
}
