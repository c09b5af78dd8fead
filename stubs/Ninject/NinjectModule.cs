// Stand-in for the Ninject dependency injection container: the module base class and the binding syntax.
namespace Ninject.Modules
{
    #region Using

    using System.Collections.Generic;

    using Ninject.Syntax;
    #endregion

    /// <summary>
    /// A set of bindings; a kernel calls Load and keeps the bindings it records.
    /// </summary>
    public abstract class NinjectModule
    {
        /// <summary>Bindings recorded by the last Load.</summary>
        private readonly List<CBinding> m_listBindings = new List<CBinding>();

        /// <summary>
        /// Records the module's bindings (with Bind).
        /// </summary>
        public abstract void Load();

        /// <summary>
        /// Starts a binding for the service type T; without To it binds T to itself.
        /// </summary>
        protected IBindingToSyntax<T> Bind<T>()
        {
            CBinding cBinding = new CBinding(typeof(T));
            m_listBindings.Add(cBinding);
            return new CBindingBuilder<T>(cBinding);
        }

        /// <summary>
        /// Runs Load and returns the bindings it recorded.
        /// </summary>
        internal List<CBinding> listLoadBindings()
        {
            m_listBindings.Clear();
            Load();
            return new List<CBinding>(m_listBindings);
        }
    } // NinjectModule
} // Ninject.Modules

namespace Ninject.Syntax
{
    using System;

    /// <summary>
    /// First step of a binding: choose the type that is created for the service.
    /// </summary>
    public interface IBindingToSyntax<T>
    {
        /// <summary>
        /// Creates TImplementation whenever T is requested.
        /// </summary>
        IBindingInSyntax<T> To<TImplementation>() where TImplementation : T;
    }

    /// <summary>
    /// Second step of a binding: choose its scope.
    /// </summary>
    public interface IBindingInSyntax<T>
    {
        /// <summary>
        /// Keeps one instance for every request of this binding.
        /// </summary>
        IBindingNamedSyntax<T> InSingletonScope();
    }

    /// <summary>
    /// Last step of a binding: give it a name.
    /// </summary>
    public interface IBindingNamedSyntax<T>
    {
        /// <summary>
        /// Names the binding, so that a request with this name finds it.
        /// </summary>
        void Named(string strName);
    }

    /// <summary>
    /// One binding: service type, created type, scope, name and the kept singleton instance.
    /// </summary>
    internal class CBinding
    {
        /// <summary>
        /// Creates a binding of the service type to itself, transient and unnamed.
        /// </summary>
        internal CBinding(Type typeService)
        {
            m_typeService = typeService;
            m_typeTarget = typeService;
        }

        /// <summary>Requested type.</summary>
        internal readonly Type m_typeService;

        /// <summary>Type created for a request.</summary>
        internal Type m_typeTarget;

        /// <summary>True when one instance is kept.</summary>
        internal bool m_bSingleton;

        /// <summary>Name of the binding, or null.</summary>
        internal string m_strName;

        /// <summary>The kept instance of a singleton binding.</summary>
        internal object m_oInstance;
    } // CBinding

    /// <summary>
    /// Fills a binding through the fluent syntax.
    /// </summary>
    internal class CBindingBuilder<T> : IBindingToSyntax<T>, IBindingInSyntax<T>, IBindingNamedSyntax<T>
    {
        /// <summary>The binding being filled.</summary>
        private readonly CBinding m_cBinding;

        /// <summary>
        /// Creates a builder for the binding.
        /// </summary>
        internal CBindingBuilder(CBinding cBinding)
        {
            m_cBinding = cBinding;
        }

        /// <summary>
        /// Sets the created type.
        /// </summary>
        public IBindingInSyntax<T> To<TImplementation>() where TImplementation : T
        {
            m_cBinding.m_typeTarget = typeof(TImplementation);
            return this;
        }

        /// <summary>
        /// Makes the binding a singleton.
        /// </summary>
        public IBindingNamedSyntax<T> InSingletonScope()
        {
            m_cBinding.m_bSingleton = true;
            return this;
        }

        /// <summary>
        /// Names the binding.
        /// </summary>
        public void Named(string strName)
        {
            m_cBinding.m_strName = strName;
        }
    } // CBindingBuilder
} // Ninject.Syntax
