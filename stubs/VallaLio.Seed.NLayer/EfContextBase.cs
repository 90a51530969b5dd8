// Stand-in for EfContextBase of VallaLio.Seed.NLayer, the maker's shared framework, which is not
// available here: only the members that this library calls.
namespace VallaLio.Seed.NLayer.Data.EntityFramework
{
    using System;
    using System.Data.Entity;
    using System.Linq.Expressions;

    public abstract class EfContextBase : DbContext
    {
        public static string GenerateIndexName<TEntity>(Expression<Func<TEntity, object>> property)
        {
            var body = property.Body is UnaryExpression convert ? convert.Operand : property.Body;
            return "__IX_" + typeof(TEntity).Name + "_" + ((MemberExpression)body).Member.Name;
        }
    }
}
