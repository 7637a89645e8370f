/*
 * Groups card settings as plain properties; card_port and card_baud are ints defaulting to 0, and
 * every other setting, including card_is_link and card_save, is a string that starts null.
 */
namespace Model
{
    public class CardParamModel
    {
        public string card_is_link { get; set; }
        public string card_type { get; set; }
        public string card_cardtype { get; set; }
        public int card_port { get; set; }
        public int card_baud { get; set; }
        public string card_pwd { get; set; }
        public string card_cardmodel { get; set; }
        public string card_sqaddress { get; set; }
        public string card_kuaiaddress { get; set; }
        public string card_save { get; set; }
        public string card_endmustnum { get; set; }

    }
}
