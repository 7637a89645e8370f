/*
 * Describes the outcome of an operation. Message starts as an empty list, so callers can Add to it
 * without a null check.
 */
using System.Collections.Generic;

namespace JalriMex.AI
{
    public class BaseResult
    {
        public bool Success { get; set; }
        public List<string> Message { get; set; } = new List<string>();
        public object Data { get; set; }
        public Enums.ErrorLevel Level { get; set; }
    }

}
