/*
 * Declares a weighing-scale contract: open and close a port, read a decimal weight with a status
 * flag, zero and tare.
 */
namespace Utility.Scale
{
    public interface IScale
    {
        bool ib_link_jjc { get; set; }

        int Close();

        bool ib_close { get; set; }

        string is_weight_last { get; set; }

        int Open(string icom, long ibaud, ref string msg);

        int of_getweight(ref decimal ad_zl, ref string as_flag_state, ref string msg);

        int of_set_zero();

        int of_set_peel(decimal ad_zl);
    }
}
