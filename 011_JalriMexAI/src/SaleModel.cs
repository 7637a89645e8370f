/*
 * Holds a name paired with a DateTime; it has no behavior.
 */
using System;

namespace JalriMex.AI
{
    public class SaleModel
    {
        public string name { get; set; }

        public DateTime date { get; set; }
    }
}
