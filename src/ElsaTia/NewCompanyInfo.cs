/*
 * Declares an empty class with no members, data or behavior.
 */
namespace ElsaTia
{
    public class NewCompanyInfo
    {
    }
}
