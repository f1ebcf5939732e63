/*
 * Items structure that accepts only the descriptions listed in its Contents paths, and orders item
 * controllers to follow those paths.
 */
using System;
using System.Collections.Generic;
using NMagritte.Observables;
using NMagritte.InputControllers;
using NMagritte.Descriptions;

namespace NMagritte.Views
{
    public class OrderedItemsStructure : IItemsStructure
    {
        public OrderedItemsStructure()
        {
            Contents = new IDescription[][] {};
        }

        public OrderedItemsStructure(params IDescription[][] filter)
        {
            Contents = filter;
        }

        public IDescription[][] Contents { get; set; }

        public bool SatisfyFor(IDescription description)
        {
            foreach (var eachPath in Contents)
            {
                foreach (var eachDescription in eachPath)
                {
                    // Compared by reference, so an equal but distinct description object is not
                    // accepted.
                    if (eachDescription == description)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public List<IViewController> OrderItems(List<IViewController> items)
        {
            var orderedItems = new List<IViewController>();
            if (items.Count == 0)
            {
                return orderedItems;
            }
            var remainingItems = new List<IViewController>(items);
            foreach (var eachPath in Contents)
            {
                // Each path claims at most one controller: the first remaining one whose context
                // includes that path. Claimed controllers are removed, so no later path can claim
                // them. With paths [B] and [A] and items A, B, C, the result is B, A, C.
                var eachView = remainingItems.Find((each) => each.Context.IncludesPath(eachPath, 1));
                if (eachView != null)
                {
                    orderedItems.Add(eachView);
                    remainingItems.Remove(eachView);
                }
            }
            // Controllers matched by no path keep their original relative order at the end.
            orderedItems.AddRange(remainingItems);
            return orderedItems;
        }

        /// <summary>
        /// The predicate is ignored; which descriptions are accepted depends only on Contents.
        /// </summary>
        public void Except(Predicate<IDescription> item)
        {
        }
    }
}
