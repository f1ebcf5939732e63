/*
 * Shows the user's ads as a table in the left panel and, on the right, a create-ad command plus
 * commands for the selected ad. Two builders work together. The main builder draws the Ads aspect
 * of the user data and the create command, using only descriptions about ads. A child builder made
 * for an Ad draws the edit command again each time the table's navigation callback fires. The
 * table is built in the background on the first update, and later updates run the load command
 * again.
 */
using System.Collections.Generic;
using NMagritte.Views.Builders;
using NMagritte.Observables;

using BusinessLogic.Descriptions;
using BusinessLogic.Descriptions.Ads;
using NMagritte.Descriptions;
using System.Collections;
using BusinessLogic.Commands;
using BusinessLogic.Commands.Ads;
using BusinessLogic;
using Domain.Advertisement;
using NMagritte.Views;
using NMagritte.BuildStrategies;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using NMagritte.WForms;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{
  public partial class AdsPreferences : PreferencesView
  {
    ModelViewBuilder builder;
    UserData userData;
    private WFSingleItemPanel tableContainer;
    ICommand loadCommand;
    private WFCommandsPanel commonCommandsContainer;
    ModelViewBuilder commandsBuilder;
    private WFCommandsPanel adCommandsContainer;
    /// <summary>
    /// Set to false only after a background build starts without BuildFailed, so a failed first
    /// build is tried again on the next update.
    /// </summary>
    bool firstTime = true;


    public AdsPreferences()
    {
      InitializeComponent();

      userData = UI.userData;

      // The containers must exist before CreateBuilder, because InitializeStrategies puts
      // commonCommandsContainer into a strategy.
      tableContainer = new WFSingleItemPanel(tablePanel, new ToolTip(), UI.StatusStrip);
      commonCommandsContainer = new WFCommandsPanel(commonCommandsPanel, new ToolTip(), UI.StatusStrip);
      adCommandsContainer = new WFCommandsPanel(commandsPanel, new ToolTip(), UI.StatusStrip);

      CreateBuilder();

      tableContainer.AddDependent(commonCommandsContainer);

      loadCommand = new LoadAdsCommand
      {
        Aspect = UI.ModelManager.GetAspect(userData, UserDataAspects.Ads),
        Description = UserDataAspects.Ads,
      };

      UI.CommandsManager.LoadListCommands.Add(loadCommand);

      InitializeSpecialCommands();
      // Must come after CreateBuilder, because the child is created from builder.
      CreateCommandsBuilder();
    }

    private void InitializeSpecialCommands()
    {
    }

    void CreateBuilder()
    {
      builder = new ModelViewBuilder
      {
        ModelManager = UI.LoadableManager,

        Context = new ModelContext
        {
          Model = new ValueHolder(userData),
        }
      };

      builder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
      // Order matters: the edit command is about Ad but is checked first, so it is dropped. Kept
      // are the Ads aspect, the other Ad descriptions, the create-ad aspect and CreateAdCommand
      // descriptions; everything else is removed.
      builder.DescriptionsManager.Descriptions.RemoveAll(each =>
      {
        if (each.IsSameAs(UserDataAspects.Ads))
          return false;

        if (each.IsSameAs(AdAspects.EditCommand))
          return true;

        if (each.IsAbout<Ad>())
          return false;

        if (each.IsSameAs(UserDataAspects.CreateAdCommand))
          return false;

        if (each.IsAbout<CreateAdCommand>())
          return false;

        return true;
      });
      builder.CommandsContext.Contents = new ArrayList { userData };
      builder.DescriptionsManager.Mutate<CreateAdCommand>(d => d.IsReadOnly = false);

      InitializeStrategies();
      InitializeViewSettings();
    }

    void InitializeViewSettings()
    {
      builder.Settings.AddSettingsFor<UserData>(UserDataAspects.Ads,
        (c, m) => c.NavigateBy(o => {

          // Reset comes before the null check, so clearing the selection also empties the per-ad
          // commands panel.
          adCommandsContainer.Reset();

          if (o == null)
            return;

          // The navigated object becomes the child's model and the table's selection becomes its
          // command contents, then the panel is rebuilt.
          commandsBuilder.Context.Model.Value = o;
          commandsBuilder.CommandsContext.Contents = c.Selection;

          commandsBuilder.BuildViewOn(adCommandsContainer);
        }));
    }

    void InitializeStrategies()
    {
      builder.Settings.AddStrategy(UserDataAspects.Ads.PreferredDetailsBuildStrategy());
      builder.Settings.AddStrategy(new SingleItemBuildStrategy
        {
          Description = UserDataAspects.CreateAdCommand,
          DefinitionBuildContainer = commonCommandsContainer,
          ItemStrategy = UserDataAspects.CreateAdCommand.DefaultBuildStrategy(),
        });
    }

    void CreateCommandsBuilder()
    {
      commandsBuilder = (ModelViewBuilder)builder.CreateChildForEntity(new Ad());
      // The child gets its own new manager, so the filtering below acts on that manager.
      commandsBuilder.DescriptionsManager = new DescriptionsManager();
      commandsBuilder.Descriptions.Clear();
      commandsBuilder.Descriptions.AddRange(DescriptionsManager.Default.Descriptions);
      // Keeps only the edit-command aspect and the EditAdCommand descriptions.
      commandsBuilder.DescriptionsManager.Descriptions.RemoveAll(each =>
      {
        if (each.IsSameAs(AdAspects.EditCommand))
          return false;

        if (each.IsAbout<EditAdCommand>())
          return false;

        return true;
      });

      // All edit fields become editable and optional, then the ad name alone is made required
      // again.
      commandsBuilder.DescriptionsManager.Mutate<EditAdCommand>(d => { d.IsReadOnly = false; d.IsRequired = false; });
      commandsBuilder.DescriptionsManager.Mutate(BasicAdCommandAspects.AdName, d => d.IsRequired = true);
    }

    public override void RunProfilesListUpdate()
    {
      // Only the first build happens here; once firstTime is false, calls do nothing.
      if (firstTime)
      {
        try
        {
          tableContainer.Reset();
          builder.BuildViewInBackgroundOn(tableContainer);

          firstTime = false;
        }
        catch (BuildFailed) { }
      }
    }

    public override void RunUpdate()
    {
      // The lock lets only one RunUpdate call at a time choose between the first build and a
      // reload.
      lock (this)
      {
        if (firstTime)
        {
          try
          {
            tableContainer.Reset();
            builder.BuildViewInBackgroundOn(tableContainer);

            firstTime = false;
          }
          catch (BuildFailed) { }

          return;
        }

        // The load command runs inside an activity view on the table container, and any failure is
        // shown to the user as a message.
        IActivityView view = tableContainer.CreateActivityViewOn(() =>
                                                    {
                                                      CommandsManager.Default.ExecuteCommand(loadCommand);                              
                                                    });

        view.Run();
        if (view.ActivityFailure != null)
          tableContainer.ShowUserMessageWithSubmit(view.ActivityFailure.Message);
      }
    }
  }
}
