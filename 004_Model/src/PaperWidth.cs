/*
 * Paper widths whose values are 80, 76 or 58; every other member is an alias equal to one of these
 * three.
 */
namespace Model
{
    public enum PaperWidth
    {
        Paper80mm = 80,
        Paper76mm = 76,
        Paper58mm = 58,
        /// <summary>
        /// Aliases share the same number, so casts and comparisons treat W58 and Paper58mm as one
        /// value.
        /// </summary>
        W58 = Paper58mm,
        mm58 = Paper58mm,
        MM58 = Paper58mm,
        _58 = Paper58mm,
        _58mm = Paper58mm,
        TP58mm = Paper58mm,
        Width58 = Paper58mm,
        十八英寸 = Paper58mm,
        明细右小票 = Paper58mm,
        W76 = Paper76mm,
        mm76 = Paper76mm,
        MM76 = Paper76mm,
        _76 = Paper76mm,
        _76mm = Paper76mm,
        /// <summary>
        /// _77mm is an alias of Paper76mm, so its value is 76, not 77.
        /// </summary>
        _77mm = Paper76mm,
        TP76mm = Paper76mm,
        Width76 = Paper76mm,
        十九英寸 = Paper76mm,
        明细右小票加长版 = Paper76mm,
        W80 = Paper80mm,
        mm80 = Paper80mm,
        MM80 = Paper80mm,
        _80 = Paper80mm,
        _80mm = Paper80mm,
        TP80mm = Paper80mm,
        Width80 = Paper80mm,
        二十英寸 = Paper80mm,
        中易标准宽 = Paper80mm,
    }
}
