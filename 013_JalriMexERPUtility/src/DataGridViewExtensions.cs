namespace JalriMex.ERP.Utility
{
    /// <summary>
    /// DataGridView 扩展
    /// </summary>
    public static class DataGridViewExtensions
    {
    }
}
