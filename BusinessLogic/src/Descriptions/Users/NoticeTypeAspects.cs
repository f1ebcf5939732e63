/*
 * Defines Id and Name descriptions for NoticeType. Id is the identity, Name is marked with BeName,
 * and Initialize forces both fields to be created.
 */
using NMagritte.Helpers;
using NMagritte.Descriptions;

namespace BusinessLogic.Descriptions.Users
{
	using Domain;
	using MultilingualSupport;

	public static class NoticeTypeAspects
	{
		public static void Initialize()
		{
		}

		static NoticeTypeAspects()
		{
		}

		public static IntDescription<NoticeType> Id = Aspect.Of<IntDescription<NoticeType>>(
			"Id",
			d =>
			{
				d.DisplayName = "Код";
				d.IsIdentity = true;
				d.Getter = o => o.Id ;
				d.Setter = (o, v) => o.Id = v;
			});

		public static TextDescription<NoticeType> Name = Aspect.Of<TextDescription<NoticeType>>(
			"Name",
			d =>
			{
				d.DisplayName = "Имя";
				// Name is the only aspect of this type marked with BeName.
				d.BeName();
				d.Getter = o => o.Name;
				d.Setter = (o, v) => o.Name = v;
			});
	}
}
