// Stand-in for Telerik UI for WinForms docking (commercial, not available here): RadDock hosts
// its documents and the MDI children of its form as tabs and reports the active one, on plain
// WinForms; hiding a document takes its tab away and showing it brings the tab back.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Telerik.WinControls.UI.Docking
{
    public class DockWindowEventArgs : EventArgs
    {
        public DockWindowEventArgs(DockWindow dockWindow) { DockWindow = dockWindow; }
        public DockWindow DockWindow { get; private set; }
    }

    public delegate void DockWindowEventHandler(object sender, DockWindowEventArgs e);

    public class DockWindow : Panel
    {
        internal RadDock DockManager;
        internal TabPage Page;

        public void Close()
        {
            if (DockManager != null)
                DockManager.CloseWindow(this);
        }

        public new void Show()
        {
            if (DockManager != null)
                DockManager.ShowWindow(this);
        }

        public new void Hide()
        {
            if (DockManager != null)
                DockManager.HideWindow(this);
        }
    }

    public class HostWindow : DockWindow
    {
        internal bool ContentClosed;

        public HostWindow(Control content) { Content = content; }
        public Control Content { get; private set; }
    }

    public class DocumentWindow : DockWindow { }
    public class DocumentContainer : Control { }
    public class DocumentTabStrip : Control { }

    public class RadDock : RadControl
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private MdiClient watched;
        private bool autoDetectMdiChildren;

        /// <summary>A double-click on a tab closes its window, as the close button of a tab does.</summary>
        public RadDock()
        {
            Controls.Add(tabs);
            tabs.SelectedIndexChanged += (s, e) => RaiseActiveWindowChanged();
            tabs.MouseDoubleClick += (s, e) => { if (ActiveWindow != null) ActiveWindow.Close(); };
        }

        public event DockWindowEventHandler ActiveWindowChanged;

        public DockWindow ActiveWindow
        {
            get { return tabs.SelectedTab == null ? null : tabs.SelectedTab.Controls.OfType<DockWindow>().FirstOrDefault(); }
        }

        /// <summary>While set, each form that becomes an MDI child of this dock's form is taken in as a tab.</summary>
        public bool AutoDetectMdiChildren
        {
            get { return autoDetectMdiChildren; }
            set
            {
                autoDetectMdiChildren = value;
                var form = FindForm();
                var client = form == null ? null : form.Controls.OfType<MdiClient>().FirstOrDefault();
                if (client == null || client == watched)
                    return;
                watched = client;
                client.ControlAdded += (s, e) =>
                {
                    var child = e.Control as Form;
                    if (autoDetectMdiChildren && child != null)
                        BeginInvoke(new Action(() => Host(child)));
                };
            }
        }

        /// <summary>Takes the window in as a tab of its own.</summary>
        public void AddDocument(DockWindow window)
        {
            window.DockManager = this;
            window.Dock = DockStyle.Fill;
            window.Page = new TabPage(window.Text);
            window.Page.Controls.Add(window);
            ShowWindow(window);
        }

        internal void ShowWindow(DockWindow window)
        {
            if (window.Page.Parent == null)
                tabs.TabPages.Add(window.Page);
            tabs.SelectedTab = window.Page;
            RaiseActiveWindowChanged();
        }

        internal void HideWindow(DockWindow window)
        {
            if (window.Page.Parent == null)
                return;
            tabs.TabPages.Remove(window.Page);
            RaiseActiveWindowChanged();
        }

        private void Host(Form form)
        {
            if (form.IsDisposed)
                return;
            var window = new HostWindow(form) { Dock = DockStyle.Fill, DockManager = this };
            HandDownBindingContext(form, form.BindingContext = new BindingContext());
            DetachMdiManager(form);
            form.MdiParent = null;
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            form.FormClosed += (s, e) => window.ContentClosed = true;
            form.Disposed += (s, e) => Remove(window);
            var page = new TabPage(form.Text);
            window.Controls.Add(form);
            page.Controls.Add(window);
            tabs.TabPages.Add(page);
            form.Show();
            tabs.SelectedTab = page;
            RaiseActiveWindowChanged();
        }

        /// <summary>
        /// A hosted form gets a binding context of its own, as a dialog has. Mono's controls keep the
        /// context they first found (here the main window's, where a combo bound in InitializeComponent
        /// never connects), so each list control is handed the form's anew; a grid handed one would
        /// show each added row twice.
        /// </summary>
        private static void HandDownBindingContext(Control parent, BindingContext context)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is ListControl)
                    child.BindingContext = context;
                HandDownBindingContext(child, context);
            }
        }

        /// <summary>Mono's MDI manager stays subscribed to a form after it leaves MDI; its handlers go with it here.</summary>
        private static void DetachMdiManager(Form form)
        {
            var field = typeof(Form).GetField("window_manager", BindingFlags.NonPublic | BindingFlags.Instance);
            var manager = field == null ? null : field.GetValue(form);
            if (manager == null || manager.GetType().Name != "MdiWindowManager")
                return;
            foreach (var name in new[] { "Closed", "TextChanged", "SizeChanged", "LocationChanged", "VisibleChanged" })
            {
                var handler = manager.GetType().GetMethod(name == "Closed" ? "FormClosed" : "Form" + name + "Handler", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (handler != null)
                    typeof(Form).GetEvent(name).RemoveEventHandler(form, Delegate.CreateDelegate(typeof(EventHandler), manager, handler));
            }
        }

        internal void CloseWindow(DockWindow window)
        {
            var host = window as HostWindow;
            if (host != null && !host.ContentClosed && !host.Content.IsDisposed)
            {
                ((Form)host.Content).Close();
                if (!host.ContentClosed)
                    return;
            }
            Remove(window);
        }

        private void Remove(DockWindow window)
        {
            var page = window.Parent as TabPage;
            if (page == null || page.Parent == null)
                return;
            tabs.TabPages.Remove(page);
            RaiseActiveWindowChanged();
        }

        private void RaiseActiveWindowChanged()
        {
            if (ActiveWindowChanged != null)
                ActiveWindowChanged(this, new DockWindowEventArgs(ActiveWindow));
        }
    }
}
