/*
 * Holds lists of domain objects for the session, each started empty by the constructor, and
 * derives dashboard figures from them on every read. Point counts and totals scan Points, payment
 * totals scan Payments, and incassation totals are summed inside PrintIncassationStatistics. The
 * Print methods build multi-line text, passing each label through the current multilingual
 * manager. Nothing is cached, so each property walks its list again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Domain;
using Domain.Providers;
using Domain.Payments;
using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Dealers;
using NMagritte.Descriptions;
using Domain.Advertisement;
using Domain.News;
using Domain.Tasks;
using Domain.Profiles;
using Domain.Core;
using System.Collections;
using MultilingualSupport;

namespace BusinessLogic {
	/// <summary>
	/// Summary description for UserData.
	/// </summary>
	public class UserData {
		/// <summary>
		/// Static, so one value is shared by every UserData instance in the process.
		/// </summary>
		public static string CurrentUser { get; set;}
		
		public UserData() {
			Points = new List<PaymentPoint>();
			Dealers = new List<Dealer>();
			Users = new List<User>();
			Providers = new List<Provider>();
			Ads = new List<Ad>();
			Messages = new List<UserMessage>();
			Processings = new List<Processing>();
			Tasks = new List<Task>();
			TaskTypes = new List<TaskType>();
			
			PointProfiles = new List<PointProfile>();
			AdSettings = new List<AdSettings>();
			RewardProfiles = new List<RewardsProfile>();

			Incassations = new List<Incassation>();
			Payments = new List<Payment>();
			PointCommands = new List<TerminalCommand>();
			CabUsers = new List<CabUser>();
			
			Notices = new List<Notice>();
			NoticeTypes = new List<NoticeType>();
		}
		
		public Dealer CurrentDealer { get; set; }

		public List<PaymentPoint> Points { get; set; }

		public List<Dealer> Dealers { get; set; }

		public List<User> Users { get; set; }
		
		public List<Provider> Providers { get; set; }
		
		public List<Ad> Ads { get; set; }
		
		public List<UserMessage> Messages { get; set; }
		
		public List<Processing> Processings { get; set; }

		public List<Task> Tasks { get; set; }
		
		public List<TaskType> TaskTypes { get; set; }
		
		public List<PointProfile> PointProfiles { get; set; }
		
		public List<AdSettings> AdSettings { get; set; }
		
		public List<RewardsProfile> RewardProfiles { get; set; }
		
		public List<TerminalCommand> PointCommands { get; set; }

		public List<Incassation> Incassations { get; set; }

		public List<Payment> Payments { get; set; }

		public List<CabUser> CabUsers { get; set; }
		
		public List<Notice> Notices { get; set; }
		
		public List<NoticeType> NoticeTypes { get; set; }

		/// <summary>
		/// Counts the points for which IsTooLongInOffline is true; an empty list gives 0.
		/// </summary>
		public int LostPointsCount { 
			get {
				return Points.FindAll(delegate(PaymentPoint each) { return each.IsTooLongInOffline(); }).Count;
			}
		}

		public double TotalNotesAmount {
			get {
				double result = 0;
				Points.ForEach(delegate(PaymentPoint each) {
					// A point with no NotesAmount adds nothing; for example, 100, null and 50.5
					// give 150.5.
					if (!each.NotesAmount.HasValue) return;
					result += each.NotesAmount.Value;
				});
				return result;
			}			
		}

		public int PointsWithBadDevicesCount {
			get {
				// A point counts once, however many bad events it has.
				return Points.FindAll(delegate(PaymentPoint each) { return each.LastBadEvents.Count > 0; }).Count;
			}
		}

		public int PointsWithTooManyNotesCount {
			get {
				return Points.FindAll(delegate(PaymentPoint each) { return each.HasTooManyNotes(); }).Count;
			}
		}

		public double TotalDayAmountAll {
			get {
				double result = 0;
				Points.ForEach(delegate(PaymentPoint each) {
					result += each.DayAmountAll;
				});
				return result;
			}
		}

		public double TotalDayAmount {
			get {
				double result = 0;
				Points.ForEach(delegate(PaymentPoint each) {
					result += each.DayAmount;
				});
				return result;
			}			
		}

		public double TotalDayComission {
			get {
				double result = 0;
				Points.ForEach(delegate(PaymentPoint each) {
					result += each.DayComission;
				});
				return result;
			}			
		}

		public double TotalDayReward {
			get {
				double result = 0;
				Points.ForEach(delegate(PaymentPoint each) {
					result += each.DayReward;
				});
				return result;
			}			
		}

		public string PrintPointStatistics() {
			StringBuilder result = new StringBuilder();
			// Lines come out in this fixed order, and the shut-down and blocked counts each rescan
			// every point's last events.
			result.AppendLine(Translate("Кол-во точек") + ": " + Points.Count);
			result.AppendLine(Translate("Выключено") + ": " + ShutDownPointsCount);
			result.AppendLine(Translate("Заблокировано") + ": " + BlockPointsCount);
			result.AppendLine(Translate("Нет на связи") + ": " + LostPointsCount);
			result.AppendLine(Translate("Скоро инкассировать") + ": " + PointsWithTooManyNotesCount);
			result.AppendLine(Translate("Ошибки устройств") + ": " + PointsWithBadDevicesCount);
			// Each non-terminal device with bad events gets an indented line showing its bad-event
			// count across all points.
			foreach (KeyValuePair<Device, int> pair in GetBadDevices()) {
				result.AppendLine("  " + pair.Key.Name + ": " + pair.Value);
			}
			// Format 0,0.00 groups thousands and keeps two decimals with at least two integer
			// digits. For example, 1234.5 prints as 1,234.50 and 5 as 05.00; the separators follow
			// the current culture.
			result.AppendLine(Translate("Сумма в точках") + ": " + TotalNotesAmount.ToString("0,0.00"));
			result.AppendLine(Translate("Принято сегодня") + ": " + TotalDayAmountAll.ToString("0,0.00"));
			result.AppendLine(Translate("Зачислено сегодня") + ": " + TotalDayAmount.ToString("0,0.00"));
			result.AppendLine(Translate("Доп.комиссия сегодня") + ": " + TotalDayComission.ToString("0,0.00"));
			// The reward line appears only when the default descriptions manager has the dealer
			// TotalReward aspect registered.
			if (NMagritte.Descriptions.DescriptionsManager.Default.Descriptions.Contains(DealerAspects.TotalReward)) {
				result.AppendLine(Translate("Вознагр. сегодня") + ": " + TotalDayReward.ToString("0,0.00"));
			}
			return result.ToString();
		}
		
		public double TotalPaymentsAmountAll {
			get {
				double sum = 0;
				Payments.ForEach(delegate(Payment each) { 
					// Payments for which IsResurrect is true are left out of the accepted sum and
					// the commission, while TotalAmountToClient filters on IsSuccessful instead.
					if (each.IsResurrect()) return;
					sum += each.AmountAll; 
				});
				return sum;
			}
		}

		public double TotalAmountToClient {
			get {
				double sum = 0;
				Payments.ForEach(delegate(Payment each) { 
					if (each.IsSuccessful())
						sum += each.Amount; 
				});
				return sum;
			}
		}
		
		public double TotalPaymentsComission {
			get {
				double sum = 0;
				Payments.ForEach(delegate(Payment each) { 
					if (each.IsResurrect()) return;
					// Commission per payment is the accepted amount minus the credited amount; for
					// example, 105 accepted and 100 credited add 5.
					sum += (each.AmountAll - each.Amount); 
				});
				return sum;
			}
		}

		public string PrintPaymentStatistics() {
			StringBuilder result = new StringBuilder();
			List<ArrayList> statuses = new List<ArrayList>();
			Payments.ForEach(delegate(Payment each) {
				// Statuses are grouped by Id, not by reference. Each group is a two-item list
				// holding the first PaymentStatus seen and a running count, and the groups keep
				// first-seen order.
				ArrayList status = statuses.Find(delegate(ArrayList s) { return ((PaymentStatus) s[0]).Id == each.Status.Id; });
				if (status == null) {
					statuses.Add(new ArrayList() {each.Status, 1});
				} else {
					status[1] = ((int) status[1]) + 1;					
				}
			});
			
			result.AppendLine(Translate("Всего платежей") + ": " + Payments.Count);
			
			foreach (ArrayList status in statuses) {
				result.AppendLine("    " + Translate(((PaymentStatus) status[0]).Name) + ": " + status[1] + " шт.");
			}
			result.AppendLine(Translate("Принятая сумма") + ": " + TotalPaymentsAmountAll.ToString("0,0.00"));
			result.AppendLine(Translate("Зачисленная сумма") + ": " + TotalAmountToClient.ToString("0,0.00"));
			result.AppendLine(Translate("Комиссия") + ": " + TotalPaymentsComission.ToString("0,0.00"));
			return result.ToString();
		}

		public string PrintIncassationStatistics() {
			StringBuilder result = new StringBuilder();
			double totalAmount = 0;
			double totalFullAmount = 0;
			double totalComission = 0;
			Incassations.ForEach(delegate(Incassation each) {
				totalAmount += each.Amount;
				// An incassation without FullMonitoringAmount still adds its Amount but nothing to
				// the other two totals. When FullMonitoringAmount is present, MonitoringAmount
				// must have a value too, since reading Value on an empty nullable throws.
				if (each.FullMonitoringAmount.HasValue) {
					totalFullAmount += each.FullMonitoringAmount.Value;
					totalComission += (each.FullMonitoringAmount.Value - each.MonitoringAmount.Value);
				}
			});
			
			result.AppendLine(Translate("Итого:"));
			result.AppendLine(Translate("Купюроприемники") + ": ");
			// These totals print with default number formatting, not the 0,0.00 format used by the
			// other reports.
			result.AppendLine("   " + totalAmount);
			result.AppendLine(Translate("Принятые платежи") + ": ");
			result.AppendLine("   " + totalFullAmount);
			result.AppendLine(Translate("Доп. комиссия") + ": ");
			result.AppendLine("   " + totalComission);

			return result.ToString();
		}

		private string Translate(string s) {
			return MultilingualManager.Current.GetTranslationFor(s);
		}
	
		public int BlockPointsCount { 
			get {
				// A point counts as blocked if any of its last events has the blocked state id, so
				// one point can count both here and in ShutDownPointsCount.
				return Points.FindAll(p => p.LastEvents.Exists(ev => ev.State.Id == DeviceState.TerminalBlockedId)).Count;
			}
		}

		public int ShutDownPointsCount { 
			get {
				return Points.FindAll(p => p.LastEvents.Exists(ev => ev.State.Id == DeviceState.TerminalShutDownId)).Count;
			}
		}
		
		public Dictionary<Device, int> GetBadDevices() {
			Dictionary<Device, int> badDevices = new Dictionary<Device, int>();
			Points.ForEach(
				delegate(PaymentPoint eachPoint) { 
					eachPoint.LastBadEvents.ForEach(
						delegate(DeviceEvent eachEvent) {
							// Events whose device is the terminal itself are left out of the
							// per-device breakdown.
							if (eachEvent.Device.Id == Device.TerminalId) return;
							int count = 0;
							// A device seen for the first time is added at 0 so that the next line
							// can increment it. For example, two points that each have one bad
							// event on the same device give it 2.
							if (!badDevices.TryGetValue(eachEvent.Device, out count)) {
								badDevices.Add(eachEvent.Device, 0);
							}
							badDevices[eachEvent.Device] = badDevices[eachEvent.Device] + 1;
						});
				});
			return badDevices;
		}
	}
}
