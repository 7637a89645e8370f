namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 调价单单头（保存后回选用）
    /// </summary>
    public class Td_SpTj_HeadModel : Td_SpTj_Head
    {
    }
}
