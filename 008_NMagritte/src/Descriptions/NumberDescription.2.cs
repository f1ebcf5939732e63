using NMagritte.BuildStrategies;
using NMagritte.Observables;
using NMagritte.Views;
using NMagritte.Views.Builders;
using NMagritte.Visitors;
using NMagritte.Validation;

namespace NMagritte.Descriptions
{
}
