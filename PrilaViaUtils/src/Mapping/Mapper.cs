using AutoMapper;

namespace PrilaVia.Utils.Mapping
{
    /// <summary>
    /// The object-to-object mappings of the programs, kept in AutoMapper's static configuration.
    /// </summary>
    public static class Mapper
    {
        public static IMappingExpression<TSource, TDestination> CreateMap<TSource, TDestination>()
        {
            return AutoMapper.Mapper.CreateMap<TSource, TDestination>();
        }

        public static TDestination Map<TSource, TDestination>(TSource source)
        {
            return AutoMapper.Mapper.Map<TSource, TDestination>(source);
        }

        /// <summary>Checks that every member of this map's destination is mapped or ignored.</summary>
        public static void AssertConfigurationIsValid<TSource, TDestination>(this IMappingExpression<TSource, TDestination> expression)
        {
            AutoMapper.Mapper.AssertConfigurationIsValid(AutoMapper.Mapper.FindTypeMapFor<TSource, TDestination>());
        }
    }
}
