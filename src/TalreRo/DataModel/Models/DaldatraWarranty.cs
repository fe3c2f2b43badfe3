/*
 * Declares an empty class with no members, data or behavior.
 */
namespace TalreRo.DataModel.Models
{
    public class DaldatraWarranty
    {
    }
}
