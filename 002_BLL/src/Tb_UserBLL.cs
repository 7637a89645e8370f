/*
 * Wraps Tb_UserDAL for listing, counting and fetching users, keyed on the current id_user or
 * id_shop where no argument is given. It also changes the current user's password on the server
 * before mirroring the change in the local row.
 */
using DAL;
using Model;
using System.Collections.Generic;
using Utility;

namespace BLL
{
    public class Tb_UserBLL : BaseBLL
    {
        private readonly Tb_UserDAL DAL = new Tb_UserDAL(dbType);

        public List<Tb_User> GetAll()
        {
            return DAL.GetList();
        }
        public List<Tb_User> GetShopUser()
        {
            return DAL.GetList(id_shop);
        }
        /// <summary>
        /// 插入或者更新一个员工信息
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public long InsertOrUpdate(Tb_User user)
        {
            // The existing row is deleted before the add, so saving acts as a replace, and the
            // return value is Add's result.
            DAL.Delete(user);
            return DAL.Add(user);
        }

        public int GetCount()
        {
            return DAL.GetCount();
        }

        public Tb_User GetItem()
        {
            return DAL.GetItem(new { id = id_user });
        }

        public Tb_User GetItem(object param)
        {
            return DAL.GetItem(param);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="new_pwd">新密码</param>
        /// <param name="old_pwd">以前的密码</param>
        /// <returns></returns>
        public BaseResult UpdatePwd(string new_pwd, string old_pwd)
        {
            // Both passwords are sent as EncryptUtil.Md5 hashes, and Success means the service
            // state is Done. On failure, the service's data, message and level are passed back
            // unchanged.
            var result = new BaseResult();
            var postData = new Dictionary<string, string>()
            {
                {"id_masteruser",id_masteruser },
                {"id_shop",id_shop },
                {"id_user",id_user },
                {"new_pwd",EncryptUtil.Md5(new_pwd) },
                {"old_pwd",EncryptUtil.Md5(old_pwd) }
            };
            var ret = DoPost(ApiUrl.ChangePwd, postData);
            result.Success = ret.State == Model.ServiceState.Done;
            result.Data = ret.Data;
            result.Message.Add(ret.Message);
            result.Level = ret.Level;
            if (result.Success)
            {
                var localUser = DAL.GetItem(new { id = id_user });
                // The creation date is rewritten in a fixed yyyy-MM-dd HH:mm:ss format before the
                // update, and the stored password becomes the same hash that was sent to the
                // server.
                localUser.rq_create = System.Convert.ToDateTime(localUser.rq_create).ToString("yyyy-MM-dd HH:mm:ss");
                localUser.password = EncryptUtil.Md5(new_pwd);
                DAL.Update(localUser);
                result.Message.Clear();
                result.Message.Add("密码修改成功，下次登录时请使用新密码");
            }
            return result;
        }

        public Tb_User GetLoginUser()
        {
            var user = DAL.GetItem(new { id = id_user });
            return user;
        }

        public Tb_User usertojbr()
        {
            // Returns the logged-in user only when the shop parameter usertojbr holds something
            // other than empty or "0"; otherwise it returns null.
            var tojbr = new Ts_Parm_ShopBLL().Get("usertojbr");
            if (tojbr == "" || tojbr == "0")
                return null;
            return GetLoginUser();
        }
    }
}
