/*
 * Adds to a Tb_Sp_Tc_Group its product list, which starts null.
 */
using System.Collections.Generic;

namespace Model.ViewModel
{
    public class MealGroupInfoVM: Tb_Sp_Tc_Group
    {
        public List<MealProductInfoVM> products { get; set; }
    }
}
