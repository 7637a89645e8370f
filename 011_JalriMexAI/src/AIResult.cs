/*
 * Holds a top-level name, similarity and feature, plus an items list of name and similarity pairs
 * that starts empty, not null.
 */
using System.Collections.Generic;

namespace JalriMex.AI
{
    public class AIResult
    {
        public string sales_name { get; set; }

        public decimal sales_sim { get; set; }

        public string feature { get; set; }

        public List<ItemModel> items { get; set; } = new List<ItemModel>();
    }
    public class ItemModel
    {
        public string name { get; set; }

        public decimal sim { get; set; }
    }
}
