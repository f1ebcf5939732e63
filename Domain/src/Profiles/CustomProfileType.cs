/*
 * Point profile type whose display name is the translated label for individual settings.
 */
using System;
using MultilingualSupport;

namespace Domain.Profiles
{
    [Serializable]
    public class CustomProfileType : PointProfileType
    {
        public override string Name()
        {
            return MultilingualManager.Current.GetTranslationFor("Индивидуальные настройки");
        }
    }
}
