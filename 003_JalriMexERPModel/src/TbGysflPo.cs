/*
 * Declares no properties, only an empty public parameterless constructor.
 */
namespace JalriMex.ERP.Model
{
    public class TbGysflPo
    {
        public TbGysflPo()
        {
           
        }
    }
}
