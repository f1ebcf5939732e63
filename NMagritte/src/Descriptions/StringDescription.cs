using NMagritte.Validation;
using NMagritte.Visitors;

namespace NMagritte.Descriptions
{
}
