/*
 * A description filter that also orders view controllers and excludes descriptions matching a
 * predicate.
 */
using System;
using System.Collections.Generic;
using NMagritte.Descriptions;
using NMagritte.InputControllers;

namespace NMagritte.Views
{
	public interface IItemsStructure : IDescriptionsFilter
	{
		List<IViewController> OrderItems(List<IViewController> items);

	    void Except(Predicate<IDescription> item);

	}
}
