/*
 * Builds NMagritte descriptions for the Account properties Balance and Limit and for a derived
 * IsNegative flag. Each description is created once by Aspect.Of from a name and a lambda that
 * sets its display text, flags and getter/setter delegates. Static field initializers run in
 * declaration order, so IsNegative comes after the two fields it depends on.
 */
namespace BusinessLogic.Descriptions.Dealers
{
    using global::Domain;
    using NMagritte.Descriptions;
    using NMagritte.Observables;
    using NMagritte.Helpers;

    public static class DealerAccountAspects
    {
        #region Methods

        /// <summary>
        /// The body is empty; calling it touches the class, which runs the static constructor and
        /// every field initializer, so the descriptions exist before other code reads them.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// An explicit static constructor means initialization happens exactly at the first access
        /// to the class, which makes Initialize a reliable trigger.
        /// </summary>
        static DealerAccountAspects()
        {
        }

        #endregion Methods

        #region Fields

        public static DoubleDescription<Account> Balance =
            Aspect.Of<DoubleDescription<Account>>("Balance", d =>
            {
                d.DisplayName = "Баланс";
                d.IsRequired = true;
                d.Getter = o => o.Balance;
                d.Setter = (o, v) => o.Balance = v;
            });

        public static DoubleDescription<Account> Limit =
            Aspect.Of<DoubleDescription<Account>>("Limit", d =>
            {
                d.DisplayName = "Лимит";
                d.IsRequired = true;
                d.Getter = o => o.Limit;
                d.Setter = (o, v) => o.Limit = v;
            });

        public static BoolDescription<Account> IsNegative =
            Aspect.Of<BoolDescription<Account>>("IsNegative", d =>
            {
                d.DisplayName = "";
                // It is virtual and has only a getter, so its value is read from
                // Account.IsNegative and never written through this description.
                d.IsVirtual = true;
                d.Getter = o => o.IsNegative;
                d.TruthDisplayString = "Не хватает средств на счете. Точки заблокированы";
                d.ImageGetter = o => NMagritte.Images.Get("icon_dollar.ico");
                // Balance and Limit are declared above, so their initializers have already run
                // when this one reads them; each inner array holds one of them.
                d.Dependencies = new[]
                                     {
                                        new[] { Balance },
                                        new[] { Limit }
                                     };
            });

        #endregion Fields
    }
}
