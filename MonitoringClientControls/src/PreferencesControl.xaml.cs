/*
 * Builds a Windows Forms profile editor. The main area shows header fields and a data panel, and a
 * sidebar holds a search box, a profile list and action buttons. Button clicks and list selection
 * are passed on to the View object, so View must be assigned before the user can click anything.
 * Search filters the list in place against a snapshot of its items, which is taken on the first
 * keystroke. After the owner reloads the list, it should call ResetSearchInput so that the next
 * search takes a fresh snapshot instead of reusing the old one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Normeno.PriroNia.MonitoringClientControls.Properties;
using System.Linq;

namespace Normeno.PriroNia.MonitoringClientControls
{
    [Designer(typeof(UserControlForEditDesigner))]
    public class PreferencesControl : UserControl
    {
        /// <summary>
        /// Assigned by the owner; every handler below calls into it without a null check, so an
        /// unset View throws on the first click or selection change.
        /// </summary>
        public PreferencesView View { get; set; }

        /// <summary>
        /// Content serialization makes the forms designer write out the properties of the exposed
        /// child control itself, not just a reference, when this control is placed on a form; the
        /// same applies to each property below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextBox ProfileNameTextBox { get { return profileNameTextBox; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonButton SaveProfileButton { get { return saveProfileButton; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonButton CreateProfileButton { get { return createProfileButton; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonButton CopyProfileButton { get { return copyProfileButton; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonButton DeleteProfileButton { get { return deleteProfileButton; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel ProfileDataPanel { get { return profileDataPanel; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonHeaderGroup ActionsHeaderGroup { get { return actionsHeaderGroup; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FlowLayoutPanel ActionButtonsPanel { get { return actionButtonsPanel; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonHeaderGroup FilterHeaderGroup { get { return filterHeaderGroup; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel FillPanel { get { return fillPanel; } }

        public PreferencesControl()
        {
            InitializeComponent();
        }

        private void saveProfileButton_Click(object sender, EventArgs e)
        {
            View.RunProfileSaving();
        }

        private void deleteProfileButton_Click(object sender, EventArgs e)
        {
            View.RunProfileDeletion();
        }

        private void copyProfileButton_Click(object sender, EventArgs e)
        {
            View.RunProfileCopy();
        }

        private void createProfileButton_Click(object sender, EventArgs e)
        {
            View.RunProfileCreation();
        }

        private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            View.SelectedProfileChanged();
        }

        private void searchInput_TextChanged(object sender, EventArgs e)
        {
            // удаляем все кроме подходящих под поисковый запрос
            ProfilesCache();
            ArrayList filteredProfiles = new ArrayList();
            // Always reads from the snapshot rather than the list, so narrowing and then widening
            // the query can bring back items removed by an earlier keystroke.
            foreach (object item in profilesCache)
            {
                // если найдено ключевое слово - добавляем в выборку
                if (item is NameIDFour)
                {
                    // Matching is a case-insensitive substring test, e.g. query "ab" keeps a
                    // profile named "Cabin". An empty query keeps every NameIDFour item, while
                    // items of any other type are dropped from the list once filtering runs.
                    if (((NameIDFour)item).name.ToLower().Contains(searchInput.Text.ToLower()))
                        filteredProfiles.Add(item);
                    // если не нашли по имени - ищем по строке
                    else if (item.ToString().ToLower().Contains(searchInput.Text.ToLower()))
                        filteredProfiles.Add(item);
                }
            }
            // рефрешим
            profileComboBox.Items.Clear();
            foreach (object item in filteredProfiles)
            {
                profileComboBox.Items.Add(item);
            }
        }

        /// <summary>
        /// Кэширование всех профилей, чтобы при их изменении искать по исходному списку
        /// </summary>
        public void ProfilesCache()
        {
            // The snapshot is taken only once, so it reflects the list as it was at the first
            // search; later additions to the list are not seen until the cache is nulled.
            if (profilesCache != null)
                return;
            profilesCache = new ArrayList();
            foreach (object item in profileComboBox.Items)
            {
                profilesCache.Add(item);
            }
        }

        /// <summary>
        ///  Удаление кэша профилей и сброс поиска 
        /// </summary>
        public void ResetSearchInput()
        {
            // Setting the text first fires TextChanged if the box held text, which rebuilds the
            // list from the old snapshot with an empty query. Only then is the cache dropped, so
            // that restore still has data to read.
            searchInput.Text = "";
            profilesCache = null;
        }

        #region component designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Null means no snapshot yet; ProfilesCache fills it lazily and ResetSearchInput clears
        /// it.
        /// </summary>
        private ArrayList profilesCache;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomMostPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.sideBarContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.baseProfileDataPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.profileIdPanel = new System.Windows.Forms.TableLayoutPanel();
            this.profileIdLabel = new System.Windows.Forms.Label();
            this.profileIdTextBox = new System.Windows.Forms.TextBox();
            this.profileNamePanel = new System.Windows.Forms.TableLayoutPanel();
            this.profileNameTextBox = new System.Windows.Forms.TextBox();
            this.profileNameLabel = new System.Windows.Forms.Label();
            this.subdealerIdPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.subdealerIdInput = new System.Windows.Forms.TextBox();
            this.subdealerPanel = new System.Windows.Forms.TableLayoutPanel();
            this.subdealerInput = new System.Windows.Forms.TextBox();
            this.subdealerLabel = new System.Windows.Forms.Label();
            this.accessCheckBox = new System.Windows.Forms.CheckBox();
            this.profileDataPanel = new System.Windows.Forms.Panel();
            this.fillPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.filterHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.searchInput = new System.Windows.Forms.TextBox();
            this.goFilterButton = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.profileComboBox = new System.Windows.Forms.ListBox();
            this.actionsHeaderGroup = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.actionButtonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.copyProfileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.deleteProfileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.createProfileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.saveProfileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).BeginInit();
            this.bottomMostPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).BeginInit();
            this.sideBarContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).BeginInit();
            this.sideBarContainer.Panel2.SuspendLayout();
            this.sideBarContainer.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.baseProfileDataPanel.SuspendLayout();
            this.profileIdPanel.SuspendLayout();
            this.profileNamePanel.SuspendLayout();
            this.subdealerIdPanel.SuspendLayout();
            this.subdealerPanel.SuspendLayout();
            this.fillPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).BeginInit();
            this.filterHeaderGroup.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).BeginInit();
            this.actionsHeaderGroup.SuspendLayout();
            this.actionButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.createProfileButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveProfileButton)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomMostPanel
            // 
            this.bottomMostPanel.Controls.Add(this.sideBarContainer);
            this.bottomMostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomMostPanel.Location = new System.Drawing.Point(0, 0);
            this.bottomMostPanel.Name = "bottomMostPanel";
            this.bottomMostPanel.Size = new System.Drawing.Size(1043, 698);
            this.bottomMostPanel.TabIndex = 2;
            // 
            // sideBarContainer
            // 
            this.sideBarContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.sideBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sideBarContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sideBarContainer.IsSplitterFixed = true;
            this.sideBarContainer.Location = new System.Drawing.Point(0, 0);
            this.sideBarContainer.Name = "sideBarContainer";
            // 
            // sideBarContainer.Panel1
            // 
            this.sideBarContainer.Panel1.Controls.Add(this.mainPanel);
            // 
            // sideBarContainer.Panel2
            // 
            this.sideBarContainer.Panel2.AutoScroll = true;
            this.sideBarContainer.Panel2.Controls.Add(this.fillPanel);
            this.sideBarContainer.Size = new System.Drawing.Size(1043, 698);
            this.sideBarContainer.SplitterDistance = 851;
            this.sideBarContainer.StateCommon.Separator.Back.Color1 = System.Drawing.Color.Silver;
            this.sideBarContainer.StateCommon.Separator.Back.Color2 = System.Drawing.Color.Silver;
            this.sideBarContainer.TabIndex = 0;
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = Color.White;
            this.mainPanel.ColumnCount = 3;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.mainPanel.Controls.Add(this.baseProfileDataPanel, 1, 0);
            this.mainPanel.Controls.Add(this.profileDataPanel, 1, 1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 2;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.Size = new System.Drawing.Size(851, 698);
            this.mainPanel.TabIndex = 9;
            // 
            // baseProfileDataPanel
            // 
            this.baseProfileDataPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.baseProfileDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.baseProfileDataPanel.Controls.Add(this.profileIdPanel);
            this.baseProfileDataPanel.Controls.Add(this.profileNamePanel);
            this.baseProfileDataPanel.Controls.Add(this.subdealerIdPanel);
            this.baseProfileDataPanel.Controls.Add(this.subdealerPanel);
            this.baseProfileDataPanel.Controls.Add(this.accessCheckBox);
            this.baseProfileDataPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.baseProfileDataPanel.Location = new System.Drawing.Point(13, 3);
            this.baseProfileDataPanel.Name = "baseProfileDataPanel";
            this.baseProfileDataPanel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.baseProfileDataPanel.Size = new System.Drawing.Size(825, 34);
            this.baseProfileDataPanel.TabIndex = 45;
            // 
            // profileIdPanel
            // 
            this.profileIdPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.profileIdPanel.ColumnCount = 2;
            this.profileIdPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.profileIdPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.profileIdPanel.Controls.Add(this.profileIdLabel, 0, 0);
            this.profileIdPanel.Controls.Add(this.profileIdTextBox, 1, 0);
            this.profileIdPanel.Location = new System.Drawing.Point(3, 5);
            this.profileIdPanel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.profileIdPanel.Name = "profileIdPanel";
            this.profileIdPanel.RowCount = 1;
            this.profileIdPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.profileIdPanel.Size = new System.Drawing.Size(129, 20);
            this.profileIdPanel.TabIndex = 44;
            // 
            // profileIdLabel
            // 
            this.profileIdLabel.AutoSize = true;
            this.profileIdLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileIdLabel.Location = new System.Drawing.Point(0, 0);
            this.profileIdLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.profileIdLabel.Name = "profileIdLabel";
            this.profileIdLabel.Size = new System.Drawing.Size(68, 20);
            this.profileIdLabel.TabIndex = 2;
            this.profileIdLabel.Text = "№ шаблона:";
            this.profileIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // profileIdTextBox
            // 
            this.profileIdTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileIdTextBox.Location = new System.Drawing.Point(73, 0);
            this.profileIdTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.profileIdTextBox.Name = "profileIdTextBox";
            this.profileIdTextBox.ReadOnly = true;
            this.profileIdTextBox.Size = new System.Drawing.Size(56, 20);
            this.profileIdTextBox.TabIndex = 30;
            this.profileIdTextBox.TabStop = false;
            // 
            // profileNamePanel
            // 
            this.profileNamePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.profileNamePanel.ColumnCount = 2;
            this.profileNamePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.profileNamePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.profileNamePanel.Controls.Add(this.profileNameTextBox, 1, 0);
            this.profileNamePanel.Controls.Add(this.profileNameLabel, 0, 0);
            this.profileNamePanel.Location = new System.Drawing.Point(135, 5);
            this.profileNamePanel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.profileNamePanel.Name = "profileNamePanel";
            this.profileNamePanel.RowCount = 1;
            this.profileNamePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.profileNamePanel.Size = new System.Drawing.Size(187, 20);
            this.profileNamePanel.TabIndex = 42;
            // 
            // profileNameTextBox
            // 
            this.profileNameTextBox.Location = new System.Drawing.Point(65, 0);
            this.profileNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.profileNameTextBox.Name = "profileNameTextBox";
            this.profileNameTextBox.Size = new System.Drawing.Size(120, 20);
            this.profileNameTextBox.TabIndex = 1;
            // 
            // profileNameLabel
            // 
            this.profileNameLabel.AutoSize = true;
            this.profileNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileNameLabel.Location = new System.Drawing.Point(0, 0);
            this.profileNameLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.profileNameLabel.Name = "profileNameLabel";
            this.profileNameLabel.Size = new System.Drawing.Size(60, 20);
            this.profileNameLabel.TabIndex = 2;
            this.profileNameLabel.Text = "Название:";
            this.profileNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // subdealerIdPanel
            // 
            this.subdealerIdPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.subdealerIdPanel.ColumnCount = 2;
            this.subdealerIdPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.subdealerIdPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.subdealerIdPanel.Controls.Add(this.label1, 0, 0);
            this.subdealerIdPanel.Controls.Add(this.subdealerIdInput, 1, 0);
            this.subdealerIdPanel.Location = new System.Drawing.Point(325, 5);
            this.subdealerIdPanel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.subdealerIdPanel.Name = "subdealerIdPanel";
            this.subdealerIdPanel.RowCount = 1;
            this.subdealerIdPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.subdealerIdPanel.Size = new System.Drawing.Size(125, 20);
            this.subdealerIdPanel.TabIndex = 45;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Код агента:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // subdealerIdInput
            // 
            this.subdealerIdInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subdealerIdInput.Location = new System.Drawing.Point(81, 0);
            this.subdealerIdInput.Margin = new System.Windows.Forms.Padding(0);
            this.subdealerIdInput.Name = "subdealerIdInput";
            this.subdealerIdInput.ReadOnly = true;
            this.subdealerIdInput.Size = new System.Drawing.Size(44, 20);
            this.subdealerIdInput.TabIndex = 30;
            this.subdealerIdInput.TabStop = false;
            // 
            // subdealerPanel
            // 
            this.subdealerPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.subdealerPanel.ColumnCount = 3;
            this.subdealerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.subdealerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.subdealerPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.subdealerPanel.Controls.Add(this.subdealerInput, 2, 0);
            this.subdealerPanel.Controls.Add(this.subdealerLabel, 0, 0);
            this.subdealerPanel.Location = new System.Drawing.Point(453, 5);
            this.subdealerPanel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.subdealerPanel.Name = "subdealerPanel";
            this.subdealerPanel.RowCount = 1;
            this.subdealerPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.subdealerPanel.Size = new System.Drawing.Size(223, 21);
            this.subdealerPanel.TabIndex = 43;
            // 
            // subdealerInput
            // 
            this.subdealerInput.Location = new System.Drawing.Point(84, 0);
            this.subdealerInput.Margin = new System.Windows.Forms.Padding(0);
            this.subdealerInput.Name = "subdealerInput";
            this.subdealerInput.ReadOnly = true;
            this.subdealerInput.Size = new System.Drawing.Size(134, 20);
            this.subdealerInput.TabIndex = 4;
            // 
            // subdealerLabel
            // 
            this.subdealerLabel.AutoSize = true;
            this.subdealerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subdealerLabel.Location = new System.Drawing.Point(0, 0);
            this.subdealerLabel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.subdealerLabel.Name = "subdealerLabel";
            this.subdealerLabel.Size = new System.Drawing.Size(79, 21);
            this.subdealerLabel.TabIndex = 2;
            this.subdealerLabel.Text = "Имя агента:";
            this.subdealerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // accessCheckBox
            // 
            this.accessCheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.accessCheckBox.AutoSize = true;
            this.accessCheckBox.BackColor = Color.Transparent;
            this.accessCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.accessCheckBox.Location = new System.Drawing.Point(676, 8);
            this.accessCheckBox.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.accessCheckBox.Name = "accessCheckBox";
            this.accessCheckBox.Size = new System.Drawing.Size(119, 17);
            this.accessCheckBox.TabIndex = 41;
            this.accessCheckBox.Text = "свободный доступ";
            this.accessCheckBox.UseVisualStyleBackColor = false;
            this.accessCheckBox.Visible = false;
            // 
            // profileDataPanel
            // 
            this.profileDataPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profileDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.profileDataPanel.Location = new System.Drawing.Point(13, 43);
            this.profileDataPanel.Name = "profileDataPanel";
            this.profileDataPanel.Size = new System.Drawing.Size(825, 652);
            this.profileDataPanel.TabIndex = 46;
            // 
            // fillPanel
            // 
            this.fillPanel.AutoScroll = true;
            this.fillPanel.Controls.Add(this.filterHeaderGroup);
            this.fillPanel.Controls.Add(this.actionsHeaderGroup);
            this.fillPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel.Location = new System.Drawing.Point(0, 0);
            this.fillPanel.Name = "fillPanel";
            this.fillPanel.Size = new System.Drawing.Size(188, 698);
            this.fillPanel.TabIndex = 1;
            // 
            // filterHeaderGroup
            // 
            this.filterHeaderGroup.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.goFilterButton});
            this.filterHeaderGroup.Controls.Add(this.flowLayoutPanel1);
            this.filterHeaderGroup.HeaderVisibleSecondary = false;
            this.filterHeaderGroup.Location = new System.Drawing.Point(0, 0);
            this.filterHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.filterHeaderGroup.Name = "filterHeaderGroup";
            this.filterHeaderGroup.Size = new System.Drawing.Size(188, 217);
            this.filterHeaderGroup.TabIndex = 2;
            this.filterHeaderGroup.ValuesPrimary.Heading = "Выбор";
            this.filterHeaderGroup.ValuesPrimary.Image = null;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.searchInput);
            this.flowLayoutPanel1.Controls.Add(this.profileComboBox);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 29);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(10, 5, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(186, 187);
            this.flowLayoutPanel1.TabIndex = 21;
            // 
            // searchInput
            // 
            this.searchInput.Location = new System.Drawing.Point(13, 8);
            this.searchInput.Name = "searchInput";
            this.searchInput.Size = new System.Drawing.Size(156, 20);
            this.searchInput.TabIndex = 20;
            this.searchInput.TextChanged += new System.EventHandler(this.searchInput_TextChanged);
            // 
            // goFilterButton
            // 
            this.goFilterButton.ColorMap = System.Drawing.Color.Empty;
            this.goFilterButton.Image = global::Normeno.PriroNia.MonitoringClientControls.Properties.Resources.Go;
            // 
            // profileComboBox
            // 
            this.profileComboBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profileComboBox.FormattingEnabled = true;
            this.profileComboBox.Location = new System.Drawing.Point(13, 34);
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.Size = new System.Drawing.Size(156, 145);
            this.profileComboBox.TabIndex = 19;
            this.profileComboBox.SelectedIndexChanged += new EventHandler(this.profileComboBox_SelectedIndexChanged);
            // 
            // actionsHeaderGroup
            // 
            this.actionsHeaderGroup.Controls.Add(this.actionButtonsPanel);
            this.actionsHeaderGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.actionsHeaderGroup.HeaderVisibleSecondary = false;
            this.actionsHeaderGroup.Location = new System.Drawing.Point(0, 217);
            this.actionsHeaderGroup.Margin = new System.Windows.Forms.Padding(0);
            this.actionsHeaderGroup.Name = "actionsHeaderGroup";
            this.actionsHeaderGroup.Size = new System.Drawing.Size(188, 236);
            this.actionsHeaderGroup.TabIndex = 19;
            this.actionsHeaderGroup.ValuesPrimary.Heading = "Действия";
            this.actionsHeaderGroup.ValuesPrimary.Image = null;
            // 
            // actionButtonsPanel
            // 
            this.actionButtonsPanel.BackColor = Color.Transparent;
            this.actionButtonsPanel.Controls.Add(this.copyProfileButton);
            this.actionButtonsPanel.Controls.Add(this.deleteProfileButton);
            this.actionButtonsPanel.Controls.Add(this.createProfileButton);
            this.actionButtonsPanel.Controls.Add(this.saveProfileButton);
            this.actionButtonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.actionButtonsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.actionButtonsPanel.Location = new System.Drawing.Point(1, 29);
            this.actionButtonsPanel.Name = "actionButtonsPanel";
            this.actionButtonsPanel.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.actionButtonsPanel.Size = new System.Drawing.Size(186, 206);
            this.actionButtonsPanel.TabIndex = 16;
            // 
            // copyProfileButton
            // 
            this.copyProfileButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.copyProfileButton.Location = new System.Drawing.Point(13, 13);
            this.copyProfileButton.Name = "copyProfileButton";
            this.copyProfileButton.Size = new System.Drawing.Size(156, 25);
            this.copyProfileButton.TabIndex = 20;
            this.copyProfileButton.Values.Text = "Сделать копию профиля";
            this.copyProfileButton.Click += new System.EventHandler(this.copyProfileButton_Click);
            // 
            // deleteProfileButton
            // 
            this.deleteProfileButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.deleteProfileButton.Location = new System.Drawing.Point(13, 44);
            this.deleteProfileButton.Name = "deleteProfileButton";
            this.deleteProfileButton.Size = new System.Drawing.Size(156, 25);
            this.deleteProfileButton.TabIndex = 16;
            this.deleteProfileButton.Values.Text = "Удалить профиль";
            this.deleteProfileButton.Click += new System.EventHandler(this.deleteProfileButton_Click);
            // 
            // createProfileButton
            // 
            this.createProfileButton.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.createProfileButton.Location = new System.Drawing.Point(13, 75);
            this.createProfileButton.Name = "createProfileButton";
            this.createProfileButton.Size = new System.Drawing.Size(156, 25);
            this.createProfileButton.TabIndex = 17;
            this.createProfileButton.Values.Text = "Создать новый профиль";
            this.createProfileButton.Visible = false;
            this.createProfileButton.Click += new System.EventHandler(this.createProfileButton_Click);
            // 
            // saveProfileButton
            // 
            this.saveProfileButton.Location = new System.Drawing.Point(13, 106);
            this.saveProfileButton.Name = "saveProfileButton";
            this.saveProfileButton.Size = new System.Drawing.Size(156, 25);
            this.saveProfileButton.TabIndex = 15;
            this.saveProfileButton.Values.Text = "Сохранить Профиль";
            this.saveProfileButton.Click += new System.EventHandler(this.saveProfileButton_Click);
            // 
            // PreferencesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bottomMostPanel);
            this.Name = "PreferencesControl";
            this.Size = new System.Drawing.Size(1043, 698);
            ((System.ComponentModel.ISupportInitialize)(this.bottomMostPanel)).EndInit();
            this.bottomMostPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel1)).EndInit();
            this.sideBarContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer.Panel2)).EndInit();
            this.sideBarContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sideBarContainer)).EndInit();
            this.sideBarContainer.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.baseProfileDataPanel.ResumeLayout(false);
            this.baseProfileDataPanel.PerformLayout();
            this.profileIdPanel.ResumeLayout(false);
            this.profileIdPanel.PerformLayout();
            this.profileNamePanel.ResumeLayout(false);
            this.profileNamePanel.PerformLayout();
            this.subdealerIdPanel.ResumeLayout(false);
            this.subdealerIdPanel.PerformLayout();
            this.subdealerPanel.ResumeLayout(false);
            this.subdealerPanel.PerformLayout();
            this.fillPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterHeaderGroup)).EndInit();
            this.filterHeaderGroup.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.actionsHeaderGroup)).EndInit();
            this.actionsHeaderGroup.ResumeLayout(false);
            this.actionButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.copyProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deleteProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.createProfileButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveProfileButton)).EndInit();
            this.ResumeLayout(false);

        }

        public KryptonPanel bottomMostPanel;
        public KryptonSplitContainer sideBarContainer;

        public ButtonSpecHeaderGroup goFilterButton;
        public TableLayoutPanel profileNamePanel;
        public TableLayoutPanel subdealerPanel;
        public TableLayoutPanel profileIdPanel;
        public TableLayoutPanel mainPanel;
        public FlowLayoutPanel fillPanel;
        public FlowLayoutPanel actionButtonsPanel;
        public Panel profileDataPanel;
        public KryptonHeaderGroup filterHeaderGroup;
        public KryptonHeaderGroup actionsHeaderGroup;
        public KryptonButton copyProfileButton;
        public KryptonButton createProfileButton;
        public KryptonButton deleteProfileButton;
        public Label profileNameLabel;
        public Label subdealerLabel;
        public Label profileIdLabel;
        public FlowLayoutPanel baseProfileDataPanel;
        public CheckBox accessCheckBox;
        public TextBox profileIdTextBox;

        public TextBox profileNameTextBox;
        public FlowLayoutPanel flowLayoutPanel1;
        public KryptonButton saveProfileButton;
        /// <summary>
        /// A ListBox despite the name. Its Items are both the source of the search snapshot and the
        /// target that each search rebuilds.
        /// </summary>
        public ListBox profileComboBox;
        public TableLayoutPanel subdealerIdPanel;
        public Label label1;
        /// <summary>
        /// Необходимая переменная конструктора.
        /// </summary>
        public TextBox subdealerIdInput;
        /// <summary>
        /// Необходимая переменная конструктора.
        /// </summary>
        public TextBox subdealerInput;
        /// <summary>
        /// Необходимая переменная конструктора.
        /// </summary>
        private TextBox searchInput;

        #endregion
    }
}
