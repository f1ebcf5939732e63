/*
 * Base class for commands that queue one TerminalCommand per payment point. Assigning Points also
 * sets PointIds. Inside the payments storage, ExecuteBy loads each point by id and creates its
 * command with the subclass's type. It marks the command unconfirmed when that type is listed as
 * needing confirmation, lets the subclass fill Data, saves the command and adds it to the
 * response. ProceedResult pairs the returned commands with the original points by position and
 * adds each command to that point's active commands list.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using BusinessLogic.Descriptions.Points;
using Domain;
using NMagritte.Descriptions;
using NMagritte.Observables;

namespace BusinessLogic.Commands.Points {
    public abstract class SimplePointCommand : Core.Command {
        protected List<PaymentPoint> points;

        public string UserLogin { get; set; }

        // преобразования к id-шникам - при передаче команды на сервер
        virtual public List<PaymentPoint> Points {
            get { return points; }
            set {
                points = value;
                // Subclasses override GetPointData to copy more point fields, so it must run after
                // points has been stored.
                this.GetPointData();
            }
        }

        virtual protected void GetPointData() {
            this.PointIds = points.ConvertAll(each => each.Id);
        }

        public List<int> PointIds { get;
            set;
        }

        #region Command members

        public override Response ExecuteBy(IStorageManager manager)
        {
            Response response = new Response();
            manager.WithPaymentsStorageDo(session => this.ExecuteIn(session, response));
            return response;
        }

        public void ExecuteIn(ISession session, Response response) {
            foreach(int pointId in PointIds) {
                // Load returns a proxy without querying. A missing id therefore surfaces only when
                // the point is first accessed.
                PaymentPoint point = session.Load<PaymentPoint>(pointId);
                TerminalCommand command = CreateTerminalCommandFor(point);
                this.SetCommandStatus(command, session);
                FillCommandData(session, command);
                session.Save(command);
                response.Add(command);
            }
        }

        private void SetCommandStatus(TerminalCommand command, ISession session) {
            // This runs once per point, so the confirmation list is queried again for each
            // command.
            IList<NeedConfirmedCommandType> needConfirm = session.CreateCriteria(typeof(NeedConfirmedCommandType)).List<NeedConfirmedCommandType>();
            foreach(NeedConfirmedCommandType ts in needConfirm) {
                if(command.Type == ts.CommandType) {
                    // Commands whose type is not listed keep the Status they were created with.
                    command.Status = TerminalCommand.UnconfirmedStatus;
                    return;
                }
            }
        }

        virtual protected void FillCommandData(ISession session, TerminalCommand command)
        {
        }

        virtual protected TerminalCommand CreateTerminalCommandFor(PaymentPoint aPoint) {
            return new TerminalCommand {
                Terminal = aPoint,
                UserLogin = this.UserLogin,
                Type = TerminalCommandType(),
            };
        }

        public override void ProceedResult(IModelManager entityManager, System.Collections.ArrayList result) {
            for(int i = 0; i < result.Count; i++) {
                // The i-th result is matched to the i-th point, so results must arrive in the same
                // order and count as points.
                var point = this.points[i];
                var terminalCommand = (TerminalCommand)result[i];
                TerminalCommandLoaded(entityManager, point, terminalCommand);
            }
        }

        virtual public void TerminalCommandLoaded(IModelManager entityManager, PaymentPoint point, TerminalCommand terminalCommand) {
            var aspect = entityManager.GetAspect(point, PaymentPointAspects.ActiveCommandsSet);
            ((IListAspect) aspect).AddItem(terminalCommand);
        }

        public override TransferObject AsTransferObject() {
            TransferObject transfer = new TransferObject { Clazz = this.GetType() };
            this.FillDataTransferFields(transfer);
            return transfer;
        }

        virtual protected void FillDataTransferFields(TransferObject transfer) {
            // The current user from UserData is sent, not the UserLogin property.
            transfer.Add("UserLogin", UserData.CurrentUser);
            transfer.Add("PointIds", this.PointIds);
        }

        public override bool IsFor(IDescription description)
        {
            throw new NotSupportedException();
        }

        #endregion

        public abstract int TerminalCommandType();
    }
}
