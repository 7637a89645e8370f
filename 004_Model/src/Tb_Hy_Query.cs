/*
 * Tb_Hy_Query adds an int xh to Baseinfo. ThirdPartyHy pairs an id with alipayUid.
 */
namespace Model
{
    public class Tb_Hy_Query : Baseinfo
    {
        public int xh { get; set; }
    }

    public class ThirdPartyHy
    {
        public string id { get; set; }
        public string alipayUid { get; set; }
    }
}
