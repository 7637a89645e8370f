/*
 * Resolves two process-wide settings lazily and caches them in static fields: the program type,
 * taken from the executable's name, and the product name, taken from the ini PRODUCT/PNAME entry.
 * Each getter treats the enum's default value as "not yet resolved". A setter given that default
 * therefore makes the next read resolve the value again.
 */
using System;
using static JalriMex.CcTool.Model.Enums;

namespace JalriMex.CcTool.Utility
{
    public class PUtil : BaseUtil
    {
        static PTYPE _TYPE;
        public static PTYPE TYPE
        {
            get
            {
                if (_TYPE == default(PTYPE))
                {
                    string p_type = PNameUtil.GetPName();
                    // Example: the fallback name "JalriMex.CcTool.BSJ" becomes "BSJ" here, which
                    // the checks below turn into PTYPE.BSJ.
                    p_type = p_type.Replace("JalriMex.CcTool.", "");
                    try
                    {
                        // Checked in order: a ".dll" name wins, then CYVIBEX before BSJ, so a name
                        // containing both maps to CYVIBEX. Otherwise the stripped name itself must
                        // parse.
                        if (p_type.EndsWith(".dll"))
                            p_type = PTYPE.DLL.ToString();
                        else if (p_type.ToUpper().Contains(PTYPE.CYVIBEX.ToString()))
                            p_type = PTYPE.CYVIBEX.ToString();
                        else if (p_type.ToUpper().Contains(PTYPE.BSJ.ToString()))
                            p_type = PTYPE.BSJ.ToString();
                        _TYPE = (PTYPE)Enum.Parse(typeof(PTYPE), p_type);
                    }
                    catch (Exception)
                    { }
                    // A name that matches no branch and no member makes Enum.Parse throw. The
                    // swallowed exception leaves _TYPE at its default, which becomes DLL here.
                    if (_TYPE == default(PTYPE)) _TYPE = PTYPE.DLL;
                }
                return _TYPE;
            }
            set => _TYPE = value;
        }
        static PNAME _NAME;
        public static PNAME NAME
        {
            get
            {
                // Read once from the PRODUCT/PNAME ini entry. Empty or unparseable values become
                // CYVIBEX.
                if (_NAME == default(PNAME))
                {
                    string mkt_type = ini.GetValue("PRODUCT", "PNAME");
                    if (string.IsNullOrEmpty(mkt_type)) mkt_type = PNAME.CYVIBEX.ToString();
                    try
                    {
                        // Enum.Parse here is case-sensitive, so a member name in different casing
                        // lands in the catch.
                        _NAME = (PNAME)Enum.Parse(typeof(PNAME), mkt_type);
                    }
                    catch (Exception)
                    {
                        _NAME = PNAME.CYVIBEX;
                    }
                }
                return _NAME;
            }
            set => _NAME = value;
        }
    }
}
