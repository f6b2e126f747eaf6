// Stand-in for Volo.Abp.Ddd.Domain, not served here.
namespace Volo.Abp.Domain.Entities.Auditing;

/// <summary>
/// Unlike the ABP class, this stub has no creation, modification or deletion audit properties
/// beyond IsDeleted.
/// </summary>
public abstract class FullAuditedEntity<TKey>
{
    public TKey Id { get; protected set; }

    public bool IsDeleted { get; set; }

    protected FullAuditedEntity()
    {

    }

    protected FullAuditedEntity(TKey id)
    {
        Id = id;
    }
}
