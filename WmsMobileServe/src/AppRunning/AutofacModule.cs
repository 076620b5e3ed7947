/*
 * Registers with Autofac every type in the running assembly that carries ComponentAttribute, each
 * as one shared instance for the life of the container.
 */
using System.Reflection;
using Autofac;

namespace WmsMobileServe.AppRunning
{
    /// <summary>
    /// autofac 包扫描
    /// </summary>
    public class AutofacModule:Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            var assembly = Assembly.GetExecutingAssembly();
            builder.RegisterAssemblyTypes(assembly)
                .Where(w=>w.GetCustomAttribute(typeof(Annotation.ComponentAttribute))!=null)
                .SingleInstance();
        }
    }
}
