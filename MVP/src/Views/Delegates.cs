/*
 * Factory delegate signatures for building models, list models and views.
 */
using System;
using System.Windows.Forms;

using MVP.Observables;

namespace MVP.Views
{
    /// <summary>
    /// Inside MVP.Views this hides System.Action, so View's DoModelChange and DoInterfaceUpdate
    /// take this parameterless type.
    /// </summary>
    public delegate void Action();

    public delegate Model<TEntity> SmartModelFactory<TEntity, TModel> (Model<TModel> aModel);

    public delegate Model<TEntity> ModelFactory<TEntity> (IModel aModel);

    public delegate View PlugViewFactoryDelegate(IModel aModel);

    public delegate IListModel ListModelFactory<TEntity>(Model<TEntity> aModel);

    public delegate IListModel ListModelFactory(IModel aModel);

    public delegate View ViewFactoryDelegate();
}
