/*
 * Defines the metadata aspects of a Task. Each public static field is built once by Aspect.Of from
 * a name and a lambda that sets a display label, a getter and usually a setter for one Task
 * property. Calling Initialize makes sure every field here has been built. The Description options
 * are drawn from UserData through UserDataAspects.TaskTypes.
 */
using System;
using Domain.Tasks;
using NMagritte.Descriptions;
using NMagritte.Helpers;
using NMagritte.Observables;

namespace BusinessLogic.Descriptions.Tasks
{
	public static class TaskAspects
	{
		/// <summary>
		/// The empty body is deliberate: calling it runs the static constructor below. Because that
		/// constructor is explicit, C# runs all the field initializers right then, in declaration
		/// order, so every aspect exists once the call returns.
		/// </summary>
		public static void Initialize() { }
		static TaskAspects() { }

		public static IntDescription<Task> Id = Aspect.Of<IntDescription<Task>>(nameof(Id), d =>
		{
			d.DisplayName = "Код";
			d.IsIdentity = true;
			d.Getter = o => o.Id;
			d.Setter = (o, v) => o.Id = v;
		});

		public static MultipleOptionDescription<Task, TaskType> Description = Aspect.Of<MultipleOptionDescription<Task, TaskType>>(nameof(Description), d =>
		{
			d.DisplayName = "Тип задачи";
			// The choices are the TaskType list reached from a UserData object through its
			// TaskTypes aspect, and OptionsFactory returns that list unchanged.
			d.OptionsSupplier = new ContextOptionsSupplier<TaskType, TaskType>()
			{
				SourceParent = typeof(UserData),
				SourcePath = new IDescription[] { UserDataAspects.TaskTypes },
				OptionsFactory = list => list,
			};
			d.IsRequired = true;
			d.Getter = o => o.Description;
			d.Setter = (o, v) => o.Description = v;
		});

		public static DateDescription<Task> CreationDateTime = Aspect.Of<DateDescription<Task>>(nameof(CreationDateTime), d =>
		{
			d.DisplayName = "Создана";
			d.PrintFormat = "RRR HH:mm";
			d.Getter = o => o.CreationDateTime;
			d.Setter = (o, v) => o.CreationDateTime = v;
		});

		public static SingleOptionDescription<Task, TaskStatus> Status = Aspect.Of<SingleOptionDescription<Task, TaskStatus>>(nameof(Status), d =>
		{
			d.DisplayName = "Статус";
			d.Getter = o => o.Status;
			d.Setter = (o, v) => o.Status = v;
		});

		public static IntDescription<Task> Progress = Aspect.Of<IntDescription<Task>>(nameof(Progress), d =>
		{
			d.DisplayName = "Кол-во выполненых частей";
			d.Getter = o => o.Progress;
			d.Setter = (o, v) => o.Progress = v;
		});

		public static IntDescription<Task> ChildsCount = Aspect.Of<IntDescription<Task>>(nameof(ChildsCount), d =>
		{
			d.DisplayName = "Кол-во подзадач";
			d.Getter = o => o.ChildsCount;
			d.Setter = (o, v) => o.ChildsCount = v;
		});

		/// <summary>
		/// This value is read-only and computed by Task itself, with no setter. Each inner array is
		/// a one-step path to an aspect it depends on; those fields are declared above, so they are
		/// already set when this initializer runs.
		/// </summary>
		public static DoubleDescription<Task> ProgressPercent = Aspect.Of<DoubleDescription<Task>>(nameof(ProgressPercent), d =>
		{
			d.DisplayName = "Процент выполнения";
			d.IsVirtual = true;
			d.Getter = o => o.ProgressPercent;
			d.Dependencies = new IDescription[][]
						{
							new IntDescription<global::Domain.Tasks.Task>[] { Progress },
							new[] { ChildsCount },
							new[] { Status },
						};
		});

		public static DateDescription<Task> ProcessingDateTime = Aspect.Of<DateDescription<Task>>(nameof(ProcessingDateTime), d =>
		{
			d.DisplayName = "Обработана";
			d.PrintFormat = "RRR HH:mm";
			// A task that hasn't been processed yet shows "---" here, and the .Value read in the
			// getter is skipped.
			d.EmptyValuePredicate = o => o.ProcessingDateTime == null;
			d.EmptyValueName = "---";
			d.Getter = o => o.ProcessingDateTime.Value;
			d.Setter = (o, v) => o.ProcessingDateTime = v;
		});

		public static DateDescription<Task> StartPeriod = Aspect.Of<DateDescription<Task>>(nameof(StartPeriod), d =>
		{
			d.DisplayName = "Начало периода";
			d.Getter = o => o.StartPeriod;
			d.Setter = (o, v) => o.StartPeriod = v;
		});

		public static DateDescription<Task> EndPeriod = Aspect.Of<DateDescription<Task>>(nameof(EndPeriod), d =>
		{
			d.DisplayName = "Конец периода";
			d.Getter = o => o.EndPeriod;
			// Drops the time and stores the next midnight, so 15:30 on some day becomes 00:00 of
			// the following day. The getter returns the stored value as is, so writing back a
			// value just read moves the end one more day forward.
			d.Setter = (o, v) => o.EndPeriod = v.Date + TimeSpan.FromDays(1);
		});
	}
}
