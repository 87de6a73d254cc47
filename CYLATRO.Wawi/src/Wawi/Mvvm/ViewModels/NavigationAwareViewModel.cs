using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using AutoMapper;

namespace CYLATRO.Wawi.Mvvm.ViewModels
{
    /// <summary>
    /// A view model a navigator goes to. <see cref="Map{T}" /> maps with the mapping profiles of the view model's own
    /// assembly and of this one.
    /// </summary>
    public abstract class NavigationAwareViewModel : WawiViewModelBase
    {
        private static readonly ConcurrentDictionary<Assembly, IMapper> Mapper = new ConcurrentDictionary<Assembly, IMapper>();

        protected T Map<T>(object source)
        {
            var mapper = Mapper.GetOrAdd(GetType().Assembly, assembly => new MapperConfiguration(config =>
            {
                foreach (var profile in Profile(assembly).Concat(Profile(typeof(NavigationAwareViewModel).Assembly)))
                {
                    config.AddProfile(profile);
                }
            }).CreateMapper());
            return mapper.Map<T>(source);
        }

        /// <summary>
        /// The mapping profiles of <paramref name="assembly" />; types that cannot be loaded here (views where no WPF
        /// runs) are passed over.
        /// </summary>
        private static Type[] Profile(Assembly assembly)
        {
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types;
            }

            return types.Where(IstProfil).ToArray();
        }

        private static bool IstProfil(Type type)
        {
            try
            {
                return type != null && !type.IsAbstract && typeof(Profile).IsAssignableFrom(type);
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }
    }
}
