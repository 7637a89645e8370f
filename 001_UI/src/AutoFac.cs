/*
 * Builds a static Autofac container on first use and resolves instances from it. The container
 * registers every type in the yposnet assembly whose name starts with "Frm", both as itself and as
 * its interfaces, with property injection.
 */
using Autofac;
using System;
using System.Linq;
using System.Reflection;

namespace UI
{
    public class AutoFac
    {
        private static Autofac.IContainer _container = null;

        public static void Init()
        {
            var builder = new Autofac.ContainerBuilder();
            builder.RegisterAssemblyTypes(Assembly.Load("yposnet")).Where(t => t.Name.StartsWith("Frm")).AsSelf().AsImplementedInterfaces().PropertiesAutowired();
            _container = builder.Build();
        }
        public static T Resolve<T>()
        {
            try
            {
                // The first Resolve builds the container; if building fails, the error is rethrown
                // with its message appended.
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
