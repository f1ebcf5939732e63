/*
 * Filter that lists NoticeType entities by their Id and Name fields, writes them under the
 * "noticetypes" XML tag, shows a translated caption, and is not a provider filter.
 */
using System;

using MultilingualSupport;

using Domain.Tasks;

namespace Domain
{
    [Serializable]
    public class NoticeTypeFilter : DataFilter
    {
        public override string DisplayName() 
		{
			return MultilingualManager.Current.GetTranslationFor("Типы уведомлений");
		}

        public override string XmlTagName()
        {
            return "noticetypes";
        }

        public override Type EntityClass { get { return typeof(NoticeType); } }

        public override string IdField { get { return "Id"; } }

        public override string NameField  { get { return "Name"; } }

        public override bool IsProviders()
        {
            return false;
        }
    }
}
