/*
 * Which database writes to skip; InsertAndUpdate (3) is Insert (1) plus Update (2).
 */
namespace JalriMex.AI
{
    public enum DbIgnore
    {
        No = 0,
        Insert = 1,
        Update = 2,
        InsertAndUpdate = 3
    }
}
