/*
 * Matches ItemModel by name alone; a null item, or a null name when hashing, throws
 * NullReferenceException.
 */
using System.Collections.Generic;

namespace JalriMex.AI
{
    public class ModelComparerQuery : IEqualityComparer<ItemModel>
    {
        public bool Equals(ItemModel x, ItemModel y)
        {
            return x.name == y.name;
        }

        public int GetHashCode(ItemModel obj)
        {
            return obj.name.GetHashCode();
        }
    }
}
