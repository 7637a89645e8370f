/*
 * Builds one Autofac container on first use and resolves types from it. Registered types are those
 * starting with Frm in this assembly, plus those ending in BLL or DAL in the JalriMex.BLL and
 * JalriMex.DAL assemblies. Each is registered as itself and as its interfaces, with properties
 * autowired.
 */
using Autofac;
using System;
using System.Reflection;

namespace JalriMex.ERP.UI
{
    public class AutoFac
    {
        private static IContainer _container;

        public static void Init()
        {
            var builder = new ContainerBuilder();
            builder.RegisterAssemblyTypes(
                Assembly.GetExecutingAssembly())
                .Where(t => t.Name.StartsWith("Frm"))
                .AsImplementedInterfaces()
                .AsSelf()
                .PropertiesAutowired();

            builder.RegisterAssemblyTypes(
                Assembly.Load("JalriMex.BLL"))
                .Where(t => t.Name.EndsWith("BLL"))
                .AsImplementedInterfaces()
                .AsSelf()
                .PropertiesAutowired();

            builder.RegisterAssemblyTypes(
                Assembly.Load("JalriMex.DAL"))
                .Where(t => t.Name.EndsWith("DAL"))
                .AsImplementedInterfaces()
                .AsSelf()
                .PropertiesAutowired();

            _container = builder.Build();

        }

        public static T Resolve<T>()
        {
            try
            {
                // The container is built lazily. A failure while building is rethrown with the
                // original message appended, while a failure in the resolve itself propagates
                // unchanged.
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
