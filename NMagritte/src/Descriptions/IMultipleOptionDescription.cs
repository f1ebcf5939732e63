/*
 * Describes a reference chosen among options, which are fetched as a list aspect for a context and
 * model manager; CompareValues matches two values. IOptionsSupplier offers that lookup on its own.
 */
using System.Collections.Generic;
using NMagritte.BuildStrategies;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;
using NMagritte.Validation;

namespace NMagritte.Descriptions
{
	public interface IOptionsSupplier {
		IListAspect GetOptionsIn(IModelContext context, IModelManager manager);
	}

	public interface IMultipleOptionDescription : IReferenceDescription {
		bool CompareValues(object value1, object value2);
		IListAspect GetOptionsIn(IModelContext context, IModelManager manager);
	}
}
