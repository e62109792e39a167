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

        /// <summary>Ignores the destination members that this map leaves unmapped so far.</summary>
        public static IMappingExpression<TSource, TDestination> IgnoreUnmappedProperties<TSource, TDestination>(this IMappingExpression<TSource, TDestination> expression)
        {
            foreach (string name in AutoMapper.Mapper.FindTypeMapFor<TSource, TDestination>().GetUnmappedPropertyNames())
                expression.ForMember(name, opt => opt.Ignore());
            return expression;
        }

        /// <summary>Checks that every member of this map's destination is mapped or ignored.</summary>
        public static void AssertConfigurationIsValid<TSource, TDestination>(this IMappingExpression<TSource, TDestination> expression)
        {
            AutoMapper.Mapper.AssertConfigurationIsValid(AutoMapper.Mapper.FindTypeMapFor<TSource, TDestination>());
        }
    }
}
