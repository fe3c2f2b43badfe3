/*
 * Declares an empty class with no members, data or behavior.
 */
namespace EinvoiceService.ViewsDataModel
{
    public class InfoViewDataModel
    {
    }
}
