// Stand-in for Telerik's RadDock (Telerik.WinControls.UI.Docking): only the members that dummyReader
// uses. The dock is a panel whose document container is a tab control; with AutoDetectMdiChildren,
// each form given the dock's form as MdiParent becomes a tab page (a DockWindow) instead of a real
// MDI child.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public enum DockWindowInsertOrder { Default, InOrder, ToFront }

    public enum SplitPanelSizeMode { Auto, Fill }

    public class RadElement
    {
        public Size MinSize { get; set; }
    }

    public class DocumentManager
    {
        public DockWindowInsertOrder DocumentInsertOrder { get; set; }
    }

    public class SplitPanelSizeInfo
    {
        public SplitPanelSizeMode SizeMode { get; set; }
    }

    /// <summary>A document tab hosting one form.</summary>
    public class DockWindow : TabPage
    {
        internal DockWindow(Form form)
        {
            Form = form;
            Text = form.Text;
            Controls.Add(form);
            form.TextChanged += delegate { Text = form.Text; };
        }

        internal Form Form { get; private set; }
    }

    /// <summary>The tab strip that shows the documents; it fills the dock.</summary>
    public class DocumentContainer : TabControl, ISupportInitialize
    {
        public DocumentContainer()
        {
            Dock = DockStyle.Fill;
            RootElement = new RadElement();
            SizeInfo = new SplitPanelSizeInfo();
        }

        public RadElement RootElement { get; private set; }
        public SplitPanelSizeInfo SizeInfo { get; private set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadDock : Panel, ISupportInitialize
    {
        public RadDock()
        {
            RootElement = new RadElement();
            DocumentManager = new DocumentManager();
        }

        public bool AutoDetectMdiChildren { get; set; }
        public DocumentManager DocumentManager { get; private set; }
        public bool IsCleanUpTarget { get; set; }
        public DocumentContainer MainDocumentContainer { get; set; }
        public RadElement RootElement { get; private set; }
        public bool ShowItemToolTips { get; set; }

        /// <summary>The hosted forms, in the order their windows are shown.</summary>
        public Form[] MdiChildren
        {
            get { return MainDocumentContainer.TabPages.Cast<DockWindow>().Select(w => w.Form).ToArray(); }
        }

        public IList<DockWindow> DockWindows
        {
            get { return MainDocumentContainer.TabPages.Cast<DockWindow>().ToList(); }
        }

        public DockWindow ActiveWindow
        {
            get { return MainDocumentContainer.SelectedTab as DockWindow; }
            set { MainDocumentContainer.SelectedTab = value; }
        }

        /// <summary>Closes the window's form; the window is dropped once the form has closed.</summary>
        public void CloseWindow(DockWindow window)
        {
            if (window != null)
                window.Form.Close();
        }

        public void CloseAllWindows()
        {
            foreach (DockWindow window in DockWindows)
                CloseWindow(window);
        }

        public void BeginInit() { }

        /// <summary>
        /// Called once the form has added the dock and become an MDI container. The MDI client is
        /// hidden, so a child shown there gets no window before it moves into its tab.
        /// </summary>
        public void EndInit()
        {
            Form form = FindForm();
            if (!AutoDetectMdiChildren || form == null || !form.IsMdiContainer)
                return;
            foreach (Control control in form.Controls)
            {
                if (control is MdiClient)
                {
                    control.Visible = false;
                    control.ControlAdded += delegate(object sender, ControlEventArgs e)
                    {
                        ((Form)e.Control).Shown += MdiChild_Shown;
                    };
                }
            }
        }

        /// <summary>The MDI child being shown leaves the MDI client and becomes a document tab.</summary>
        private void MdiChild_Shown(object sender, EventArgs e)
        {
            Form form = (Form)sender;
            form.Shown -= MdiChild_Shown;
            DropMdiHandlers(form);
            form.MdiParent = null;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            DockWindow window = new DockWindow(form);
            MainDocumentContainer.TabPages.Add(window);
            MainDocumentContainer.SelectedTab = window;
            form.Visible = true;
            form.FormClosed += delegate
            {
                // Focus leaves the page first: Mono's tab control fails to refocus after removing
                // the page that holds it.
                FindForm().ActiveControl = MainDocumentContainer;
                MainDocumentContainer.TabPages.Remove(window);
            };
        }

        /// <summary>
        /// Mono's MDI window manager stays subscribed to the form's events after MdiParent is
        /// cleared, and fails on the next of them: its handlers are removed first.
        /// </summary>
        private static void DropMdiHandlers(Form form)
        {
            EventHandlerList events = (EventHandlerList)typeof(Component)
                .GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form, null);
            foreach (FieldInfo field in typeof(Control).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
            {
                object key = field.FieldType == typeof(object) ? field.GetValue(null) : null;
                Delegate handlers = key == null ? null : events[key];
                if (handlers == null)
                    continue;
                foreach (Delegate handler in handlers.GetInvocationList())
                {
                    if (handler.Target != null && handler.Target.GetType().Name == "MdiWindowManager")
                        events.RemoveHandler(key, handler);
                }
            }
        }
    }
}
