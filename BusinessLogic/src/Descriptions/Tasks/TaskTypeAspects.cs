/*
 * Defines the metadata aspects of a TaskType, each a static field built once by Aspect.Of from a
 * name and a lambda giving its label, getter and setter. Id is the identity and Name is marked
 * with BeName. PeriodMinutes treats a null period as empty. Initialize and the static constructor
 * follow the same pattern as TaskAspects. TaskAspects.Description offers TaskType values reached
 * through a UserData path.
 */
using Domain.Tasks;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;

namespace BusinessLogic.Descriptions.Tasks
{
	public static class TaskTypeAspects
	{
		/// <summary>
		/// As in TaskAspects, this empty call only forces the static field initializers to run.
		/// </summary>
		public static void Initialize() { }
		static TaskTypeAspects() { }

		/// <summary>
		/// IsIdentity marks Id as the key of a TaskType, as it does for Task.
		/// </summary>
		public static IntDescription<TaskType> Id = Aspect.Of<IntDescription<TaskType>>(nameof(Id), d =>
		{
			d.DisplayName = "Код";
			d.IsIdentity = true;
			d.Getter = o => o.Id;
			d.Setter = (o, v) => o.Id = v;
		});

		public static TextDescription<TaskType> Name = Aspect.Of<TextDescription<TaskType>>(nameof(Name), d =>
		{
			d.DisplayName = "Описание";
			d.BeName();
			d.Getter = o => o.Name;
			d.Setter = (o, v) => o.Name = v;
		});

		public static TextDescription<TaskType> ClassName = Aspect.Of<TextDescription<TaskType>>(nameof(ClassName), d =>
		{
			d.DisplayName = "Имя класса";
			d.Getter = o => o.ClassName;
			d.Setter = (o, v) => o.ClassName = v;
		});

		public static IntDescription<TaskType> Mode = Aspect.Of<IntDescription<TaskType>>(nameof(Mode), d =>
		{
			d.DisplayName = "Режим";
			d.Getter = o => o.Mode;
			d.Setter = (o, v) => o.Mode = v;
		});

		/// <summary>
		/// This is the only aspect here with no DisplayName set.
		/// </summary>
		public static BoolDescription<TaskType> IsSingleProvider = Aspect.Of<BoolDescription<TaskType>>(nameof(IsSingleProvider), d =>
		{
			d.Getter = o => o.IsSingleProvider;
			d.Setter = (o, v) => o.IsSingleProvider = v;
		});

		public static TextDescription<TaskType> DateFilterField = Aspect.Of<TextDescription<TaskType>>(nameof(DateFilterField), d =>
		{
			d.DisplayName = "Фильтр даты";
			d.Getter = o => o.DateFilterField;
			d.Setter = (o, v) => o.DateFilterField = v;
		});

		public static MultipleOptionDescription<TaskType, TransportType> TransportType = Aspect.Of<MultipleOptionDescription<TaskType, TransportType>>(nameof(TransportType), d =>
		{
			d.DisplayName = "Тип транспорта";
			d.Getter = o => o.TransportType;
			d.Setter = (o, v) => o.TransportType = v;
		});

		public static TextDescription<TaskType> TransportParamsString = Aspect.Of<TextDescription<TaskType>>(nameof(TransportParamsString), d =>
		{
			d.DisplayName = "Строка параметров";
			d.Getter = o => o.TransportParamsString;
			d.Setter = (o, v) => o.TransportParamsString = v;
		});

		public static TextDescription<TaskType> DataFiltersString = Aspect.Of<TextDescription<TaskType>>(nameof(DataFiltersString), d =>
		{
			d.DisplayName = "Строка фильтров";
			d.Getter = o => o.DataFiltersString;
			d.Setter = (o, v) => o.DataFiltersString = v;
		});

		public static TextDescription<TaskType> DataBindingsString = Aspect.Of<TextDescription<TaskType>>(nameof(DataBindingsString) + " ", d =>
		{
			d.DisplayName = "Строка привязки данных";
			d.Getter = o => o.DataBindingsString;
			d.Setter = (o, v) => o.DataBindingsString = v;
		});

		public static IntDescription<TaskType> PeriodMinutes = Aspect.Of<IntDescription<TaskType>>(nameof(PeriodMinutes), d =>
		{
			d.DisplayName = "Период";

			// As with ProcessingDateTime on Task, a missing period shows as "---", and the .Value
			// read in the getter is skipped for it.
			d.EmptyValuePredicate = o => o.PeriodMinutes == null;
			d.EmptyValueName = "---";

			d.Getter = o => o.PeriodMinutes.Value;
			d.Setter = (o, v) => o.PeriodMinutes = v;
		});
	}
}
