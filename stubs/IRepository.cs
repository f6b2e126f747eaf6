// Stand-in for Volo.Abp.Ddd.Domain, not served here.
namespace Volo.Abp.Domain.Repositories;

public interface IRepository<TEntity, TKey>
{

}
