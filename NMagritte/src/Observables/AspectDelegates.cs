/*
 * Delegate types for reading and writing one aspect value of an entity.
 */
namespace NMagritte.Observables
{
	public delegate TEntityAspect AspectGetterDelegate<TEntity,TEntityAspect>(TEntity entity);

	public delegate void AspectSetterDelegate<TEntity,TEntityAspect>(TEntity entity, TEntityAspect value);
}
