/*
 * An observable value: Value can be read and set, and ValueChanged signals a change.
 */
namespace NMagritte.Observables
{
	public interface IModel {
		event Action ValueChanged;
		
		object Value { get; set; }
	}
}
