/*
 * Generic repository base for reference-type entities, exposing only Dispose.
 */
namespace SharedKernel.Application.Contracts;

public interface IBaseRepository<TEntity> where TEntity : class
{
    void Dispose();
}
