/*
 * Chooses the pricing strategy from the hy_cx_select parameter: "1", "2" and "3" select their own
 * classes, and any other value falls back to PriceHyOnPromote.
 */
namespace BLL
{
    public class PriceFactory:BaseBLL
    {
        public PriceBase Create()
        {
            var js = GetParamList("hy_cx_select");
            switch (js)
            {
                case "1"://会员价与特价不可叠加
                    return new PriceHyNotPromote();
                case "2"://享受特价不享受会员价
                    return new PricePromoteNotHy();
                case "3"://会员价与特价可叠加
                    return new PriceHyOnPromote();
                default:
                    return new PriceHyOnPromote();
            }
        }
    }
}
