/*
 * Describes GroupProfileType's Profile as an editable, required choice among PointProfile options.
 * The choices are not fixed. A ContextOptionsSupplier gets the enclosing command type
 * BasicPointCommand and a two-step path of descriptions, PointDealer then PointProfiles, and it
 * passes the list it obtains through unchanged.
 */
using BusinessLogic.Descriptions.Points;
using BusinessLogic.Descriptions.Dealers;
using BusinessLogic.Commands.Points;
using Domain.Profiles;
using NMagritte.Descriptions;
using NMagritte.Helpers;

namespace BusinessLogic.Descriptions.Profiles
{
    public static class GroupProfileTypeAspects
    {
        public static void Initialize()
        {
        }

        static GroupProfileTypeAspects()
        {
        }

        public static MultipleOptionDescription<GroupProfileType, PointProfile> GroupTypeProfile = Aspect.Of<MultipleOptionDescription<GroupProfileType, PointProfile>>(
             "Profile",
               d =>
               {
                   d.DisplayName = "Групповая настройка";
                   d.IsRequired = true;
                   d.IsReadOnly = false;
                   
                   // OptionsFactory is the identity, so no filtering or ordering is applied to the
                   // options. To narrow the choices, change this lambda rather than the path.
                   d.OptionsSupplier = new ContextOptionsSupplier<PointProfile, PointProfile>
                       {
                           SourceParent = typeof(BasicPointCommand),
                           SourcePath = new IDescription[]{
                               BasicPointCommandAspects.PointDealer,
                               DealerAspects.PointProfiles
                           },
                           OptionsFactory = list => list
                       };
                   d.Getter = o => o.Profile;
                   d.Setter = (o, v) => { o.Profile = v; };
               });
    }
}
