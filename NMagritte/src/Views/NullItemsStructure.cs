/*
 * Items structure that accepts every description except those matched by the one predicate passed
 * to Except, and returns the caller's item list itself, unordered. A later Except call replaces
 * the earlier predicate.
 */
using System;
using System.Collections.Generic;
using NMagritte.Observables;
using NMagritte.InputControllers;
using NMagritte.Descriptions;

namespace NMagritte.Views
{
    public class NullItemsStructure : IItemsStructure
    {
        private Predicate<IDescription> exceptPredicate;
        public bool SatisfyFor(IDescription description)
        {
            if(exceptPredicate != null && exceptPredicate.Invoke(description))
            {
                return false;
            }
            return true;
        }

        public List<IViewController> OrderItems(List<IViewController> items)
        {
            return items;
        }

        public void Except(Predicate<IDescription> predicate)
        {
            exceptPredicate = predicate;
        }
    }
}
