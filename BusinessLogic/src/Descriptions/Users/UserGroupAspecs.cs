/*
 * Defines Id, Name and Permissions descriptions for UserGroup, each with a caption, getter and
 * setter. Id is the identity, Name is marked with BeName, and Initialize with the explicit static
 * constructor forces the fields to be created.
 */
using NMagritte.Helpers;
using NMagritte.Descriptions;

namespace BusinessLogic.Descriptions.Users
{
	using Domain;
	using MultilingualSupport;

	public static class UserGroupAspecs
	{
		public static void Initialize()
		{
		}

		static UserGroupAspecs()
		{
		}

		public static IntDescription<UserGroup> Id = Aspect.Of<IntDescription<UserGroup>>(
			"Id",
			d =>
			{
				d.DisplayName = "Код";
				d.IsIdentity = true;
				d.Getter = o => o.Id ;
				d.Setter = (o, v) => o.Id = v;
			});

		public static TextDescription<UserGroup> Name = Aspect.Of<TextDescription<UserGroup>>(
			"Name",
			d =>
			{
				d.DisplayName = "Имя";
				d.BeName();
				d.Getter = o => o.Name;
				d.Setter = (o, v) => o.Name = v;
			});

		/// <summary>
		/// Permissions is held as a plain int; nothing here interprets its value.
		/// </summary>
		public static IntDescription<UserGroup> Permissions = Aspect.Of<IntDescription<UserGroup>>(
			"Permissions",
			d =>
			{
				d.DisplayName = "Права";
				d.Getter = o => o.Permissions;
				d.Setter = (o, v) => o.Permissions = v;
			});
	}
}
