/*
 * Maps a card code to an ICard: "0" yields a new CardMhRf, and any other code yields null.
 */
namespace Utility.Card
{
    public class CardFactory
    {
        public ICard GetCard(string Code)
        {
            if (Code == "0")
            {
                return new CardMhRf();
            }
            else
            {
                return null;
            }
        }
    }
}
