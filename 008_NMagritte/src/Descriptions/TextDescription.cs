using NMagritte.Observables;
using NMagritte.BuildStrategies;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;

namespace NMagritte.Descriptions
{
}
