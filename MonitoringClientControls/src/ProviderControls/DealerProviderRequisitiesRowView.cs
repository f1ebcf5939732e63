/*
 * Edits one DealerProviderRequisities row by choosing a dealer in a combo box. The combo lists
 * Dealers by name and tells them apart by Id. The aspect turns the stored DealerId into a Dealer
 * for display and writes the chosen dealer's Id back, so Dealers must be set before the model is
 * hooked up.
 */
using System.Collections.Generic;
using MVP.Views;

using Domain;
using Domain.Providers;
using MVP.Observables;

namespace Normeno.PriroNia.MonitoringClientControls.ProviderControls
{
    public partial class DealerProviderRequisitiesRowView : View
    {
        public DealerProviderRequisitiesRowView()
        {            
            InitializeComponent();

            dealerInput.TextPrinter = new MVP.TextPrinters.PluggablePrinter<Dealer>(delegate(Dealer t)
            {
                return t.Name;
            });

            dealerInput.ModelIdentySelector = delegate(object o)
            {
                return ((Dealer) o).Id;
            };
        }

        public List<Dealer> Dealers { get; set; }

        protected override void HookupModel()
        {
            base.HookupModel();
            WithModel<DealerProviderRequisities>(delegate(Model<DealerProviderRequisities> f)
            {                
                // The list is taken on each hookup, so a later change to Dealers shows only after
                // the next hookup.
                dealerInput.Values = Dealers;
                dealerInput.Model = 
                    f.
                        Aspect<Dealer>("dealer", delegate(DealerProviderRequisities o)
                                            {
                                                return GetDealer(o.DealerId);
                                            }, delegate(DealerProviderRequisities o, Dealer v){
                                                // Only the Id is stored, not the Dealer object.
                                                o.DealerId = v.Id;
                                            });
            });
        }

        /// <summary>
        /// Linear search by Id; returns null when no dealer in the list has that Id.
        /// </summary>
        private Dealer GetDealer(int dealerId)
        {
            foreach (Dealer dealer in Dealers)
            {
                if (dealer.Id == dealerId)
                    return dealer;
            }

            return null;
        }
    }
}
