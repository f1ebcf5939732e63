/*
 * Builds the metadata through which a descriptions framework shows and edits a BasicPointCommand:
 * each static field comes from Aspect.Of, given a key and a lambda that sets a display label,
 * required and read-only flags, and a getter and setter bound to one command property. Five
 * aspects are text, one is a double, and three pick from option lists, two built by OptionsFactory
 * and the dealer list drawn from user data through a context supplier. All aspects are editable,
 * and the name, type, dealer and profile type are marked required.
 */
using System.Collections;
using System.Collections.Generic;
using Domain;
using Domain.Core;
using Domain.Profiles;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;

namespace BusinessLogic.Descriptions.Points
{
    public static class BasicPointCommandAspects
    {
        /// <summary>
        /// Calling this empty method touches the class, so by the time it returns every static
        /// field initializer below has run and every aspect has been built.
        /// </summary>
        public static void Initialize()
        {
            
        }

        /// <summary>
        /// Declaring a static constructor, even an empty one, removes beforefieldinit, so the field
        /// initializers run on the first use of any static member, including Initialize.
        /// </summary>
        static BasicPointCommandAspects()
        {
        }

        public static TextDescription<BusinessLogic.Commands.Points.BasicPointCommand> PointName = Aspect.Of<TextDescription<BusinessLogic.Commands.Points.BasicPointCommand>>
                ("PointName",
                 d =>
                     {
                         d.DisplayName = "Имя точки";
                         d.IsRequired = true;
                         d.IsReadOnly = false;
                         // The getter and setter are the only link between the aspect and the
                         // command, so renaming a command property means changing both lambdas.
                         d.Getter = o => o.PointName;
                         d.Setter = (o, v) => o.PointName = v;
                     });

        public static TextDescription<BusinessLogic.Commands.Points.BasicPointCommand> PointAddress = Aspect.Of<TextDescription<BusinessLogic.Commands.Points.BasicPointCommand>>
                ("PointAddress",
                 d =>
                     {
                         d.DisplayName = "Адрес точки";
                         d.IsReadOnly = false;
                         d.Getter = o => o.PointAddress;
                         d.Setter = (o, v) => o.PointAddress = v;
                     });


        public static TextDescription<BusinessLogic.Commands.Points.BasicPointCommand> PointDescription = Aspect.Of<TextDescription<BusinessLogic.Commands.Points.BasicPointCommand>>
                ("PointDescription",
                 d =>
                     {
                         d.DisplayName = "Описание точки";
                         d.IsLong = true;
                         d.IsReadOnly = false;
                         // The aspect is keyed PointDescription but reads and writes PointComment;
                         // it is also the only text aspect in this class marked IsLong.
                         d.Getter = o => o.PointComment;
                         d.Setter = (o, v) => o.PointComment = v;
                     });

        public static TextDescription<BusinessLogic.Commands.Points.BasicPointCommand> PointExternalCode = Aspect.Of<TextDescription<BusinessLogic.Commands.Points.BasicPointCommand>>
                ("PointExternalCode",
                 d =>
                     {
                         d.DisplayName = "Код точки во внешней системе";
                         d.IsReadOnly = false;
                         d.Getter = o => o.PointExternalCode;
                         d.Setter = (o, v) => o.PointExternalCode = v;
                     });

        public static TextDescription<BusinessLogic.Commands.Points.BasicPointCommand> PointAccount = Aspect.Of<TextDescription<BusinessLogic.Commands.Points.BasicPointCommand>>
            ("PointAccount",
                d =>
                {
                    d.DisplayName = "Расчетный счет точки";
                    d.IsReadOnly = false;
                    d.Getter = o => o.PointAccount;
                    d.Setter = (o, v) => o.PointAccount = v;
                });

        public static DoubleDescription<BusinessLogic.Commands.Points.BasicPointCommand> PointDayLimit = Aspect.Of<DoubleDescription<BusinessLogic.Commands.Points.BasicPointCommand>>
                 ("PointDayLimit ",
                     d =>
                     {
                         d.DisplayName = "Суточный лимит";
                         d.IsReadOnly = false;
                         d.Getter = o => o.PointDayLimit;
                         d.Setter = (o, v) => o.PointDayLimit = v;
                     });

