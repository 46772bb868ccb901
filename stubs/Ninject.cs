// Stand-in for Ninject, which no registry here serves: only the members the plugin calls, handing the work on
// to Microsoft.Extensions.DependencyInjection. The container is built on the first Get, so bindings made after
// a module loads are still seen.
using System;

using Microsoft.Extensions.DependencyInjection;

using Ninject.Modules;

namespace Ninject
{
    public class StandardKernel
    {
        private readonly ServiceCollection _services = new();
        private IServiceProvider _provider;

        public StandardKernel(params NinjectModule[] modules)
        {
            foreach (var module in modules)
            {
                module.Kernel = this;
                module.Load();
            }
        }

        /// <summary>
        /// Unlike Ninject, which registers a binding on To with transient scope by default, this
        /// stub registers nothing until a scope method is called.
        /// </summary>
        public BindingSyntax<T> Bind<T>() => new(_services, this);

        /// <summary>
        /// Unlike Ninject, bindings added after the first Get are not seen here.
        /// </summary>
        public T Get<T>() => (_provider ??= _services.BuildServiceProvider()).GetRequiredService<T>();
    }

    public record Context(StandardKernel Kernel);

    public class BindingSyntax<T>
    {
        private readonly IServiceCollection _services;
        private readonly StandardKernel _kernel;
        private Func<IServiceProvider, object> _factory;

        public BindingSyntax(IServiceCollection services, StandardKernel kernel)
        {
            _services = services;
            _kernel = kernel;
        }

        public BindingSyntax<T> To<TImplementation>() where TImplementation : T =>
            Target(provider => ActivatorUtilities.CreateInstance<TImplementation>(provider));

        public BindingSyntax<T> ToSelf() => To<T>();

        public BindingSyntax<T> ToConstant(T value) => Target(_ => value);

        public BindingSyntax<T> ToMethod(Func<Context, T> method) => Target(_ => method(new Context(_kernel)));

        public void InSingletonScope() => _services.Add(new ServiceDescriptor(typeof(T), _factory, ServiceLifetime.Singleton));

        public void InTransientScope() => _services.Add(new ServiceDescriptor(typeof(T), _factory, ServiceLifetime.Transient));

        private BindingSyntax<T> Target(Func<IServiceProvider, object> factory)
        {
            _factory = factory;
            return this;
        }
    }
}

namespace Ninject.Modules
{
    public abstract class NinjectModule
    {
        public StandardKernel Kernel { get; set; }

        public abstract void Load();
    }
}
