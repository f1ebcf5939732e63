/*
 * Edits one DataFieldWrapper as a form: a PaymentFieldWrapperRowView picks the field, two
 * FieldPadderView controls edit the left and right padders, and bool and text inputs edit the name
 * options, each bound to an aspect of the same model. HookupModel builds these aspects and
 * subscribes to their change events. UpdateInterface then syncs panel visibility and rebuilds the
 * extra-parameter view for the current field's concrete type. A change of the field aspect
 * rebuilds that view, while toggling HasName or UseNameAsColumn only shows or hides panels.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MVP.Observables;
using MVP.Views;
using View = MVP.Views.View;
using MVP;
using Domain.Providers.Reports;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls.ReportControls
{
    public partial class PaymentFieldWrapperDetailedView : View
    {
        /// <summary>
        /// Kept so UnhookModel can detach UpdateExtraParamsView from the same aspect instance it
        /// was attached to.
        /// </summary>
        IModel fieldAspect;
        /// <summary>
        /// Held so the visibility handlers can read the current flag values directly.
        /// </summary>
        ModelAspect<DataFieldWrapper, bool> useNameAspect;
        ModelAspect<DataFieldWrapper, bool> useColumnModeAspect;

        public PaymentFieldWrapperDetailedView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passed on to the row view as the list of selectable fields, so it must be set before the
        /// model is hooked up.
        /// </summary>
        public List<DataField> FieldTypes { get; set; }

        protected override void HookupModel()
        {
            base.HookupModel();

            WithModel<DataFieldWrapper>(m =>
            {
                // Set ahead of Model, since the row view's HookupModel copies its FieldTypes into
                // the combo box.
                baseParamsView.FieldTypes = FieldTypes;
                baseParamsView.Model = m;

                // This aspect gets no getter or setter here; it is only watched so the
                // extra-parameter view follows the field chosen in the row view.
                fieldAspect = m.Aspect("field");
                fieldAspect.ValueChanged += UpdateExtraParamsView;

                leftPadderView.Model = m.Aspect("leftPadder", o => o.LeftPadder);
                rightPadderView.Model = m.Aspect("rightPadder", o => o.RightPadder);

                useNameAspect = m.Aspect("hasName", o => o.HasName, (o, v) => o.HasName = v);
                useNameInput.Model = useNameAspect;
                // Each flag change re-runs only its own visibility update, not the whole interface
                // refresh.
                useNameAspect.ValueChanged += UpdateUseNamePanelState;
                useColumnModeAspect = m.Aspect("useNameAsColumn", o => o.UseNameAsColumn, (o, v) => o.UseNameAsColumn = v);
                useColumnModeInput.Model = useColumnModeAspect;
                useColumnModeAspect.ValueChanged += UpdateUseNameInputsState;
                nameInput.Model = m.Aspect("name", o => o.Name, (o, v) => o.Name = v);
                nameSeparatorInput.Model = m.Aspect("nameSeparator", o => o.NameSeparator, (o, v) => o.NameSeparator = v);
            });
        }

        /// <summary>
        /// Hides the whole name group, including the column-mode checkbox and name input, while
        /// HasName is false.
        /// </summary>
        private void UpdateUseNamePanelState()
        {
            useNamePanel.Visible = useNameAspect.Value;
        }

        /// <summary>
        /// In column mode only the separator row (label and input) is hidden; the name input stays
        /// visible.
        /// </summary>
        private void UpdateUseNameInputsState()
        {
            fieldNamePanel.Visible = !useColumnModeAspect.Value;
        }

        public override void UnhookModel()
        {
            base.UnhookModel();
            fieldAspect.ValueChanged -= UpdateExtraParamsView;
        }

        /// <summary>
        /// Runs all three updates so the layout matches the model on every interface refresh, not
        /// only when a change event fires.
        /// </summary>
        public override void UpdateInterface()
        {
            base.UpdateInterface();

            UpdateUseNamePanelState();
            UpdateUseNameInputsState();

            UpdateExtraParamsView();
        }

        private void UpdateExtraParamsView()
        {
            // Cleared first so repeated calls never stack views; a null or unrecognised field
            // leaves the panel empty, because every is-test below fails.
            extraParamsPanel.Controls.Clear();
            WithModel<DataFieldWrapper>(m =>
            {
                var ff = m.Value.Field;
                // These are separate ifs, not else-if, so a field matching several of the types
                // gets one view per match, added in this order.
                if (ff is DecimalPaymentField)
                {
                    var ft = (ff as DecimalPaymentField);
                    var view = new DecimalPaymentFieldView();
                    // Each extra view edits the field object itself through a model wrapped
                    // directly around it, not through an aspect of the wrapper.
                    view.Model = MVP.Observables.Model.On(ft);
                    extraParamsPanel.Controls.Add(view);
                }
                if (ff is FormattedDataField)
                {
                    var ft = (ff as FormattedDataField);
                    var view = new FormattedDataFieldView();
                    view.Model = MVP.Observables.Model.On(ft);
                    extraParamsPanel.Controls.Add(view);
                }
                if (ff is FixedDataField)
                {
                    var ft = (ff as FixedDataField);
                    var view = new FixedPaymentFieldView();
                    view.Model = MVP.Observables.Model.On(ft);
                    extraParamsPanel.Controls.Add(view);
                }
                if (ff is ExportDateField)
                {
                    var ft = (ff as ExportDateField);
                    var view = new ExportDateFieldView();
                    view.Model = MVP.Observables.Model.On(ft);
                    extraParamsPanel.Controls.Add(view);
                }
                if (ff is ParamsPaymentField)
                {
                    var ft = (ff as ParamsPaymentField);
                    var view = new ParamsPaymentFieldView();
                    view.Model = MVP.Observables.Model.On(ft);
                    extraParamsPanel.Controls.Add(view);
                }
                if (ff is RequisitePaymentField)
                {
                    var ft = (ff as RequisitePaymentField);
                    var view = new RequisitePaymentFieldView();
                    view.Model = MVP.Observables.Model.On(ft);
                    extraParamsPanel.Controls.Add(view);
                }
            });
        }
    }
}