        public static MultipleOptionDescription<BusinessLogic.Commands.Points.BasicPointCommand,PointType> PointType = Aspect.Of<MultipleOptionDescription<BusinessLogic.Commands.Points.BasicPointCommand, PointType>>
                ("PointType", d =>
                         {
                             d.DisplayName = "Тип точки";
                             d.IsRequired = true;
                             d.IsReadOnly = false;
                             // The list is built anew on each call and offers Terminal and
                             // CashDesk as the only choices.
                             d.OptionsFactory = () => new List<PointType>
                                                          {
                                                          Domain.PointType.Terminal,
                                                          Domain.PointType.CashDesk
                                                          };
                             // Each option is keyed by its Id, so a stored PointType and a listed
                             // one with an equal Id give the same key even when they are different
                             // objects.
                             d.SimilarityIdentifier = (o =>o.Id);
                             d.Getter = o => o.PointType;
                             d.Setter = (o, v) => o.PointType = v;
                         }); 
        
        public static MultipleOptionDescription<BusinessLogic.Commands.Points.BasicPointCommand, Dealer> PointDealer = Aspect.Of<MultipleOptionDescription<BusinessLogic.Commands.Points.BasicPointCommand, Dealer>>
                ("PointDealer", d =>
                {
                    d.DisplayName = "Агент";
                    d.IsRequired = true;
                    d.IsReadOnly = false;
                    // The dealer choices come from context rather than a fixed list: the supplier
                    // starts from a UserData, follows the UserDataAspects.Dealers description and
                    // passes what it finds there to OptionsFactory.
                    d.OptionsSupplier = new ContextOptionsSupplier<Dealer,Dealer>
                                            {
                                                SourceParent = typeof (UserData),
                                                SourcePath = new IDescription[] { UserDataAspects.Dealers},
                                                OptionsFactory = (sourceList => 
                                                                     {
                                                                         var dealers = new ArrayList();
                                                                         
                                                                         // The foreach casts each element to Dealer, so a
                                                                         // non-Dealer element throws. Example: a source with
                                                                         // Ids AdminId, 3 and 8 yields a ListHolder over
                                                                         // dealers 3 and 8 in source order, and an empty
                                                                         // source yields an empty ListHolder.
                                                                         foreach (Dealer item in (IEnumerable) sourceList.Value)
                                                                         {
                                                                             // Leaves the administrator dealer out of the choices
                                                                             // offered.
                                                                             if(item.Id != Dealer.AdminId)
                                                                                dealers.Add(item);
                                                                         }

                                                                         return new ListHolder(dealers);
                                                                     })
                                            };

                    d.Getter = o => o.PointDealer;
                    d.Setter = (o, v) => o.PointDealer = v;
                }); 

        public static MultipleOptionDescription<BusinessLogic.Commands.Points.BasicPointCommand, PointProfileType> PointProfileType = Aspect.Of<MultipleOptionDescription<BusinessLogic.Commands.Points.BasicPointCommand, PointProfileType>>
                ("PointProfileType", d =>
                         {
                             d.DisplayName = "Тип настроек точки";
                             d.IsRequired = true;
                             d.IsReadOnly = false;
                             d.OptionsFactory = () => new List<PointProfileType>
                                                          {
                                                          new CustomProfileType(),
                                                          new GroupProfileType()
                                                          };
                             // The key is the runtime type because the factory makes new
                             // CustomProfileType and GroupProfileType objects on each call: a
                             // stored CustomProfileType and a fresh one both give
                             // typeof(CustomProfileType), so they match though distinct, and each
                             // subclass must appear at most once in the list.
                             d.SimilarityIdentifier = (o => o.GetType());
                             d.Getter = o => o.PointProfileType;
                             d.Setter = (o, v) => o.PointProfileType = v;
                         });
    }
}
