/*
 * Builds a DevExpress child window whose main tab page holds a split view, with the tree editor on
 * the left and a nested tab control with an edit page on the right. Its handlers respond to record
 * changes, grid cursor moves, grid view-mode switches and the closing of edit windows by
 * refreshing the ribbon, the active edit window, the cache and the tree. When an edit window
 * closes, the code climbs the control parents to the enclosing NextXtraTabPage, restores its main
 * menu, then reactivates the parent ribbon.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTix
{
    // Конструктор иерархий дерева. Каждая иерархия создается как дочернее окно в таб-контрол
    public class Sys_Constructor_Trees : BaseMDIChild //Form
    {
        public Sys_Constructor_Trees()
        {
            // Creates every control field that the event handlers later use.
            InitializeComponent();

            return;
        }

        // обработка изменений записи БД  это действие требуется для обновления кеширования БД
        private void OnDataChanged(object sender, EventArgs e)
        {
            // The ribbon is refreshed first, then the active edit window reloads, and the cache is
            // updated last, after the reload.
            UpdateRibbonButtons();
            ActiveChildForm().ReloadData();
            UpdateCache();
            return;
        }

        // обработка события изменения курсора записи в таблице
        private void OnFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            UpdateRibbonButtons();
            // DevExpress uses negative row handles for rows that hold no data, so only a handle of
            // zero or more selects an item.
            if (GetFocusedRowHandle() >= 0)
                ShowSelectedItem();

            return;
        }

        // обработка события переключения режима отображения грида
        private void OnGridViewModeItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only a BarEditItem sender switches the mode; any other sender leaves the grid
            // unchanged.
            if (sender as DevExpress.XtraBars.BarEditItem != null)
            {
                dataGrid.ChangeViewMode(e);
                // обновление промежуточного представления
                RefreshIntermediateView();
                // обновление грида с пересчетом и записью новой конфигурации отображенаия грида
                dataGrid.RefreshGrid(0);
            }
        }

        // обработка события закрытия дочернего окна редактирования
        private void OnEditFormClosed(object sender, FormClosedEventArgs e)
        {
            // With no active edit window, the search for the owning tab page starts from
            // editTabPage.
            if (Equals(ActiveChildForm(), null))
            {
                // невыщеленное дочернее окно
                Control c = editTabPage;

                // The loop stops at the first NextXtraTabPage or at the top control, so the check
                // below tells which of the two it reached.
                while (Equals(c.Parent, null) == false && Equals(c as NextXtraTabPage, null))
                {
                    c = c.Parent;
                }
                if (Equals(c as NextXtraTabPage, null) == false)
                {
                    // отображаем основное меню
                    (c as NextXtraTabPage).Action_Ribbon(6, true);
                }
            }
            else
            {
                // The active window's grandparent is expected to be the NextXtraTabPage, and each
                // level is null-checked before the cast.
                if (Equals(ActiveChildForm().Parent, null) == false && Equals(ActiveChildForm().Parent.Parent, null) == false)
                {
                    if (Equals(ActiveChildForm().Parent.Parent as NextXtraTabPage, null) == false)
                    {
                        // отображаем основное меню
                        (ActiveChildForm().Parent.Parent as NextXtraTabPage).Action_Ribbon(6, true);
                    }
                }
            }

            // активировать рибон
            if (Equals(ParentRibbonForm(), null) == false)
                ParentRibbonForm().ActivateRibbon();
            // перевыбрать дерево на верхней панели
            ChangeShafListNodeItems();

            // обновление дерева
            RefreshTree();
            return;
        }

        // обновление кнопок рибона
        private void UpdateRibbonButtons()
        {
        }

        // активное дочернее окно редактирования
        private dynamic ActiveChildForm()
        {
            return null;
        }

        // обновление кеша БД
        private void UpdateCache()
        {
        }

        // текущая строка таблицы
        private int GetFocusedRowHandle()
        {
            return -1;
        }

        // показ выделенного элемента
        private void ShowSelectedItem()
        {
        }

        // обновление промежуточного представления
        private void RefreshIntermediateView()
        {
        }

        // родительское окно с рибоном
        private dynamic ParentRibbonForm()
        {
            return null;
        }

        // перевыбор дерева на верхней панели
        private void ChangeShafListNodeItems()
        {
        }

        // обновление дерева
        private void RefreshTree()
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal, not when called from
            // a finalizer.
            if (disposing && Equals(components, null) == false)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
            return;
        }

        /// <summary>
        /// Layout is suspended and initialization begun before any property is set, then resumed
        /// afterwards, so layout runs once after all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.constructorTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.constructorTreeEdit = new ValvoTix.CL_TreeEdit();
            this.editTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.editTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mainTabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(splitContainer)).BeginInit();
            splitContainer.SuspendLayout();
            this.constructorTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(constructorTreeEdit)).BeginInit();
            this.editTabControl.SuspendLayout();
            this.editTabPage.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.SuspendLayout();

            // 
            // splitContainer
            //             
            splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer.Panel1.Controls.Add(constructorTreeEdit);
            splitContainer.Panel2.Controls.Add(editTabControl);
            // 
            // _constructorTreeEdit
            // 
            constructorTreeEdit.Location = new System.Drawing.Point(228, 34);
            constructorTreeEdit.Name = "_constructorTreeEdit";
            constructorTreeEdit.Size = new System.Drawing.Size(964, 683);
            constructorTreeEdit.MinWidth = 120;
            // 
            // editTabControl
            // 
            editTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            editTabControl.TabPages.AddRange(new XtraTabPage[] {
                editTabPage});
            // 
            // mainTabControl
            // 
            mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            mainTabControl.TabPages.AddRange(new XtraTabPage[] {
                constructorTabPage});
            // 
            // constructorTabPage
            // 
            constructorTabPage.Controls.Add(splitContainer);
            // 
            // Sys_Constructor_Trees
            // 
            ClientSize = new System.Drawing.Size(1411, 751);
            this.Controls.Add(mainTabControl);

            ((System.ComponentModel.ISupportInitialize)(splitContainer)).EndInit();
            splitContainer.ResumeLayout(false);
            constructorTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(constructorTreeEdit)).EndInit();
            editTabControl.ResumeLayout(false);
            editTabPage.ResumeLayout(false);
            mainTabControl.ResumeLayout(false);
            ResumeLayout(false);

            return;
        }

        /// <summary>
        /// Holds the components that Dispose releases together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl editTabControl;
        private DevExpress.XtraTab.XtraTabPage editTabPage;
        private DevExpress.XtraTab.XtraTabControl mainTabControl;
        private DevExpress.XtraTab.XtraTabPage constructorTabPage;
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        private CL_DataGrid dataGrid;
        private CL_TreeEdit constructorTreeEdit;
        private string editedPageName;
    }
}
