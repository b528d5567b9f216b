/*
 * Declares the main window as a DevExpress ribbon form, with fields for a ribbon control holding
 * six pages and their groups of bar buttons and list items, a status bar with three static text
 * items, a tabbed MDI manager, a tray icon with a context menu, and a default look-and-feel
 * component. A static reference, a close flag and a Windows Forms timer hold state for the window
 * beyond its controls. When disposed with disposing true, the components container is disposed
 * first if it exists, then the base form; on the finalizer path no managed object is touched.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using DevExpress;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Ribbon;
using ZalneNex;
using ZalneNex.Dev;
using ZalneNex.Db;

namespace obriTro
{
    public partial class Main : RibbonForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Status bar docked at the bottom of the ribbon form; the three BarStaticItem fields are
        /// non-clickable text items that suit status display.
        /// </summary>
        private RibbonStatusBar ribbonStatusBar1;
        /// <summary>
        /// Ribbon control that owns the pages, page groups and bar items declared below; a bar item
        /// only appears once it is placed in a page group or the application menu.
        /// </summary>
        private RibbonControl ribbonControl1;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonPage ribbonPage2;
        private RibbonPage ribbonPage3;
        private RibbonPage ribbonPage4;
        private RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private RibbonPageGroup ribbonPageGroup3;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem10;
        private RibbonPageGroup ribbonPageGroup4;
        /// <summary>
        /// DevExpress manager that shows MDI child forms as tabs rather than as floating child
        /// windows.
        /// </summary>
        private XtraTabbedMdiManager xtraTabbedMdiManager1;
        private BarButtonItem barButtonItem11;
        private BarStaticItem barStaticItem1;
        private BarStaticItem barStaticItem2;
        private BarStaticItem barStaticItem3;
        /// <summary>
        /// Tray icon; Windows shows it only while it is visible and has an icon set, and it can
        /// linger in the tray after exit until it is hidden or disposed.
        /// </summary>
        private NotifyIcon notifyIcon1;
        private BarButtonItem barButtonItem12;
        private BarButtonItem barButtonItem13;
        /// <summary>
        /// Component that sets the default skin for DevExpress controls across the whole
        /// application, not only for this form.
        /// </summary>
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        /// <summary>
        /// List item whose entries appear as a drop-down of strings; the item tells which entry the
        /// user picked.
        /// </summary>
        private BarListItem barListItem1;
        private RibbonPage ribbonPage5;
        private RibbonPageGroup ribbonPageGroup5;
        private RibbonPageGroup ribbonPageGroup6;
        private RibbonPageGroup ribbonPageGroup7;
        private BarButtonItem barButtonItem14;
        private BarButtonItem barButtonItem15;
        private BarButtonItem barButtonItem16;
        private BarButtonItem barButtonItem17;
        private BarButtonItem barButtonItem18;
        private BarButtonItem barButtonItem19;
        private BarButtonItem barButtonItem20;
        private BarButtonItem barButtonItem21;
        private ApplicationMenu applicationMenu1;
        private BarButtonItem barButtonItem22;
        private BarButtonItem barButtonItem23;
        private BarButtonItem barButtonItem24;
        private BarButtonItem barButtonItem25;
        private RibbonPageGroup ribbonPageGroup8;
        private RibbonPageGroup ribbonPageGroup9;
        private BarButtonItem barButtonItem26;
        private BarButtonItem barButtonItem27;
        private BarButtonItem barButtonItem28;
        private BarButtonItem barButtonItem29;
        private BarButtonItem barButtonItem30;
        private BarButtonItem barButtonItem31;
        private BarButtonItem barButtonItem32;
        private BarButtonItem barButtonItem33;
        private BarButtonItem barButtonItem34;
        private BarButtonItem barButtonItem35;
        /// <summary>
        /// Popup menu with three items and a separator line; a menu of this kind is usually
        /// attached to the tray icon.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator1;
        private RibbonPageGroup ribbonPageGroup10;
        private BarButtonItem barButtonItem36;
        private BarListItem barListItem2;
        private BarButtonItem barButtonItem37;
        private BarButtonItem barButtonItem38;
        private RibbonPage ribbonPage6;
        private RibbonPageGroup ribbonPageGroup11;
        private BarButtonItem barButtonItem39;
        private BarButtonItem barButtonItem40;
        private RibbonPageGroup ribbonPageGroup12;
        private BarButtonItem barButtonItem41;
        private BarButtonItem barButtonItem42;
        private RibbonPageGroup ribbonPageGroup13;
        private BarButtonItem barButtonItem43;
        private BarButtonItem barButtonItem44;
        private RibbonPageGroup ribbonPageGroup14;
        private BarButtonItem barButtonItem45;
        private BarButtonItem barButtonItem46;
        private RibbonPageGroup ribbonPageGroup15;
        private BarButtonItem barButtonItem47;
        private BarButtonItem barButtonItem48;
        private BarButtonItem barButtonItem49;
        private RibbonPageGroup ribbonPageGroup16;
        private BarButtonItem barButtonItem50;
        private BarListItem barListItem3;
        private BarListItem barListItem4;
        private RibbonPageGroup ribbonPageGroup17;
        private BarButtonItem barButtonItem51;
        private BarButtonItem barButtonItem52;
        private BarListItem barListItem5;
        private BarListItem barListItem6;
        private BarButtonItem barButtonItem53;
        private BarButtonItem barButtonItem54;
        private RibbonPageGroup ribbonPageGroup18;
        private BarButtonItem barButtonItem55;
        private BarButtonItem barButtonItem56;
        private RibbonPageGroup ribbonPageGroup19;
        private BarListItem barListItem7;

        /// <summary>
        /// Static, so one reference is shared by every Main object; it stays null until assigned
        /// and keeps the form reachable while it is set.
        /// </summary>
        static Main instance;
        /// <summary>
        /// Starts false; being a per-instance field, each window keeps its own value.
        /// </summary>
        bool forceClose = false;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and has its own Timer class.
        /// This timer raises Tick on the UI thread through the message loop, so its handlers can
        /// touch controls directly.
        /// </summary>
        System.Windows.Forms.Timer timer;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {if(disposing&&components!=null)
			components.Dispose();base.Dispose(disposing);}
    }
}
