/*
 * Provides observable models: a ValueHolder stores a value directly, while a ModelAspect derives
 * its value from a parent model through getter and setter delegates and re-raises the parent's
 * ValueChanged. Assigning Value calls SetValue and then always raises ValueChanged. Aspects and
 * list aspects are created once per name and cached in the parent. A chain of aspects therefore
 * sees a change to the root's value, but setting an aspect does not make its parent raise
 * ValueChanged.
 */
using System.Collections.Generic;

namespace MVP.Observables
{
    public delegate TEntityAspect AspectGetterDelegate<TEntity, TEntityAspect>(TEntity entity);

    public delegate void AspectSetterDelegate<TEntity, TEntityAspect>(TEntity entity, TEntityAspect value);

    public interface IModel
    {
        object ValueObject { get; set; }
        event ValueChangedDelegate ValueChanged;

        bool IsValueExists();
        
        IModel Aspect(string name);

        IModel SeparatedModel { get; }
    }

    public delegate void ValueChangedDelegate();
    
    public abstract class Model<TEntity> : IModel
    {
        public static ValueHolder<TEntity> On(TEntity anObject)
        {
            return new ValueHolder<TEntity>(anObject);
        }

        public object ValueObject
        {
            get
            {
                return Value;
            }
            
            set
            {
                Value = (TEntity)value;
            }
        }

        public TEntity Value
        {
            get
            {
                return GetValue();
            }
            
            set
            {
                // Raised even when SetValue ignored the value, e.g. for an aspect whose parent is
                // empty.
                SetValue(value);
                TriggerValueChanged();
            }
        }
        public abstract IModel SeparatedModel { get; }

        protected abstract void SetValue(TEntity value);
        protected abstract TEntity GetValue();

        public abstract bool IsValueExists();

        protected IModel GetAspect<TEntityAspect>(string name, AspectGetterDelegate<TEntity, TEntityAspect> getter, AspectSetterDelegate<TEntity, TEntityAspect> setter)
        {
            IModel result;
            // The name alone is the key: the getter and setter passed for an existing name are
            // ignored, and a name first used with another aspect type makes the caller's cast
            // fail.
            if (!aspectsCache.TryGetValue(name, out result))
            {
                result = new ModelAspect<TEntity, TEntityAspect>( this , getter, setter);
                aspectsCache[name] = result;
            }
            return result;
        }

        public ModelAspect<TEntity, TEntityAspect> Aspect<TEntityAspect>(string name, AspectGetterDelegate<TEntity, TEntityAspect> getter, AspectSetterDelegate<TEntity, TEntityAspect> setter)
        {
            return (ModelAspect<TEntity, TEntityAspect>)GetAspect(name, getter, setter);
        }
        
        public IModel Aspect(string name)
        {
            // Finds only aspects already created; an unknown name throws KeyNotFoundException from
            // the dictionary.
            return aspectsCache[name];
        }

        public ModelAspect<TEntity, TEntityAspect> Aspect<TEntityAspect>(string name, AspectGetterDelegate<TEntity, TEntityAspect> getter)
        {
            // The no-op setter makes a read-only aspect: writes are dropped but still raise
            // ValueChanged.
            return Aspect<TEntityAspect>(name, getter, (o, v) => { } );
        }
        
        public ListModel<TEntity, TItem> ListAspect<TItem>(string name, AspectGetterDelegate<TEntity, System.Collections.IList> getter)
        {
            IModel result;
            if (!aspectsCache.TryGetValue(name, out result))
            {
                result = new ListModel<TEntity, TItem>(this, getter);
                aspectsCache[name] = result;
            }
            return (ListModel<TEntity, TItem>)result;
        }

        public event ValueChangedDelegate ValueChanged;

        protected void TriggerValueChanged()
        {
            var handler = ValueChanged;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Shared by named aspects, list aspects and ListModel's per-item models, so all their
        /// names share one key space per model.
        /// </summary>
        protected Dictionary<string, IModel> aspectsCache = new Dictionary<string, IModel>();
    }

    public abstract class Model
    {
        public static ValueHolder<TEntity> On<TEntity>(TEntity anObject)
        {
            return new ValueHolder<TEntity>(anObject);
        }
    }
    
    public class ValueHolder<TEntity> : Model<TEntity>
    {
        public ValueHolder(TEntity anObject)
        {
            SetValue( anObject );
        }

        protected override void SetValue(TEntity aValue)
        {
            this.value = aValue;
        }

        protected override TEntity GetValue()
        {
            return value;
        }

        public override IModel SeparatedModel
        {
            get
            {
                return this;
            }
        }
        
        public override bool IsValueExists()
        {
            // For a value-type TEntity this is always true, since the comparison with null never
            // holds.
            return value != null;
        }

        TEntity value;
    }

    public class ModelAspect<TEntity, TEntityAspect> : Model<TEntityAspect>
    {
        public ModelAspect(Model<TEntity> model, AspectGetterDelegate<TEntity, TEntityAspect> getter, AspectSetterDelegate<TEntity, TEntityAspect> setter)
        {
            Model = model;
            Getter = getter;
            Setter = setter;
            SubscribeModelEvents();
        }

        void SubscribeModelEvents()
        {
            // Removing before adding keeps a repeated call from subscribing twice.
            Model.ValueChanged -= ModelChanged;
            Model.ValueChanged += ModelChanged;
        }

        protected Model<TEntity> Model { get; set; }

        AspectGetterDelegate<TEntity, TEntityAspect> Getter { get; set; }

        AspectSetterDelegate<TEntity, TEntityAspect> Setter { get; set; }

        protected override void SetValue(TEntityAspect value)
        {
            if (!Model.IsValueExists())
                return;
            
            // The setter mutates the parent's entity in place; the parent does not raise
            // ValueChanged for it.
            Setter(Model.Value, value);
        }
        
        void ModelChanged()
        {
            TriggerValueChanged();
        }

        protected override TEntityAspect GetValue()
        {
            // With no parent value the getter is not called and the default is returned, e.g. null
            // or 0.
            if (!Model.IsValueExists())
                return default(TEntityAspect);
                
            return Getter(Model.Value);
        }

        public override IModel SeparatedModel
        {
            get
            {
                // Each read creates a new ValueHolder holding a snapshot of the current value,
                // detached from the parent, so edits to it never reach the entity.
                return Observables.Model.On<TEntityAspect>(this.Value);
            }
        }

        public override bool IsValueExists()
        {
            if (!Model.IsValueExists())
                return false;
            
            // Both the parent's value and the derived value must be present.
            return Value != null;
        }
    }
}
