/*
 * Marks a method with a controller name, action name, owning type name and description; a method
 * can carry it at most once, and overriding methods inherit it.
 */
using System;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 类型：属性
    /// 属性名称：ControllerRouteAttribute
    /// 功能描述：构造Controller的属性
    ///</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class ControllerRouteAttribute : Attribute
    {
        /// <summary>
        /// Every parameter defaults to an empty string, so a bare [ControllerRoute] gives four
        /// empty strings rather than nulls; _Descrption fills Descrption.
        /// </summary>
        public ControllerRouteAttribute(string _ControllerName = "", string _ActionName = "", string _TypeName = "", string _Descrption = "")
        {
            this.ControllerName = _ControllerName;
            this.ActionName = _ActionName;
            this.TypeName = _TypeName;
            this.Descrption = _Descrption;
        }

        /// <summary>
        /// 控制器名称
        /// </summary>
        public string ControllerName { get; set; }

        /// <summary>
        /// 方法名称
        /// </summary>
        public string ActionName { get; set; }

        /// <summary>
        /// 包含Action功能的类型
        /// </summary>
        public string TypeName { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Descrption { get; set; }
    }
}
