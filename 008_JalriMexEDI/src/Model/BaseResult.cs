/*
 * Outcome of an operation: success flag, payload, error level, and a message list that starts
 * empty.
 */
using System.Collections.Generic;

namespace JalriMex.EDI.Model
{
    public class BaseResult
    {
        public bool Success { get; set; }
        public object Data { get; set; }
        public Enums.ErrorLevel Level { get; set; }
        public List<string> Message { get; set; } = new List<string>();
    }
}
