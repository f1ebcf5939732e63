/*
 * Factory and selector delegate signatures that take or return plain objects.
 */
using MVP.Observables;

namespace MVP.Views
{
    public delegate object ItemFactoryDelegate();

    public delegate object ModelIdentySelectorDelegate(object o);

    public delegate object NodeItemsFactoryDelegate(object targetGroup);
}
