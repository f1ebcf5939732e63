/*
 * Supplies options in three steps. It locates the enclosing model context for SourceParent, then
 * follows SourcePath from that context's model to a list aspect, then passes that list through
 * OptionsFactory. The default factory returns the source list unchanged only when TSourceAspect
 * and TTargetAspect are the same type. Otherwise it returns an empty list, so differing types need
 * a custom factory to yield any options.
 */
using System;
using System.Collections;
using NMagritte.Observables;

namespace NMagritte.Descriptions
{
    public delegate IListAspect OptionsFactoryDelegate(IListAspect sourceList);

    public class ContextOptionsSupplier<TSourceAspect, TTargetAspect> : IOptionsSupplier
    {
        public ContextOptionsSupplier()
        {
            OptionsFactory = sourceList =>
                                 {
                                     if (typeof(TSourceAspect) == typeof(TTargetAspect))
                                     {
                                         return sourceList;
                                     }
                                     return new ListHolder(new ArrayList());

                                 };
        }

        public OptionsFactoryDelegate OptionsFactory { get; set; }
        
        public Type SourceParent { get; set; }
        public IDescription[] SourcePath { get; set; }

        public IListAspect GetOptionsIn(IModelContext context, IModelManager manager)
        {
            // SourceParent and SourcePath must be set before options are requested, since both
            // feed the path lookup.
            var sourceContext = context.FindContextWith(SourceParent);

            var listPath = new AspectPath
                               {
                                   AspectRoot = sourceContext.Model,
                                   Manager = manager,
                                   Path = SourcePath
                               };

            return OptionsFactory(new ListAspectAdapter(listPath));
        }
    }
}
