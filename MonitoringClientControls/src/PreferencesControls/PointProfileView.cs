/*
 * A preferences control that shows a provider-profile editor beside a point menu view and keeps
 * the menu model in step with the profiles. The Set methods pass profiles, providers, commissions
 * and the point config down to the two child views, while the profile and groups menus are kept
 * here. When a profile is added or removed in the providers view, the handlers edit profileMenu
 * and, outside a bulk update, the menu view too. Changes returns the providers view's
 * modifications plus the menu and config, so SetProfileMenu, SetGroupsMenu and SetPointConfig
 * should be called before profiles change, SynchMenu runs or Changes is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls;
using Domain.Menus;
using Domain.Profiles;
using Domain.Providers;
using Storages.Base;
using MultilingualSupport;
using Domain.Core;
using Iesi.Collections.Generic;
using Normeno.PriroNia.MonitoringClientRemoting;

namespace Normeno.PriroNia.MonitoringClientControls.PreferencesControls
{
    public class PointProfileView : UserControl
    {
        /// <summary>
        /// The menu model that the add and remove handlers and SynchMenu edit; menuView shows it
        /// through UpdateMenuView. It is null until SetProfileMenu is called.
        /// </summary>
        private PointMenu profileMenu;
        /// <summary>
        /// Only its MainGroup.MainMenu is read, as the place where newly added providers are
        /// inserted into profileMenu.
        /// </summary>
        private PointMenu groupsMenu;
        /// <summary>
        /// Kept here so that Changes can report it; it is null until SetPointConfig is called.
        /// </summary>
        private PointConfig pointConfig;
        private IContainer components;
        private TableLayoutPanel mainPanel;
        private Label label2;
        private Label label3;
        private PointMenuView menuView;
        private ProviderProfilesView providersView;

        public PointProfileView()
        {
            // The child views must exist before their events are hooked.
            InitializeComponent();
            HookupProvidersView();
            HookupMenuView();
        }

        private void HookupMenuView() { }

        private void HookupProvidersView()
        {
            providersView.ProfileAdded += new Action<ProviderProfile>(ProviderProfileAdded);
            providersView.ProfileRemoved += new Action<ProviderProfile>(ProviderProfileRemoved);
            // A bulk change redraws the menu once instead of once per profile.
            providersView.ManyProfilesChanged += new MonitoringClientRemoting.Action(UpdateMenuView);
        }

        public void RefreshColors()
        {
            providersView.RefreshColors();
        }

        /// <summary>
        /// The profile must not be null, because its Id is read for the providers view.
        /// </summary>
        public void SetPointProfile(PointProfile profile)
        {
            menuView.SetProfile(profile);
            providersView.ProfileId = profile.Id;
        }

        public void SetPointConfig(PointConfig config)
        {
            this.pointConfig = config;
            menuView.SetConfig(config);
        }

        public void SetProfileMenu(PointMenu menu)
        {
            this.profileMenu = menu;
        }

        public void SetGroupsMenu(PointMenu menu)
        {
            this.groupsMenu = menu;
        }

        public void SetProviders(List<ProviderData> providers)
        {
            providersView.SetNativeProviders(providers);
        }

        public void SetProviderProfiles(List<ProviderProfile> profiles)
        {
            providersView.SetProviderProfiles(profiles);
        }

        public void SetComissions(List<ComissionProfile> profiles)
        {
            providersView.SetComissions(profiles);
        }

        /// <summary>
        /// The callback is only passed on; the providers view decides when changes count as
        /// happening.
        /// </summary>
        public void WhenChangesHappenDo(MonitoringClientRemoting.Action action)
        {
            providersView.WhenChangesHappenDo(action);
        }

        public void WhenChangesResetDo(MonitoringClientRemoting.Action action)
        {
            providersView.WhenChangesResetDo(action);
        }
        /// <summary>
        /// The result is the container built by the providers view, with two more items added to
        /// it, so both additions land in that same object.
        /// </summary>
        public ModificationContainer Changes() 
        {
            // The profile menu and point config are always added as updated items, whether or not
            // they were edited.
            ModificationContainer changes = providersView.Changes();
            changes.UpdatedItems.Add(this.profileMenu);
            changes.UpdatedItems.Add(this.pointConfig);
            return changes;
        }

        /// <summary>
        /// The profiles created on save are handed to the providers view, which keeps the profile
        /// list itself.
        /// </summary>
        public void CommitChangesWith(List<ProviderProfile> createdProfiles)
        {
            providersView.CommitChangesWith(createdProfiles);
        }

        public void SynchMenu() 
        {
            // Rebuilds the menu from the current provider profiles. Empty groups are dropped only
            // after every provider is re-added, so groups that received a provider are kept.
            // profileMenu and groupsMenu must be set first.
            profileMenu.RemoveAllProviders();
            foreach(ProviderProfile profile in providersView.GetProviderProfiles()) {
                profileMenu.AddProvider(profile.Provider, groupsMenu.MainGroup.MainMenu);
            }
            profileMenu.RemoveEmptyGroups();
            UpdateMenuView();
        }
        public void RefreshView()
        {
            providersView.RefreshView();
            UpdateMenuView();
        }

        private void UpdateMenuView()
        {
            // A new holder around the same menu is assigned so the view reloads the whole menu,
            // not just a single entry.
            this.menuView.Model = new MVP.Observables.ValueHolder<PointMenu>(this.profileMenu);
        }

        /// <summary>
        /// Hooked up in InitializeComponent, so choosing a profile in the provider list highlights
        /// the same provider in the menu; the profile passed in must not be null.
        /// </summary>
        private void providersView_SelectionChanged(ProviderProfile profile)
        {
            menuView.SelectProvider(profile.Provider);
        }

        private void ProviderProfileRemoved(ProviderProfile providerProfile)
        {
            // During a bulk update the menu view is not told about each removal; the
            // ManyProfilesChanged handler redraws the whole menu once the bulk update ends. The
            // menu model itself is always updated.
            if (! providersView.IsManyProfilesUpdated) {
                menuView.ProviderRemoved(providerProfile.Provider);
            }
            // The provider is removed from the model by its Id rather than by reference.
            profileMenu.RemoveProvider(providerProfile.Provider.Id);
        }

        private void ProviderProfileAdded(ProviderProfile providerProfile)
        {
            // The model is updated before the bulk check, so it stays in step with the providers
            // even when the view update is deferred.
            profileMenu.AddProvider(providerProfile.Provider, groupsMenu.MainGroup.MainMenu);
            if (providersView.IsManyProfilesUpdated) return;
            menuView.ProviderAdded(providerProfile.Provider);
        }

        /// <summary>
        /// Releases the designer component container, if one was created, before the base control
        /// disposes its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-row grid: a 20-pixel header row for the captions and a row that fills the
        /// rest. Below that, the providers view sits in the left 50% column and the menu view in
        /// the right one, with a 6-pixel spacer column at the far right.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainPanel = new TableLayoutPanel();
            this.label2 = new Label();
            this.label3 = new Label();
            this.menuView = new PointMenuView();
            this.providersView = new ProviderProfilesView();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.BackColor = Color.Transparent;
            this.mainPanel.ColumnCount = 3;
            this.mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 6F));
            this.mainPanel.Controls.Add(this.label2, 0, 0);
            this.mainPanel.Controls.Add(this.label3, 1, 0);
            this.mainPanel.Controls.Add(this.menuView, 1, 1);
            this.mainPanel.Controls.Add(this.providersView, 0, 1);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Margin = new Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 2;
            this.mainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.mainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainPanel.Size = new Size(880, 584);
            this.mainPanel.TabIndex = 34;
            // 
            // label2
            // 
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(431, 20);
            this.label2.TabIndex = 32;
            this.label2.Text = "Провайдеры услуг и схемы доп. комиссий:";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(440, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(431, 20);
            this.label3.TabIndex = 33;
            this.label3.Text = "Меню:";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // menuView
            // 
            this.menuView.BackColor = Color.White;
            this.menuView.Dock = DockStyle.Fill;
            this.menuView.GroupsSelectionMode = false;
            this.menuView.Location = new Point(437, 23);
            this.menuView.Margin = new Padding(0, 3, 0, 0);
            this.menuView.Name = "menuView";
            this.menuView.Size = new Size(437, 561);
            this.menuView.TabIndex = 35;
            // 
            // providersView
            // 
            this.providersView.Dock = DockStyle.Fill;
            this.providersView.IsManyProfilesUpdated = false;
            this.providersView.Location = new Point(3, 23);
            this.providersView.Name = "providersView";
            this.providersView.ProfileId = 0;
            this.providersView.Size = new Size(431, 558);
            this.providersView.TabIndex = 36;
            this.providersView.SelectionChanged += new Action<ProviderProfile>(this.providersView_SelectionChanged);
            // 
            // PointProfileView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.mainPanel);
            this.Name = "PointProfileView";
            this.Size = new Size(880, 584);
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
