/*
 * Describes the fields of a SubmitPointKeysCommand: the point id, name, address and dealer name
 * are read-only and shown for context, while KeysPassword is the one required, editable field and
 * carries a validation condition with its error message. As in the sibling aspect classes, the
 * empty Initialize combined with the explicit static constructor means a single call to it builds
 * all five fields.
 */
using System;
using BusinessLogic.Commands.Points;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;

namespace BusinessLogic.Descriptions.Points {
    public static class SubmitPointKeysCommandAspects {
        public static void Initialize() {
            
        }

        static SubmitPointKeysCommandAspects()
        {
        }

        public static IntDescription<SubmitPointKeysCommand> PointId =
            Aspect.Of<IntDescription<SubmitPointKeysCommand>>
                ("PointId",
                 d => {
                          d.DisplayName = "Код точки";
                          d.IsReadOnly = true;
                          // Only the first entry of PointIds is shown and written; an empty
                          // PointIds makes both lambdas throw, and any further ids are ignored by
                          // this aspect.
                          d.Getter = o => o.PointIds[0];
                          d.Setter = (o, v) => o.PointIds[0] = v;
                      });

        public static TextDescription<SubmitPointKeysCommand> PointName =
            Aspect.Of<TextDescription<SubmitPointKeysCommand>>
                ("PointName",
                 d => {
                          d.DisplayName = "Имя точки";
                          d.IsReadOnly = true;
                          d.Getter = o => o.PointName;
                          d.Setter = (o, v) => o.PointName = v;
                      });

        public static TextDescription<SubmitPointKeysCommand> PointAddress =
            Aspect.Of<TextDescription<SubmitPointKeysCommand>>
                ("PointAddress",
                 d => {
                          d.DisplayName = "Адрес точки";
                          d.IsReadOnly = true;
                          d.Getter = o => o.PointAddress;
                          d.Setter = (o, v) => o.PointAddress = v;
                      });

        public static TextDescription<SubmitPointKeysCommand> PointDealer =
            Aspect.Of<TextDescription<SubmitPointKeysCommand>>
                ("PointDealer",
                 d => {
                          d.DisplayName = "Агент";
                          d.IsReadOnly = true;
                          // The aspect is keyed PointDealer but binds the plain DealerName string
                          // rather than a Dealer object.
                          d.Getter = o => o.DealerName;
                          d.Setter = (o, v) => o.DealerName = v;
                      });

        public static TextDescription<SubmitPointKeysCommand> KeysPassword =
            Aspect.Of<TextDescription<SubmitPointKeysCommand>>
                ("KeysPassword",
                 d => {
                          d.DisplayName = "Пароль техника";
                          d.IsRequired = true;
                          d.IsReadOnly = false;
                          // Length is checked first, so TryParse runs only on strings of at most
                          // six characters: "042017" passes, "1234567" fails on length and "12ab"
                          // fails on parsing; a failing value gets the message passed below.
                          d.AddCondition(v => {
                                             int passValue;
                                             return v.Length <= 6 && Int32.TryParse(v, out passValue);
                                         },                                      
                                      "Пароль должен состоять из 6 цифр");
                          d.Getter = o => o.KeysPassword;
                          d.Setter = (o, v) => o.KeysPassword = v;
                      });
    }
}
