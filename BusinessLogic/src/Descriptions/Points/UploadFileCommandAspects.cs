/*
 * Declares the one aspect of an UploadFileCommand, binding its FileContent property, and marks it
 * both required and read-only; as in the sibling classes, calling the empty Initialize, with the
 * explicit static constructor, forces the field to be built.
 */
using BusinessLogic.Commands.Points;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;

namespace BusinessLogic.Descriptions.Points {
    public static class UploadFileCommandAspects {
        public static void Initialize() {
            
        }

        static UploadFileCommandAspects()
        {
        }

        public static FileContentDescription<UploadFileCommand> FileContent =
            Aspect.Of<FileContentDescription<UploadFileCommand>>
                ("FileContent",
                 d => {
                          d.DisplayName = "Отправить";
                          d.IsReadOnly = true;
                          d.IsRequired = true;
                          d.Getter = o => o.FileContent;
                          d.Setter = (o, v) => o.FileContent = v;
                      });
    }
}
