/*
 * Extracts one of two packages into DirUtil.DllDir, picking the second only when the ini
 * PRODUCT/CODE entry is exactly "AIPOSPYXT".
 */
namespace JalriMex.CcTool.Utility
{
    public class SQLiteVerLoad : BaseUtil
    {
        public static void DeComp(string defaultPackage, string pyxtPackage)
        {
            if (ini.GetValue("PRODUCT", "CODE") == "AIPOSPYXT")
                ZipUtil.ExeAllDeComp(pyxtPackage, DirUtil.DllDir, true, true);
            else ZipUtil.ExeAllDeComp(defaultPackage, DirUtil.DllDir, true, true);
        }
    }
}
