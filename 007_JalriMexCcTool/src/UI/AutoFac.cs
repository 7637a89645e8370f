/*
 * Builds one static Autofac container the first time Resolve is called. It registers every type in
 * the running assembly whose name starts with "Frm" or ends with "BLL" or "DAL", both as itself
 * and as each interface it implements. Failures during Init are rethrown as a new exception
 * carrying the original message.
 */
using Autofac;
using System;
using System.Reflection;

namespace JalriMex.CcTool.UI
{
    public class AutoFac
    {
        private static IContainer _container;
        /// <summary>
        /// 初始化
        /// </summary>
        public static void Init()
        {
            var builder = new ContainerBuilder();
            // PropertiesAutowired is what fills settable interface properties such as
            // FrmConfig.SettingBLL after construction.
            builder.RegisterAssemblyTypes(Assembly.GetExecutingAssembly())
                .Where(t => {
                    return t.Name.StartsWith("Frm") || t.Name.EndsWith("BLL") || t.Name.EndsWith("DAL");
                })
                .AsImplementedInterfaces()
                .AsSelf()
                .PropertiesAutowired();
            _container = builder.Build();
        }
        /// <summary>
        /// IOC 获取实例对象
        /// </summary>
        /// <typeparam name="T">需要获取的接口类型泛型</typeparam>
        /// <returns></returns>
        public static T Resolve<T>()
        {
            try
            {
                if (_container == null)
                {
                    Init();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("IOC实例化出错!" + ex.Message);
            }
            return _container.Resolve<T>();
        }
    }
}
