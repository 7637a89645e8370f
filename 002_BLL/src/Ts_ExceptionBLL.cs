/*
 * Forwards every Ts_Exception read, insert, delete, count and date-range query unchanged to one
 * Ts_ExceptionDAL. That DAL is always opened on the PosManager database, not the dbType the other
 * BLL classes pass.
 */
using DAL;
using Model;
using static Model.Enums;
using System.Collections.Generic;

namespace BLL
{
    public class Ts_ExceptionBLL : BaseBLL
    {
        private readonly Ts_ExceptionDAL DAL = new Ts_ExceptionDAL(FlagDbType.PosManager);

        public bool Delete(string id_bill)
        {
            return DAL.Delete(id_bill);
        }
        public bool Delete_byid(string id)
        {
            return DAL.Delete_byid(id);
        }
        public List<Ts_Exception> GetAll()
        {
            return DAL.Get();
        }

        public int Insert(Ts_Exception model)
        {
            return DAL.Add(model);
        }

        public List<Ts_Exception> Get(string datebegin, string dateend)
        {
            return DAL.Get_cz_ck(datebegin, dateend);
        }

        public int GetCount(string dtb, string dte)
        {
            return DAL.GetCount(dtb, dte);
        }

        public Ts_Exception Get(string id_bill)
        {
            return DAL.Get(id_bill);
        }

        /// <summary>
        /// onlynewversion and id_user go straight to the DAL, with defaults of false and an empty
        /// string applied here.
        /// </summary>
        public List<Td_Pos_1> GetExceptionPos(string datebegin, string dateend, bool onlynewversion = false, string id_user = "")
        {
            return DAL.GetExceptionPos(datebegin, dateend, onlynewversion, id_user);
        }

        /// <summary>
        /// flag_solved defaults to 1 when the caller gives only the id.
        /// </summary>
        public void updatets_exception_type(string id, int flag_solved = 1)
        {
            DAL.updatets_exception_type(id, flag_solved);
        }
    }
}
