/*
 * Builds NMagritte descriptions for Notice: an identity Id, the Message text and a NoticeStatus
 * option typed by the NoticeStatus entity. Each one is created by Aspect.Of with a lambda that
 * maps it to Notice's property of the same name. Unlike the account and requisites descriptions,
 * none of them is marked required.
 */
namespace BusinessLogic.Descriptions.Notices
{
    using global::Domain;
    using NMagritte.Descriptions;
    using NMagritte.Observables;
    using NMagritte.Helpers;

    public static class NoticeAspects
    {
        #region Methods

        /// <summary>
        /// The body is empty; calling it runs the static constructor, which builds the three fields
        /// in order.
        /// </summary>
        public static void Initialize()
        {
        }

        static NoticeAspects()
        {
        }

        #endregion Methods

        #region Fields

        public static IntDescription<Notice> Id =
            Aspect.Of<IntDescription<Notice>>("Id", d =>
            {
                d.DisplayName = "Код";
                d.IsIdentity = true;
                d.Getter = o => o.Id;
                d.Setter = (o, v) => o.Id = v;
            });

        public static TextDescription<Notice> Message =
            Aspect.Of<TextDescription<Notice>>("Message", d =>
            {
                d.DisplayName = "Текст уведомления";
                d.Getter = o => o.Message;
                d.Setter = (o, v) => o.Message = v;
            });

        /// <summary>
        /// The field has the same name as its option type; the getter and setter copy the
        /// Notice.NoticeStatus reference unchanged.
        /// </summary>
        public static SingleOptionDescription<Notice, NoticeStatus> NoticeStatus =
            Aspect.Of<SingleOptionDescription<Notice, NoticeStatus>>("NoticeStatus", d =>
            {
                d.DisplayName = "Статус";
                d.Getter = o => o.NoticeStatus;
                d.Setter = (o, v) => o.NoticeStatus = v;
            });

        #endregion Fields
    }
}
