/*
 * Keeps the local shop parameter table in step with the server and offers single-row edits on it.
 * GetShopParm reads the highest local version number and posts it with the user and shop ids. On a
 * Done reply it writes each returned parameter row into the local table inside one Transaction
 * call. Add and Delete edit one row each through the DAL's own transaction helper, and Add stamps
 * the current shop id on the row.
 */
using DAL;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utility;

namespace BLL
{
    public class Ts_Parm_ShopBLL : BaseBLL
    {
        private readonly Ts_Parm_ShopDAL DAL = new Ts_Parm_ShopDAL(dbType);

        public string Get(string parmcode)
        {
            return this.GetParamShopList(parmcode);
        }

        public List<Ts_Parm_Shop> Get()
        {
            return DAL.Get();
        }

        //获取门店参数
        public BaseResult GetShopParm()
        {
            BaseResult result = new BaseResult();

            //先得到最新更新的版本最大序列号
            var nlast = DAL.GetNlast(null);

            var paramDic = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser },
                {"id_shop",id_shop },
                { "nlast",nlast.ToString()}

            };

            var serviceResult = WebPost<ServiceResult>(ApiUrl.GetShopParm, paramDic);

            // A null reply returns Success false with no message or data added.
            if (serviceResult == null)
            {
                result.Success = false;
                return result;
            }

            // Only ServiceState.Done counts as success; the server message and data are copied
            // into the result either way.
            result.Success = serviceResult.State == ServiceState.Done;

            result.Message.Add(serviceResult.Message);

            result.Data = serviceResult.Data;

            //门店参数下载成功
            if (result.Success)
            {
                try
                {
                    //解析门店参数
                    var parms = JsonConvert.DeserializeObject<List<Ts_Parm_Shop>>(result.Data.ToString());

                    // Each downloaded row replaces any local row with the same id: it is deleted
                    // by id, then inserted.
                    Transaction((conn, tran) =>
                    {
                        foreach (var item in parms)
                        {
                            //先删除
                            using (IDbCommand cmd = conn.CreateCommand())
                            {
                                cmd.Transaction = tran;
                                cmd.CommandText = "delete from Ts_Parm_Shop where id=@id;";
                                IDbDataParameter idParm = cmd.CreateParameter();
                                idParm.ParameterName = "@id";
                                idParm.Value = (object)item.id ?? DBNull.Value;
                                cmd.Parameters.Add(idParm);
                                cmd.ExecuteNonQuery();
                            }

                            //Long类型根据nlast解析
                            long nlast_temp;
                            // Example: an nlast of "12a" fails to parse and is replaced by
                            // nlast_long before the insert, while a numeric nlast is kept as sent.
                            if (!long.TryParse(item.nlast, out nlast_temp))
                            {
                                //解析失败时改用nlast_long的值
                                item.nlast = item.nlast_long;
                            }

                            //再新增
                            conn.Insert(item, tran);
                        }
                    });
                }
                catch (Exception ex)
                {
                    // Parse and save errors are only logged, so the caller still sees the Success
                    // taken from the server reply.
                    Log.Info(ex.Message);
                }
            }
            return result;
        }

        public void Add(Ts_Parm_Shop model)
        {
            DAL.ExecTransaction((conn, tran) =>
            {
                // The delete runs before id_shop is overwritten, so it uses the row as the caller
                // passed it.
                conn.Delete(model, tran);

                model.id_shop = this.id_shop;

                conn.Insert(model, tran);
            });
        }

        public void Delete(Ts_Parm_Shop model)
        {
            DAL.ExecTransaction((conn, tran) =>
            {
                conn.Delete(model, tran);
            });
        }
    }
}
