/*
 * Declares the card-reader operations an implementation supplies; most methods return an int
 * result and pass text back through a ref msg argument.
 */
namespace Utility.Card
{
    public interface ICard
    {
        int link(bool islink, short port, int baud, ref string msg);
        void close_link();
        int rf_card(byte CardMode, ref string carno, ref string msg);
        int checkpassword(byte sector);
        int writecard_hex(string val, byte block, ref string msg);
        int readcard_hex(byte block, ref string value, ref string msg);
        int writecard(string val, byte block, ref string msg);
        int readcard(byte block, ref string value, ref string msg);
        void beep();
    }
}
