/*
 * Previews a to-many relation read-only in a text view. Each item in the model's collection gets a
 * name aspect, and the view shows their values joined by semicolons, or their images when the name
 * description has images. A tooltip lists one value per line. Additions and removals on the list,
 * and value changes of any item aspect, all go to the base model-change handler.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using NMagritte.Observables;
using NMagritte.Descriptions;
using NMagritte.Views;
using NMagritte.Views.Builders;

namespace NMagritte.InputControllers
{
	public class ListPreviewInputController : ReferencePreviewController<IToManyRelationDescription, IListAspect, ITextView>
	{
		/// <summary>
		/// Filled lazily from the model's collection on first read and replaced on each
		/// UpdateItemAspects.
		/// </summary>
		private List<IModelAspect> itemAspects;

		public List<IModelAspect> ItemAspects
		{
			get
			{
				if (itemAspects == null) UpdateItemAspects();
				return itemAspects;
			}
			set { itemAspects = value; }
		}

		public override bool IsAlwaysReadOnly()
		{
			return true;
		}

		public override void HookupModel()
		{
			base.HookupModel();
			Model.ItemAdded += HandleItemsChanges;
			Model.ItemRemoved += HandleItemsChanges;
			HookupItemAspects();
		}

		public override void UnhookModel()
		{
			base.UnhookModel();
			Model.ItemAdded -= HandleItemsChanges;
			Model.ItemRemoved -= HandleItemsChanges;
			UnhookItemAspects();
		}

		public virtual void HandleItemsChanges(object item)
		{
			HandleModelChange();
		}

		public virtual void HookupItemAspects()
		{
			ItemAspects.ForEach((each) => each.ValueChanged += HandleModelChange);
		}

		public virtual void UnhookItemAspects()
		{
			ItemAspects.ForEach((each) => each.ValueChanged -= HandleModelChange);
		}

		public override ITextView CreateViewOn(IViewContainer container)
		{
			return container.TextView();
		}

		public override void UnsubscribeViewEvents()
		{
		}

		public override void SubscribeViewEvents()
		{
		}

		public override void UpdateViewStateByModel()
		{
			// Aspects are rebuilt from the current collection before rendering, so items added or
			// removed since the last update appear.
			UpdateItemAspects();
			UpdateViewStateByItemAspects();
		}

		public virtual void UpdateViewStateByItemAspects()
		{
			if (ModelName.IsModelHasImage())
			{
				View.Images = BuildImagesPreview();
			}
			else
			{
				View.Text = BuildTextPreview();
			}

			View.ToolTip = BuildToolTipPreview();
		}

		public string BuildTextPreview()
		{
			StringBuilder builder = new StringBuilder();
			// For items whose aspect values are A and B, the text is "A;B;", with a trailing
			// semicolon.
			ItemAspects.ForEach((each) => builder.Append(each.Value).Append(";"));
			return builder.ToString();
		}

		public List<Image> BuildImagesPreview()
		{
			return ItemAspects.ConvertAll((each) => each.Image);
		}

		public string BuildToolTipPreview()
		{
			StringBuilder builder = new StringBuilder();
			ItemAspects.ForEach((each) => builder.Append(each.Value).Append(";").AppendLine());
			return builder.ToString();
		}


		public override void UpdateModel()
		{
		}

		public virtual void UpdateItemAspects()
		{
			ItemAspects = new List<IModelAspect>();
			// The model value must be enumerable; a null value throws here.
			foreach (object each in (System.Collections.IEnumerable)Model.Value)
			{
				IModelAspect itemAspect = ModelManager.GetAspect(each, ModelName);
				ItemAspects.Add(itemAspect);
			}
		}
	}
}
