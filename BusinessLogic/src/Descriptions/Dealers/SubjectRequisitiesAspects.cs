/*
 * Builds NMagritte descriptions for SubjectRequisities: an integer Id, the ValuesString text and a
 * Format option of type ParamsFormat. Each one is created by Aspect.Of with a lambda that maps it
 * to the entity's matching property, and all three are marked required. The fields are filled in
 * declaration order when the class is first accessed.
 */
namespace BusinessLogic.Descriptions.Dealers
{
    using global::Domain.Core;

    using NMagritte.Descriptions;
    using NMagritte.Observables;
    using NMagritte.Helpers;

    public static class SubjectRequisitiesAspects
    {
        #region Methods

        /// <summary>
        /// The body is empty; calling it forces the static constructor and so the field
        /// initializers to run.
        /// </summary>
        public static void Initialize()
        {
        }

        static SubjectRequisitiesAspects()
        {
        }

        #endregion Methods

        #region Fields

        public static IntDescription<SubjectRequisities> Id =
            Aspect.Of<IntDescription<SubjectRequisities>>("Id", d =>
            {
                d.DisplayName = "Реквизиты";
                d.IsRequired = true;
                // Id is both identity and read-only, yet it keeps a setter delegate that writes
                // straight to the entity.
                d.IsIdentity = true;
                d.IsReadOnly = true;
                d.Getter = o => o.Id;
                d.Setter = (o, v) => o.Id = v;
            });

        public static TextDescription<SubjectRequisities> ValuesString =
            Aspect.Of<TextDescription<SubjectRequisities>>("ValuesString", d =>
            {
                d.DisplayName = "xml строка";
                d.IsRequired = true;
                d.BeName();
                d.Getter = o => o.ValuesString;
                d.Setter = (o, v) => o.ValuesString = v;
            });

        /// <summary>
        /// The second type argument, ParamsFormat, is the option type that the getter and setter
        /// pass through unchanged.
        /// </summary>
        public static SingleOptionDescription<SubjectRequisities, ParamsFormat> Format =
            Aspect.Of<SingleOptionDescription<SubjectRequisities, ParamsFormat>>("Format", d =>
            {
                d.DisplayName = "Формат реквизитов";
                d.IsRequired = true;
                d.Getter = o => o.Format;
                d.Setter = (o, v) => o.Format = v;
            });

        #endregion Fields
    }
}
