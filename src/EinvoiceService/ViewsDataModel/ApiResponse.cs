/*
 * Wraps the result of a service call in a success flag, a message, a list of data items and
 * separate error and warning lists. The two static factories build the common cases, and the Add
 * overloads append further items to Data afterwards. Data, Errors and Warns all start as empty
 * lists, so callers can add to them or count them without null checks. None of the members here
 * fills Errors or Warns; callers do that.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;

namespace EinvoiceService.ViewsDataModel
{
    public class ApiResponse<T>
    {

        public bool Success { get; set; }
        public string Message { get; set; } = string.Empty;
        public List<T> Data { get; set; } = new List<T>();
        public List<string> Errors { get; set; } = new List<string>();
        public List<string> Warns { get; set; } = new List<string>();
        /// <summary>
        /// Wraps the single item in a new one-element list. Data.Count is 1 even when data is null
        /// for a reference-type T.
        /// </summary>
        public static ApiResponse<T> SuccessResult(T data, string message = "") =>
            new ApiResponse<T> { Success = true, Message = message, Data = new List<T> { data } };

        /// <summary>
        /// Data, Errors and Warns stay empty lists, and Success is false as on a default instance,
        /// so only Message differs from new ApiResponse&lt;T&gt;().
        /// </summary>
        public static ApiResponse<T> Failure(string message) =>
            new ApiResponse<T> { Success = false, Message = message };
        /// <summary>
        /// Appends items in enumeration order and keeps duplicates. A null sequence throws
        /// NullReferenceException at the foreach before anything is added. If enumeration fails
        /// partway, the items already added stay in Data.
        /// </summary>
        public void Add(IEnumerable<T> items)
        {
            foreach (T o in items)
            {
                Data.Add(o);
            }
        }
        /// <summary>
        /// Appends one item to the end of Data, with no check for duplicates or null.
        /// </summary>
        public void Add(T item)
        {
            Data.Add(item);
        }
    }
}
