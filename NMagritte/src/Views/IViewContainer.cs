/*
 * A panel that views are built into. It holds controllers and built items, keeps the builder that
 * filled it and an items structure, and creates each kind of widget view an aspect may need. It
 * also opens detail forms, user messages, file requests and activity views, and it gives a
 * sub-panel for an aspects group. The interfaces that follow adapt it for table rows and extend
 * IView for tables, buttons and dynamic areas that can be shown or hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NMagritte.Descriptions;
using NMagritte.InputControllers;
using NMagritte.Observables;
using NMagritte.Views.Builders;

namespace NMagritte.Views
{
	public interface IViewContainer {
		IViewBuilder Builder { get; set; }
		
		void Add(IViewController controller);
		
		void AddBuiltItem(IModel aspect);
		
		List<IViewController> OrderedItems();
		
		IItemsStructure ItemsStructure { get; set; }
		
		List<IDescription> GetRequiredItems();
		
		bool IsBuiltBy(IViewBuilder aBuilder);
		
		bool HasBuilder();
		
		bool NeedsInlining();
		
		bool Presents(object entity);
		
		void Render();
		
		bool IsVisible { set; }
		
		int NodeLevel { get; set; }
		
		IDescription NodesLevelAspect { get; set; }
		
		Color BackColor { get; set; }
		
		void ResetBackColor();
		
		ITextView TextView();
		
		ITextView ImageView();
		
		ITextView NumberView();
		
		ITextView RichTextView();
		
		IDateView DateView();
		
		ICheckBoxView CheckBoxView();
		
		IComboBoxView ComboBoxView();
		
		ITable Table();
		
		IDynamicView DynamicView();
		
		IButtonView CommandView();
		
		bool ShowDetailesFor(IDescription description);
		
		void Delete();
		
		void UnhookModel();
		
		bool ShowUserMessageWithSubmit(string message);
		
		/// <summary>
		/// Action here is NMagritte.Views.Action, the parameterless delegate, not System.Action.
		/// </summary>
		IActivityView CreateActivityViewOn(Action action);
		
		IActivityView CreateSilentActivityViewOn(Action action);
		
		bool ShowDetailesFor(object entity, IDescription description);
		
		IForm CreateForm();
		
		string RequestFile();
		
		IViewContainer PanelForGroup(AspectsGroup group);
		
		IForm CreateForm(bool forSingleItem);
	}

	/// <summary>
	/// A container for one table row; GetModel returns that row's model object.
	/// </summary>
	public interface ITableRow : IViewContainer {
	    object GetModel();
	}

	/// <summary>
	/// A table view whose rows are containers created by Row. It reports selection changes and
	/// action requests for each row, and it can show, advance and hide build progress.
	/// </summary>
	public interface ITable:IView  {
		event Action<ITableRow> SelectionChanged;
		
		IViewContainer Header { get; }
		
		int ItemsCount { get; set; }
		
		List<ITableRow> Selection { get; }
		
		int RowsCount { get; }
		
		ITableRow Row ();
		
		void ClearRows ();
		
		event Action<ITableRow> ActionRequested;
		
		// Methods
		void ShowBuildProgress();
		
		void ReportBuildProgress();
		
		void HideBuildProgress();
	}

	public interface IButtonView : IView {
		bool IsVisible { get; set; }
	}

	// A view which allows to activate other dynamic views and container
	public interface IDynamicView : IView {
		IViewContainer Container { get; }
		
		// Methods
		void Hide();
		
		void Show();
	}

	public interface IDynamicViewContainer<TAspect> {

		IViewContainer Container { get; }
	}
}
