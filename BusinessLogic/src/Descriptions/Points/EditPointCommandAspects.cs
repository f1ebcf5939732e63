/*
 * Declares no descriptions. Both Initialize and the static constructor are empty, so calling
 * Initialize only loads the class.
 */
using System.Linq.Expressions;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;
using NMagritte;
using Domain;

namespace BusinessLogic.Descriptions.Points
{
    public static class EditPointCommandAspects
    {
        public static void Initialize()
        {
            
        }

        static EditPointCommandAspects()
        {
        }

    }
}
