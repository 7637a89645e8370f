using JalriMex.ERP.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// AccountBLL 接口
    /// </summary>
    public interface IAccountBLL : IBaseBLL
    {
        /// <summary>
        /// Login
        /// </summary>
        BaseResult Login(Hashtable ht);

        /// <summary>
        /// ShopRegister
        /// </summary>
        BaseResult ShopRegister(Hashtable ht);
    }
}
