/*
 * Pairs a numeric Code with a text Description for one error held in a RequestResult's ErrorList.
 */
namespace CYVATRAIntegration.Models
{
    public class RequestError
    {
        public int Code { get; set; }
        public string Description { get; set; }
    }
}
