/*
 * Point profile type that refers to a shared group profile and reports the translated label for
 * group settings as its name.
 */
using System;
using MultilingualSupport;

namespace Domain.Profiles
{
    [Serializable]
    public class GroupProfileType : PointProfileType
    {
        private PointProfile profile;
        public PointProfile Profile
        {
            get
            {
                return profile;
            }

            // Setting a profile copies its Id into ProfileId so the two stay in step. Setting null
            // clears the reference but leaves the previous ProfileId in place.
            set
            {
                profile = value;
                if (profile != null)
                {
                    ProfileId = profile.Id;
                }
            }
        }

        public override string Name()
        {
            return MultilingualManager.Current.GetTranslationFor("Групповые настройки");
        }
    }
}
