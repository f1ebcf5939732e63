/*
 * Shows a preview of a front panel built from an XML menu. The first child of the root element
 * carries optional "back" and "logo" image attributes and a list of "group" children. The group
 * with id "100" holds the basic operators, and every other group is shown as a tile in the groups
 * list. Context-menu handlers use the index in the clicked tile's Tag to find the matching XML
 * node. They then edit the XML or the stored images through InterfaceManager, raise an event and
 * refresh the affected part. MenuXml and MenuId are read by every refresh and handler, so both
 * must be set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Normeno.PriroNia.MonitoringClientRemoting;
using Normeno.PriroNia.MonitoringClientControls.PreferencesControls;
using MultilingualSupport;

namespace Normeno.PriroNia.MonitoringClientControls
{
	/// <summary>
	/// Класс контрола, отображающего переднюю панель
	/// </summary>
    public class MenuPreview : UserControl
    {
		/// <summary>
		/// Структура контрола по умолчанию
		/// </summary>
		#region Child Controls
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private SmartImagesList basicOperatorsList;
        private SmartImagesList groupsList;
        private Panel logoPanel;
        private Panel bottomPanel;
        private ContextMenuStrip groupsContextMenu;
        private ToolStripMenuItem changeIconMenuItem;
        private ContextMenuStrip backContextMenu;
        private ToolStripMenuItem backChangeMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ContextMenuStrip operatorsContextMenu;
        private ToolStripMenuItem operatorDeleteMenuItem;
        private ContextMenuStrip logoContextMenu;
        private ToolStripMenuItem logoChangeMenuItem;
		#endregion

        /// <summary>
        /// Создание нового контрола, отображающего переднюю панель
        /// </summary>
        public MenuPreview()
        {
            InitializeComponent();

            // These values replace the designer's 1280x700 source viewport, and the current
            // viewport follows the control's own size at construction time.
            groupsList.SourceViewportSize = new Size(1280, 1024);
            groupsList.CurrentViewportSize = this.Size;
            groupsList.SourceItemSize = new Size(300, 212);

            basicOperatorsList.SourceViewportSize = new Size(1280, 1024);
            basicOperatorsList.CurrentViewportSize = this.Size;
            // k scales the operator tile size; with k = 1 each operator item is 185x64, while
            // group items are 300x212.
            int k = 1;
            basicOperatorsList.SourceItemSize = new Size(185 * k, 64 * k);
        }

        /// <summary>
        /// Событие, возникающее при удалении элемента меню
        /// </summary>
        public event MenuChangedDelegate MenuItemRemoved;
        /// <summary>
        /// Событие, возникающее при добавлении элемента меню
        /// </summary>
        public event MenuChangedDelegate MenuItemChanged;

        /// <summary>
        /// Событие, возникающее при смене иконки группы
        /// </summary>
        public event GroupChangedDelegate GroupChanged;
        /// <summary>
        /// Событие, возникающее при удалении группы
        /// </summary>
        public event GroupChangedDelegate GroupRemoved;
        
        /// <summary>
        /// Событие, возникающее при изменении фоновой картинки передней панели
        /// </summary>
        public event MenuChangedDelegate MainMenuBackChanged;
        /// <summary>
        /// Событие, возникающее при изменении логотипа передней панели
        /// </summary>
        public event MenuChangedDelegate MainMenuLogoChanged;

        /// <summary>
        /// Key passed to every InterfaceManager image lookup and change, so images are stored and
        /// fetched per menu.
        /// </summary>
        public string MenuId { get; set; }

        /// <summary>
        /// Установка структуры меню по строковому представлению xml-структуры
        /// </summary>
        /// <param name="xmlString">Строковое представление xml-структуры</param>
        public void SetMenuXml(string xmlString)
        {
            // LoadXml throws on malformed text, and MenuXml is replaced only after a successful
            // parse.
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlString);
            MenuXml = document;
        }

        /// <summary>
        /// Структура меню
        /// </summary>
        public XmlDocument MenuXml { get; set; }

        /// <summary>
        /// Takes the first child node of the root whatever its node type, so the XML must have the
        /// menu element as the root's first child.
        /// </summary>
        private XmlNode MenuElement
        {
            get { return MenuXml.DocumentElement.ChildNodes[0]; }
        }

        public void UpdateMenu()
        {
        }

        /// <summary>
        /// Refreshes the logo and then the background from the current menu element's attributes.
        /// </summary>
        private void UpdateBackgroundAndLogo()
        {
            UpdateLogo();
            UpdateBackground();
        }

        private void UpdateBackground()
        {
            // When the attribute is absent, the image is cleared rather than left from an earlier
            // menu.
            if (MenuElement.Attributes["back"] != null)
            {
                string backImageName = MenuElement.Attributes["back"].Value;

                BackgroundImage = InterfaceManager.GetMenuImage(MenuId, backImageName);
            }
            else
            {
                BackgroundImage = null;
            }
        }

        private void UpdateLogo()
        {
            if (MenuElement.Attributes["logo"] != null)
            {
                string logoImageName = MenuElement.Attributes["logo"].Value;

                logoPanel.BackgroundImage = InterfaceManager.GetMenuImage(MenuId, logoImageName);
            }
            else
            {
                logoPanel.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Rebuilds both tile lists: the groups first, then the operators.
        /// </summary>
        private void UpdateOperatorsAndGroups()
        {
            UpdateGroupsMenu();
            UpdateBasicOperators();
        }

        /// <summary>
        /// Builds the group tile images in document order. The resulting position of each tile is
        /// the index the group handlers later match against their own count.
        /// </summary>
        private void UpdateGroupsMenu()
        {
            List<Image> groupsImages = new List<Image>();
            foreach (XmlNode group in MenuElement.ChildNodes)
            {
                // Skips non-group nodes and the operators group with id "100", so the tile indexes
                // count only ordinary groups.
                if ((group.Name != "group") || (group.Attributes["id"].Value == "100"))
                    continue;

                string imageName = group.Attributes["image"].Value;
                Image groupImage;
                // A group image stored for this menu takes precedence, and the default image with
                // the same name is the fallback.
                if (InterfaceManager.ExistsMenuImage(MenuId, imageName))
                {
                    groupImage = InterfaceManager.GetMenuImage(MenuId, imageName);
                }
                else
                {
                    groupImage = InterfaceManager.GetDefaultMenuImage(imageName);
                }
                groupsImages.Add(groupImage);
            }

            // The columns and rows layout for the groups list is read from the menu element
            // itself.
            UpdateMenu(groupsList, groupsImages, MenuElement);
        }

        private void UpdateBasicOperators()
        {
            List<Image> operatorsImages = new List<Image>();
            XmlNode operatorsGroup = null;
            foreach (XmlNode group in MenuElement.ChildNodes)
            {
                // Stops at the first group whose id is "100"; its children become the operator
                // tiles.
                if ((group.Name != "group") || (group.Attributes["id"].Value != "100"))
                    continue;

                operatorsGroup = group;
                break;
            }

            foreach (XmlNode op in operatorsGroup.ChildNodes)
            {
                // Operator tiles always use default images, never menu-specific ones.
                Image operatorImage = InterfaceManager.GetDefaultMenuImage(op.Attributes["image"].Value);
                operatorsImages.Add(operatorImage);
            }

            // The layout for the operators list comes from the operators group node rather than
            // from the menu element.
            UpdateMenu(basicOperatorsList, operatorsImages, operatorsGroup);
        }

        private void UpdateMenu(SmartImagesList menu, List<Image> images, XmlNode baseNode)
        {
            // Clears the list before adding images, so repeated refreshes do not accumulate tiles.
            menu.Clear();
            images.ForEach(delegate(Image each)
            {
                menu.AddImage(each);
            });

            // Both attributes are optional; when one is missing, the list keeps its previous
            // count. int.Parse throws on non-numeric text.
            if (baseNode.Attributes["columns"] != null)
            {
                menu.ColumnsCount = int.Parse(baseNode.Attributes["columns"].Value);
            }
            if (baseNode.Attributes["rows"] != null)
            {
                menu.RowsCount = int.Parse(baseNode.Attributes["rows"].Value);
            }
            menu.UpdateImagesLayout();
        }

        private void changeIconMenuItem_Click(object sender, EventArgs e)
        {
            // i counts only ordinary groups, matching the order built by UpdateGroupsMenu.
            int i = 0;
            if (!(groupsContextMenu.SourceControl.Tag is int))
                return;

            // Example: with children group(id 1), group(id 100) and group(id 2), a Tag of 1
            // selects the group with id 2, because id 100 is not counted.
            int groupCtrlId = (int) groupsContextMenu.SourceControl.Tag;

            XmlNode selectedElement = null;
            foreach (XmlNode group in MenuElement.ChildNodes)
            {
                if (group.Name != "group" || (group.Attributes["id"].Value == "100"))
                    continue;

                if (i == groupCtrlId)
                {
                    selectedElement = group;
                    break;
                }

                i++;
            }
            if (selectedElement == null)
                return;

            string imageName = selectedElement.Attributes["image"].Value;

            // The image is replaced under its existing name, so the XML itself is unchanged. Only
            // the store changes, then GroupChanged reports the group's numeric id.
            InterfaceManager.ChangeMenuImageByUser(MenuId, imageName);

            TriggerGroupChanged(int.Parse(selectedElement.Attributes["id"].Value));

            UpdateGroupsMenu();
        }

        private void deleteMenuItem_Click(object sender, EventArgs e)
        {
            int i = 0;
            if (!(groupsContextMenu.SourceControl.Tag is int))
                return;

            int groupCtrlId = (int)groupsContextMenu.SourceControl.Tag;

            XmlNode selectedElement = null;
            foreach (XmlNode group in MenuElement.ChildNodes)
            {
                if (group.Name != "group" || (group.Attributes["id"].Value == "100"))
                    continue;

                if (i == groupCtrlId)
                {
                    selectedElement = group;
                    break;
                }

                i++;
            }
            if (selectedElement == null)
                return;

            // A group that still has child nodes is refused with a message, and nothing is
            // removed.
            if (selectedElement.ChildNodes.Count > 0)
            {
                MultilingualManager.ShowMessage("Невозможно удалить непустую группу");
                return;
            }

            // The node is removed from the shared MenuXml, then the tiles are rebuilt and
            // subscribers are notified.
            selectedElement.ParentNode.RemoveChild(selectedElement);
            UpdateGroupsMenu();
            TriggerMenuItemRemoved();
        }

        private void operatorDeleteMenuItem_Click(object sender, EventArgs e)
        {
            int i = 0;
            if (!(operatorsContextMenu.SourceControl.Tag is int))
                return;

            int operatorCtrlId = (int)operatorsContextMenu.SourceControl.Tag;

            XmlNode selectedElement = null;

            XmlNode operatorsGroup = null;
            // There is no break here, so if several groups have id "100", the last one is used.
            foreach (XmlNode group in MenuElement.ChildNodes)
            {
                if ((group.Name != "group") || (group.Attributes["id"].Value != "100"))
                    continue;

                operatorsGroup = group;
            }
            if (operatorsGroup == null)
                return;

            // Counts every child node of the operators group, matching the order in which
            // UpdateBasicOperators added the tiles.
            foreach (XmlNode op in operatorsGroup.ChildNodes)
            {
                if (i == operatorCtrlId)
                {
                    selectedElement = op;
                    break;
                }

                i++;
            }
            if (selectedElement == null)
                return;

            // Removes the operator node from the shared MenuXml before refreshing and raising
            // MenuItemRemoved.
            selectedElement.ParentNode.RemoveChild(selectedElement);
            UpdateGroupsMenu();

            TriggerMenuItemRemoved();
        }

        private void backChangeMenuItem_Click(object sender, EventArgs e)
        {
            ChangeBackgroundImage();
        }

        private void logoChangeMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLogoImage();
        }

        private void ChangeBackgroundImage()
        {
            // The order is: store the new image, notify subscribers, then redraw the background
            // from the stored image.
            ChangeImageInAttribute("back");
            TriggerMainMenuBackChanged();
            UpdateBackground();
        }

        private void ChangeLogoImage()
        {
            // Same sequence as for the background: store the image, raise the logo event, then
            // redraw the logo panel.
            ChangeImageInAttribute("logo");
            TriggerMainMenuLogoChanged();
            UpdateLogo();
        }

        private void ChangeImageInAttribute(string attrName)
        {
            // Reads the current image name, or null when the attribute is missing.
            string imageName = MenuElement.Attributes[attrName] == null ? null :
                MenuElement.Attributes[attrName].Value;

            OpenFileDialog dialog = new OpenFileDialog();
            // The file dialog opens in the gallery folder under the application's startup
            // directory.
            dialog.InitialDirectory = Application.StartupPath + "\\Interface\\gallery";

            // The size rule applies only when an image with the current name is already stored;
            // otherwise any file is accepted.
            if (!string.IsNullOrEmpty(imageName) && InterfaceManager.ExistsMenuImage(MenuId, imageName))
            {
                Image oldImage = InterfaceManager.GetMenuImage(MenuId, imageName);
                Size oldSize = oldImage.Size;
                dialog.Title = "Внимание! Выбираемое изображение должно быть размером: " +
                    oldSize.Width + "x" + oldSize.Height;

                // The old image is disposed as soon as its size is read, and the chosen file is
                // likewise only opened to read its size.
                oldImage.Dispose();

                if (dialog.ShowDialog() != DialogResult.OK)
                    return;

                Image newImage = Image.FromFile(dialog.FileName);
                Size newSize = newImage.Size;

                newImage.Dispose();

                // Example: stored 300x212 and chosen 300x200 gives a size message and a return,
                // with nothing stored or raised.
                if (oldSize.Width != newSize.Width || oldSize.Height != newSize.Height)
                {
                    MessageBox.Show(
                        MultilingualManager.Current.
                            GetTranslationFor("Изображение должно быть размером: ") +
                        oldSize.Width + "x" + oldSize.Height,
                        MultilingualManager.Current.
                            GetTranslationFor("Неверный размер изображения"));
                    return;
                }
            }
            else
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
            }

            // A missing attribute is created with the chosen file's name without its path. An
            // attribute that exists but is empty keeps its empty value.
            if (string.IsNullOrEmpty(imageName))
            {
                if (MenuElement.Attributes[attrName] == null)
                {
                    imageName = dialog.SafeFileName;
                    XmlAttribute attribute = MenuElement.Attributes.Append(MenuXml.CreateAttribute(attrName));
                    attribute.Value = imageName;
                }
                else
                {
                    imageName = MenuElement.Attributes[attrName].Value;
                }
            }
            // Stores the chosen file under the resolved image name for this menu.
            InterfaceManager.ChangeMenuImage(MenuId, imageName, dialog.FileName);

            // This overload raises MenuItemChanged, after whichever image event the caller raises.
            TriggerGroupChanged();
        }

        /// <summary>
        /// Each Trigger method raises its event only when there is at least one subscriber.
        /// </summary>
        private void TriggerMenuItemRemoved()
        {
            if (MenuItemRemoved != null)
            {
                MenuItemRemoved();
            }
        }

        private void TriggerGroupChanged()
        {
            if (MenuItemChanged != null)
            {
                MenuItemChanged();
            }
        }

        private void TriggerGroupChanged(int groupId)
        {
            if (GroupChanged != null)
            {
                GroupChanged(groupId);
            }
        }

        private void TriggerGroupRemoved(int groupId)
        {
            if (GroupRemoved != null)
            {
                GroupRemoved(groupId);
            }
        }

        private void TriggerMainMenuBackChanged()
        {
            if (MainMenuBackChanged != null)
            {
                MainMenuBackChanged();
            }
        }

        private void TriggerMainMenuLogoChanged()
        {
            if (MainMenuLogoChanged != null)
            {
                MainMenuLogoChanged();
            }
        }

		#region Код инициализации по умолчанию

        /// <summary>
        /// Освобождение используемых ресурсов
        /// </summary>
        /// <param name="disposing">Признак освобождения управляемых ресурсов</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the four context menus created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором контролов

        /// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.basicOperatorsList = new Normeno.PriroNia.MonitoringClientControls.PreferencesControls.SmartImagesList();
            this.groupsList = new Normeno.PriroNia.MonitoringClientControls.PreferencesControls.SmartImagesList();
            this.groupsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeIconMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logoPanel = new System.Windows.Forms.Panel();
            this.logoContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.logoChangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.operatorsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.operatorDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.backChangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupsContextMenu.SuspendLayout();
            this.logoContextMenu.SuspendLayout();
            this.operatorsContextMenu.SuspendLayout();
            this.backContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.basicOperatorsList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupsList, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.logoPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.bottomPanel, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 251F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(550, 441);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // basicOperatorsList
            // 
            this.basicOperatorsList.BackColor = System.Drawing.Color.Transparent;
            this.basicOperatorsList.ColumnsCount = 1;
            this.basicOperatorsList.CurrentViewportSize = new System.Drawing.Size(302, 189);
            this.basicOperatorsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.basicOperatorsList.ItemMargin = new System.Windows.Forms.Padding(3);
            this.basicOperatorsList.ItemsContextMenu = null;
            this.basicOperatorsList.Location = new System.Drawing.Point(0, 95);
            this.basicOperatorsList.Margin = new System.Windows.Forms.Padding(0);
            this.basicOperatorsList.Name = "basicOperatorsList";
            this.basicOperatorsList.RowsCount = 9;
            this.basicOperatorsList.Size = new System.Drawing.Size(550, 65);
            this.basicOperatorsList.SourceItemSize = new System.Drawing.Size(300, 212);
            this.basicOperatorsList.SourceViewportSize = new System.Drawing.Size(1280, 700);
            this.basicOperatorsList.TabIndex = 0;
            // 
            // groupsList
            // 
            this.groupsList.BackColor = System.Drawing.Color.Transparent;
            this.groupsList.ColumnsCount = 1;
            this.groupsList.CurrentViewportSize = new System.Drawing.Size(302, 189);
            this.groupsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupsList.ItemMargin = new System.Windows.Forms.Padding(3);
            this.groupsList.ItemsContextMenu = this.groupsContextMenu;
            this.groupsList.Location = new System.Drawing.Point(0, 160);
            this.groupsList.Margin = new System.Windows.Forms.Padding(0);
            this.groupsList.Name = "groupsList";
            this.groupsList.RowsCount = 9;
            this.groupsList.Size = new System.Drawing.Size(550, 251);
            this.groupsList.SourceItemSize = new System.Drawing.Size(300, 212);
            this.groupsList.SourceViewportSize = new System.Drawing.Size(1280, 700);
            this.groupsList.TabIndex = 1;
            // 
            // groupsContextMenu
            // 
            this.groupsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeIconMenuItem,
            this.deleteMenuItem});
            this.groupsContextMenu.Name = "groupsContextMenu";
            this.groupsContextMenu.Size = new System.Drawing.Size(168, 48);
            // 
            // changeIconMenuItem
            // 
            this.changeIconMenuItem.Name = "changeIconMenuItem";
            this.changeIconMenuItem.Size = new System.Drawing.Size(167, 22);
            this.changeIconMenuItem.Text = "Сменить иконку";
            this.changeIconMenuItem.Click += new System.EventHandler(this.changeIconMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(167, 22);
            this.deleteMenuItem.Text = "Удалить";
            this.deleteMenuItem.Visible = false;
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // logoPanel
            // 
            this.logoPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.logoPanel.ContextMenuStrip = this.logoContextMenu;
            this.logoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.logoPanel.Location = new System.Drawing.Point(0, 0);
            this.logoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.logoPanel.Name = "logoPanel";
            this.logoPanel.Size = new System.Drawing.Size(550, 95);
            this.logoPanel.TabIndex = 2;
            // 
            // logoContextMenu
            // 
            this.logoContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logoChangeMenuItem});
            this.logoContextMenu.Name = "logoContextMenu";
            this.logoContextMenu.Size = new System.Drawing.Size(173, 26);
            // 
            // logoChangeMenuItem
            // 
            this.logoChangeMenuItem.Name = "logoChangeMenuItem";
            this.logoChangeMenuItem.Size = new System.Drawing.Size(172, 22);
            this.logoChangeMenuItem.Text = "Сменить логотип";
            this.logoChangeMenuItem.Click += new System.EventHandler(this.logoChangeMenuItem_Click);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomPanel.Location = new System.Drawing.Point(0, 411);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(550, 30);
            this.bottomPanel.TabIndex = 3;
            // 
            // operatorsContextMenu
            // 
            this.operatorsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.operatorDeleteMenuItem});
            this.operatorsContextMenu.Name = "operatorsContextMenu";
            this.operatorsContextMenu.Size = new System.Drawing.Size(130, 26);
            // 
            // operatorDeleteMenuItem
            // 
            this.operatorDeleteMenuItem.Name = "operatorDeleteMenuItem";
            this.operatorDeleteMenuItem.Size = new System.Drawing.Size(129, 22);
            this.operatorDeleteMenuItem.Text = "Удалить";
            this.operatorDeleteMenuItem.Click += new System.EventHandler(this.operatorDeleteMenuItem_Click);
            // 
            // backContextMenu
            // 
            this.backContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backChangeMenuItem});
            this.backContextMenu.Name = "backContextMenu";
            this.backContextMenu.Size = new System.Drawing.Size(152, 26);
            // 
            // backChangeMenuItem
            // 
            this.backChangeMenuItem.Name = "backChangeMenuItem";
            this.backChangeMenuItem.Size = new System.Drawing.Size(151, 22);
            this.backChangeMenuItem.Text = "Сменить фон";
            this.backChangeMenuItem.Click += new System.EventHandler(this.backChangeMenuItem_Click);
            // 
            // MenuPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.backContextMenu;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MenuPreview";
            this.Size = new System.Drawing.Size(550, 441);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupsContextMenu.ResumeLayout(false);
            this.logoContextMenu.ResumeLayout(false);
            this.operatorsContextMenu.ResumeLayout(false);
            this.backContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion

		#endregion
    }
}
