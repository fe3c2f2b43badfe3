/*
 * Declares an empty class with no members, data or behavior.
 */
namespace VertexIntClassLibrary
{
    public class ProductStore
    {
    }
}
