/*
 * Declares an empty business class that adds nothing to what its base provides.
 */
namespace BLL
{
    public class Tb_ShopspNewBLL:BaseBLL
    {
    }
}
