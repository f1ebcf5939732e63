using System;
using System.Drawing;
using NMagritte.BuildStrategies;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Visitors;

namespace NMagritte.Descriptions
{
    /// <summary>
    /// Base of all descriptions: reads and writes one aspect of a TEntity through Getter and
    /// Setter, and holds the display, access and loading settings shared by every kind of aspect.
    /// </summary>
    public abstract class AspectDescription<TEntity, TAspect> : IDescription
    {
        private bool isName;

        protected AspectDescription()
        {
            Dependencies = new IDescription[][] {};
            // A reference is looked up and created as its declared type unless told otherwise.
            AspectGuessTypes = new[] {typeof(TAspect)};
        }

        public abstract AspectDescription<TEntity, TAspect> CreateNewInstance();

        #region Properties

        public bool IsRequired { get; set; }

        public string DisplayName { get; set; }

        public bool IsSecret { get; set; }

        public bool IsReadOnly { get; set; }

        public string Name { get; set; }

        public Type EntityClass
        {
            get { return typeof(TEntity); }
        }

        public virtual Type AspectClass
        {
            get { return typeof(TAspect); }
        }

        public bool IsLong { get; set; }

        public string EmptyValueName { get; set; }

        public bool IsVirtual { get; set; }

        public string PrintFormat { get; set; }

        public AspectsGroup Group { get; set; }

        public Type[] AspectGuessTypes { get; set; }

        public bool IsIdentity { get; set; }

        public bool SeparateLoading { get; set; }

        public AspectGetterDelegate<TEntity, TAspect> Getter { get; set; }

        public AspectSetterDelegate<TEntity, TAspect> Setter { get; set; }

        /// <summary>
        /// Tested before Getter, so getters such as o => o.Time.Value are never called on an
        /// entity whose value is missing.
        /// </summary>
        public Predicate<TEntity> EmptyValuePredicate { get; set; }

        public Func<TEntity, Image> ImageGetter { get; set; }

        /// <summary>
        /// Paths of descriptions, starting at this entity, whose changes make this aspect signal a
        /// change too.
        /// </summary>
        public IDescription[][] Dependencies { get; set; }

        /// <summary>
        /// Marks this aspect as the name of its entity, the one shown when the entity is referenced.
        /// </summary>
        public void BeName()
        {
            isName = true;
        }

        #endregion

        #region Testing

        public bool IsAbout<T>()
        {
            return IsAbout(typeof(T));
        }

        public bool IsAbout(object anEntity)
        {
            return IsAbout(anEntity.GetType());
        }

        /// <summary>
        /// Also true for subclasses of TEntity, which inherit its aspects.
        /// </summary>
        public bool IsAbout(Type someEntityType)
        {
            return EntityClass.IsAssignableFrom(someEntityType);
        }

        /// <summary>
        /// Compares entity class and name, so a mutated copy still counts as the same description.
        /// </summary>
        public bool IsSameAs(IDescription aDescription)
        {
            return EntityClass == aDescription.EntityClass && Name == aDescription.Name;
        }

        public bool IsIdentityOf(Type entityClass)
        {
            return IsIdentity && IsAbout(entityClass);
        }

        public bool IsNameOf(Type entityClass)
        {
            return isName && IsAbout(entityClass);
        }

        public bool IsModelHasImage()
        {
            return ImageGetter != null;
        }

        #endregion

        #region Execution

        /// <summary>
        /// An entity that EmptyValuePredicate marks as empty gives null, which prints as
        /// EmptyValueName.
        /// </summary>
        public virtual object ValueOf(object model)
        {
            var entity = (TEntity)model;
            if (EmptyValuePredicate != null && EmptyValuePredicate(entity))
            {
                return null;
            }
            return Getter(entity);
        }

        /// <summary>
        /// Null, the value of an empty aspect, is written as default(TAspect).
        /// </summary>
        public void SetValueOf(object model, object aValue)
        {
            Setter((TEntity)model, aValue == null ? default(TAspect) : (TAspect)aValue);
        }

        public Image ImageFor(object model)
        {
            return ImageGetter((TEntity)model);
        }

        /// <summary>
        /// Builds the copy through CreateNewInstance; delegates and the group are shared with it.
        /// </summary>
        public virtual IDescription Copy()
        {
            var copy = CreateNewInstance();
            copy.IsRequired = IsRequired;
            copy.DisplayName = DisplayName;
            copy.IsSecret = IsSecret;
            copy.IsReadOnly = IsReadOnly;
            copy.Name = Name;
            copy.IsLong = IsLong;
            copy.EmptyValueName = EmptyValueName;
            copy.IsVirtual = IsVirtual;
            copy.PrintFormat = PrintFormat;
            copy.Group = Group;
            copy.AspectGuessTypes = AspectGuessTypes;
            copy.IsIdentity = IsIdentity;
            copy.SeparateLoading = SeparateLoading;
            copy.Getter = Getter;
            copy.Setter = Setter;
            copy.EmptyValuePredicate = EmptyValuePredicate;
            copy.ImageGetter = ImageGetter;
            copy.Dependencies = Dependencies;
            copy.isName = isName;
            return copy;
        }

        public virtual IModelAspect CreateAspectOf(object model, IModelManager manager)
        {
            return WithDependencies(new ModelAspect(model, this), model, manager);
        }

        /// <summary>
        /// Makes the aspect signal a change whenever an aspect along one of the Dependencies paths
        /// changes.
        /// </summary>
        protected IModelAspect WithDependencies(IModelAspect aspect, object model, IModelManager manager)
        {
            foreach (var path in Dependencies)
            {
                aspect.SubscribeForDependenciesEvents(model, manager, path, 0);
            }
            return aspect;
        }

        public abstract void Accept(IAspectVisitor visitor);

        #endregion

        #region Build strategies

        public abstract IBuildStrategy DefaultBuildStrategy();

        public virtual IBuildStrategy PreferredBuildStrategyOn(IViewContainer container)
        {
            return DefaultBuildStrategy();
        }

        public virtual IBuildStrategy PreferredDetailsBuildStrategy()
        {
            return DefaultBuildStrategy();
        }

        /// <summary>
        /// The preferred view of the value followed by a view of the value's own aspects, which is
        /// rebuilt when the value changes.
        /// </summary>
        public IBuildStrategy ComplexBuildStrategy()
        {
            return new ComplexBuildStrategy {Description = this};
        }

        public IBuildStrategy ComplexBuildStrategyOn(IViewContainer container)
        {
            return ComplexBuildStrategy();
        }

        public IBuildStrategy DynamicViewBuildStrategy()
        {
            return new DynamicViewBuildStrategy {Description = this};
        }

        public IBuildStrategy DefinitionBuildStrategyOn(IViewContainer container)
        {
            return new DefinitionBuildStrategy {Description = this, DefinitionContainer = container};
        }

        #endregion

        #region Behavior

        /// <summary>
        /// A primitive value comes with its entity, so it is always loaded.
        /// </summary>
        public virtual bool CheckAspectLoadedBy(IModelLoader loader, IModelAspect aspect)
        {
            return true;
        }

        public virtual void LoadAspectBy(IModelLoader loader, IModelAspect aspect)
        {
        }

        #endregion
    }
}
