// Stand-in for the Ninject dependency injection container: the kernel that resolves bound types.
namespace Ninject
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;

    using Ninject.Modules;
    using Ninject.Syntax;
    #endregion

    /// <summary>
    /// Resolves instances of requested types.
    /// </summary>
    public interface IKernel
    {
        /// <summary>
        /// Returns an instance of T from the first binding of T.
        /// </summary>
        T Get<T>();

        /// <summary>
        /// Returns an instance of T from the binding of T with the given name.
        /// </summary>
        T Get<T>(string strName);
    }

    /// <summary>
    /// Kernel that loads modules and creates types through their public constructor with the most parameters.
    /// </summary>
    public class StandardKernel : IKernel
    {
        #region Fields

        /// <summary>Bindings of all loaded modules, in load order.</summary>
        private readonly List<CBinding> m_listBindings = new List<CBinding>();

        #endregion

        #region Constructor

        /// <summary>
        /// Loads each module and keeps its bindings.
        /// </summary>
        public StandardKernel(params NinjectModule[] modules)
        {
            foreach (NinjectModule cModule in modules)
            {
                m_listBindings.AddRange(cModule.listLoadBindings());
            }
        }

        #endregion

        #region IKernel

        /// <inheritdoc/>
        public T Get<T>()
        {
            return (T)oResolve(typeof(T), null);
        }

        /// <inheritdoc/>
        public T Get<T>(string strName)
        {
            return (T)oResolve(typeof(T), strName);
        }

        #endregion

        #region Resolution

        /// <summary>
        /// Finds the binding for the type (and name) and returns its instance.
        /// </summary>
        private object oResolve(Type typeService, string strName)
        {
            if (typeService == typeof(IKernel) || typeService == typeof(StandardKernel))
            {
                return this;
            }
            CBinding cBinding = m_listBindings.FirstOrDefault(c => c.m_typeService == typeService
                && (strName == null || c.m_strName == strName));
            if (cBinding.m_bSingleton && cBinding.m_oInstance != null)
            {
                return cBinding.m_oInstance;
            }
            object oInstance = oCreate(cBinding.m_typeTarget);
            if (cBinding.m_bSingleton)
            {
                cBinding.m_oInstance = oInstance;
            }
            return oInstance;
        }

        /// <summary>
        /// Creates the type through its public constructor with the most parameters, resolving each parameter.
        /// What the constructor throws comes out as itself, with its stack, as Ninject gives it.
        /// </summary>
        private object oCreate(Type typeTarget)
        {
            ConstructorInfo cCtor = typeTarget.GetConstructors()
                .OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            if (cCtor == null)
            {
                throw new InvalidOperationException("Cannot resolve " + typeTarget.FullName + ": it has no public constructor.");
            }
            object[] aoArgs = cCtor.GetParameters().Select(p => oResolve(p.ParameterType, null)).ToArray();
            try
            {
                return cCtor.Invoke(aoArgs);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        #endregion
    } // StandardKernel
} // Ninject
