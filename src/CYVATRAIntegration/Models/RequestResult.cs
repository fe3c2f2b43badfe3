/*
 * Carries the outcome of a request: two success flags, an untyped DataResult and a list of
 * RequestError entries.
 */
using System;
using System.Collections.Generic;

namespace CYVATRAIntegration.Models
{
    public class RequestResult
    {
        /// <summary>
        /// ErrorList is a public field, not a property, and the constructor fills it.
        /// </summary>
        public List<RequestError> ErrorList;

        /// <summary>
        /// Starts in the failed state with no data and an empty, non-null ErrorList, so callers can
        /// Add errors without a null check.
        /// </summary>
        public RequestResult()
        {
            Succeeded = false;
            Suceess = false;
            DataResult = null;
            ErrorList = new List<RequestError>();
        }
        public bool Succeeded { get; set; }
        public bool Suceess { get; set; }
        public Object DataResult { get; set; }
    }

   
}
