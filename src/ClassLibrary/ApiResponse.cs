/*
 * Wraps a list result with a success flag, message and errors; both Add overloads append to Data,
 * which starts as an empty list.
 */
using System.Collections.Generic;

namespace ClassLibrary
{
    public class ApiResponse<T>
    {
        public bool Success { get; set; }
        public string Message { get; set; } = string.Empty;
        public List<T> Data { get; set; } = new();
        public List<string> Errors { get; set; } = new();

        public void Add(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Data.Add(item);
            }
        }

        public void Add(T item)
        {
            Data.Add(item);
        }
    }
}
