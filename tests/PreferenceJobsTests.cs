using System.Collections;
using System.Linq;
using System.Collections.Generic;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Core;
using BusinessLogic.Commands.Profiles;
using BusinessLogic.Descriptions;
using BusinessLogic.Commands.Processings;
using Domain;
using Domain.Profiles;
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

      // What OpenProcessingEditor loads before the dialog and sends after it.
      stored.BankRequisities = (Domain.Providers.ProviderBankRequisities)((ArrayList)CommandsManager.Default.ExecuteCommand(
        new LoadEntityCommand
        {
          EntityClass = typeof(Domain.Providers.ProviderBankRequisities), Identity = stored.BankRequisitiesId
        }))[0];
      OpenEditor(stored);
      stored.Name = "Gate edited";
      stored.BuildFormatString();
      CommandsManager.Default.ExecuteCommand(new EditProcessingCommand { Entity = stored });
      Assert.Contains(Processings(), each => each.Name == "Gate edited" && each.BankRequisitiesId == stored.BankRequisitiesId);
    }

    static ComissionProfile ComissionScheme(string name)
    {
      var load = new LoadAllComissionProfilesCommand { EntityClass = typeof(ComissionProfile), DealerId = UI.userData.CurrentDealer.Id };
      var profile = CommandsManager.Default.Executor.Execute(load).GetAll<ComissionProfile>().Single(each => each.Name.StartsWith(name));
      // ComissionPreferencesView.UpdateProfileData loads the comissions of the chosen scheme.
      var comissions = new LoadComissionProfileCommand { UserData = UI.userData, Profile = profile };
      profile.Comissions = CommandsManager.Default.Executor.Execute(comissions).GetOne<ComissionProfile>().Comissions;
      return profile;
    }

    [Fact]
    public void ACommissionSchemeIsCopiedAndSavedAsTheCommissionsViewDoes()
    {
      // No screen makes the first scheme: the view only copies one.
      LiveServer.Execute("insert into ComissionProfiles (Name, AccessType, SubdealerId) values ('Scheme', 0, @p0)",
        UI.userData.CurrentDealer.Id);
      var copy = new CopyComissionProfileCommand { UserData = UI.userData, Name = "Scheme copy", Profile = ComissionScheme("Scheme") };
      CommandsManager.Default.Executor.Execute(copy);

      // What PrepareSavingProfile and SaveProfile send.
      var profile = ComissionScheme("Scheme copy");
      profile.Name = "Night";
      profile.Comissions = new HashSet<Comission> { new Comission { Dow = 1, Amount = 500, PrimitiveValue = 3, TimeMinutes = 60 } };
      CommandsManager.Default.Executor.Execute(new EditEntityCommand { Entity = profile });

      var saved = ComissionScheme("Night");
      Assert.Equal(500, saved.Comissions.Single().Amount);
      Assert.Equal(3, saved.Comissions.Single().PrimitiveValue);
    }
  }
}
