/*
 * Builds NMagritte descriptions for NoticeStatus, the type that NoticeAspects.NoticeStatus uses as
 * its option type: an identity integer Id and a Name text field with BeName applied.
 */
namespace BusinessLogic.Descriptions.Notices
{
    using global::Domain;
    using NMagritte.Descriptions;
    using NMagritte.Observables;
    using NMagritte.Helpers;

    public static class NoticeStatusAspects
    {
        #region Methods

        /// <summary>
        /// The body is empty; calling it forces the static constructor and the field initializers
        /// to run.
        /// </summary>
        public static void Initialize()
        {
        }

        static NoticeStatusAspects()
        {
        }

        #endregion Methods

        #region Fields

        public static IntDescription<NoticeStatus> Id =
            Aspect.Of<IntDescription<NoticeStatus>>("Id", d =>
            {
                d.DisplayName = "Код";
                // This Id is marked as identity but not as read-only, unlike the Id in
                // SubjectRequisitiesAspects.
                d.IsIdentity = true;
                d.Getter = o => o.Id;
                d.Setter = (o, v) => o.Id = v;
            });

        public static TextDescription<NoticeStatus> Name =
            Aspect.Of<TextDescription<NoticeStatus>>("Name", d =>
            {
                d.DisplayName = "Имя";
                d.BeName();
                d.Getter = o => o.Name;
                d.Setter = (o, v) => o.Name = v;
            });

        #endregion Fields
    }
}
