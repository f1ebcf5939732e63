/*
 * Declares the single editable text aspect of a SendPointMessageCommand, binding its Message
 * property through a getter and setter; calling the empty Initialize, together with the explicit
 * static constructor, forces this field to be built.
 */
using BusinessLogic.Commands.Points;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;

namespace BusinessLogic.Descriptions.Points {
    public static class SendPointMessageCommandAspects {
        public static void Initialize() {
            
        }

        static SendPointMessageCommandAspects()
        {
        }

        public static TextDescription<SendPointMessageCommand> Message =
            Aspect.Of<TextDescription<SendPointMessageCommand>>
                ("Message",
                 d => {
                          d.DisplayName = "Сообщение";
                          d.IsReadOnly = false;
                          d.Getter = o => o.Message;
                          d.Setter = (o, v) => o.Message = v;
                      });
    }
}
