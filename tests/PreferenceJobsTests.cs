using System.Collections;
using System.Linq;
using BusinessLogic.Commands;
using BusinessLogic.Descriptions;
using BusinessLogic.Commands.Processings;
using Domain;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientControls.PreferencesControls;
using Xunit;

namespace Tests
{
  /// <summary>
  /// The preferences jobs of the "Установки" menu against the stand-in server, through the commands
  /// their views send.
  /// </summary>
  public class PreferenceJobsTests
  {
    public PreferenceJobsTests()
    {
      LiveServer.SignIn();
      RemoteServiceProvider.GetUserData();
    }

    static System.Collections.Generic.List<Processing> Processings()
    {
      // As ProcessingsPreferences loads its list: the entity manager keeps the described fields.
      var load = new LoadProcessingsCommand
      {
        Aspect = UI.ModelManager.GetAspect(UI.userData, UserDataAspects.Processings),
        Description = UserDataAspects.Processings
      };
      return CommandsManager.Default.ExecuteCommand(load).Cast<Processing>().ToList();
    }

    static void OpenEditor(Processing processing)
    {
      var view = new ProcessingView();
      Assert.True(view.LoadAvailableBankFormats());
      view.Model = new MVP.Observables.ValueHolder<Processing>(processing);
    }

    [Fact]
    public void AGatewayIsCreatedAndEditedAsTheProcessingsViewDoes()
    {
      // What createProcessingButton_Click sends once the dialog is confirmed.
      var data = new Processing { Name = "Gate", ClassName = "fs.Gate", currency = "RUB" };
      OpenEditor(data);
      data.BuildFormatString();
      CommandsManager.Default.ExecuteCommand(new AddProcessingCommand { UserData = UI.userData, Entity = data });

      var stored = Processings().Single(each => each.Name == "Gate");
      Assert.Equal("fs.Gate", stored.ClassName);

      // What OpenProcessingEditor sends.
      // OpenProcessingEditor loads the bank requisites before the dialog.
      stored.BankRequisities = (Domain.Providers.ProviderBankRequisities)((ArrayList)CommandsManager.Default.ExecuteCommand(
        new BusinessLogic.Commands.Core.LoadEntityCommand
        {
          EntityClass = typeof(Domain.Providers.ProviderBankRequisities), Identity = stored.BankRequisitiesId
        }))[0];
      OpenEditor(stored);
      stored.Name = "Gate edited";
      stored.BuildFormatString();
      CommandsManager.Default.ExecuteCommand(new EditProcessingCommand { Entity = stored });
      Assert.Contains(Processings(), each => each.Name == "Gate edited" && each.BankRequisitiesId == stored.BankRequisitiesId);
    }
  }
}
