/*
 * Wraps a DevExpress PdfViewer and its ribbon in a COM-visible WinForms user control, so an APL
 * session can load, search, select and read PDF documents through string and number properties and
 * methods. The constructor builds the viewer ribbon and adds a Skins group, a Links group and a
 * custom Find group. It also wires document events that show or hide the Find group and keep the
 * viewer placed below the ribbon. The search methods turn the viewer's hit rectangles into a 3-row
 * object matrix of page numbers, words and a 4-row coordinate matrix, and Select accepts those
 * coordinates back. The document-facing methods call LicenseGuard.Ensure before touching the
 * viewer, and the many ...Doc methods return the APL help text for each member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraPdfViewer.Bars;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using System.Threading;
using System.Net.Security;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Security.Principal;
using DevExpress.XtraBars.Helpers;
using Microsoft.Win32;

namespace WELROFEN.PdfViewerNet
{
    [ComVisible(true)]
    [Guid(PdfViewerNet.ClassId)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IPdfViewerNet))]
    [ComSourceInterfaces(typeof(IPdfViewerNetEvents))]
    public partial class PdfViewerNet : EmbeddableUserControl, IPdfViewerNet, IProvideClassInfo
    {
        /// <summary>
        /// ClassId feeds the Guid attribute on the class, so it is also the value
        /// typeof(PdfViewerNet).GUID yields in RegisteredDll. Changing it changes both the COM
        /// identity and the registry key that property reads.
        /// </summary>
        public const string ClassId = "1aa4197d-2894-4c11-aff5-b024227d3b65";
        public const string InterfaceId = "54a62348-666e-437b-9233-eae98ceb08fc";
        public const string EventsId = "02b866fd-86d5-4549-bc97-61b5aa0cb926";
        /// <summary>
        /// Composite format patterns for image resource names: string.Format with "Save" gives
        /// "Save_16x16.png" for the small glyph and "Save_32x32.png" for the large one.
        /// </summary>
        private const string glyphImagePath = "{0}_16x16.png";
        private const string largeGlyphImagePath = "{0}_32x32.png";
        /// <summary>
        /// Created by the constructor only when a ribbon page titled "PDF Viewer" is found.
        /// OnPmSkinsPopup refreshes its check state and enabled state each time the skins menu
        /// opens, and OnAllowFormSkinsItemClick reacts to its clicks.
        /// </summary>
        readonly BarCheckItem checkItemAllowFormSkins;
        /// <summary>
        /// Captured from Text during construction. OnPdfViewerDocumentChanged prefixes each loaded
        /// file name to this base text, so it must be read before any document is loaded.
        /// </summary>
        readonly String mainFormText;
        /// <summary>
        /// Folder of this assembly, resolved once in the constructor. GetImage combines ImagesDll
        /// with it, so the images DLL is looked for next to this DLL rather than in the current
        /// directory.
        /// </summary>
        private string currentAssemblyPath;
        /// <summary>
        /// Holds ToolTipController.DefaultController, a shared controller. CreateSuperToolTip sets
        /// its ToolTipStyle, which affects every tooltip shown through that default controller, not
        /// only the ones built here.
        /// </summary>
        private ToolTipController defaultTooltipController;
        /// <summary>
        /// Stays null until ShowFindDialog builds the floating Find form. ShowFindDialog reuses it
        /// while it is not disposed, and CloseFindDialog disposes it and sets it back to null.
        /// </summary>
        private Form findDialog;
        /// <summary>
        /// Built by AddFindPageGroup and kept hidden until a document is loaded.
        /// PdfViewer_DocumentChanged shows it, PdfViewer_DocumentClosing hides it, and
        /// FocusSearchBox does nothing while it is hidden.
        /// </summary>
        private RibbonPageGroup findPageGroup;
        private RibbonPageGroup linksPageGroup;
        /// <summary>
        /// The EditValue of these three ribbon editors holds the current search text and the two
        /// search options. BtnNext_ItemClick and BtnPrevious_ItemClick read them, and the floating
        /// Find dialog writes into them before it triggers a search.
        /// </summary>
        private BarEditItem txtSearch;
        private BarEditItem ckCaseSensitive;
        private BarEditItem ckWholeWordsOnly;
        /// <summary>
        /// Both repository items are created in AddFindPageGroup. ShowFindDialog reuses their
        /// Caption as check box text, so the Find group must exist before that dialog can be built.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        /// <summary>
        /// Backing field of EventsFireInAPL. BtnOpenLink_ItemClick reads it to decide whether,
        /// after raising ButtonItemClick, the control also opens the selected link itself.
        /// </summary>
        private bool eventsFireInAPL;
        /// <summary>
        /// The text last given to SkinStyle, or the constructor's initial skin name. It is stored
        /// as given, so reading SkinStyle returns the caller's spelling, not the skin name actually
        /// applied.
        /// </summary>
        private string skinStyle;
        /// <summary>
        /// File names that GetImage resolves in currentAssemblyPath. When ImagesDll names the old
        /// file and that file is missing, the new name is tried instead, so the old name keeps
        /// working once only the new file is installed.
        /// </summary>
        private const string NewImagesDll = "WELROFEN.RibbonDXNet.Images.dll";
        private const string OldImagesDll = "WELROFEN.Objects.RibbonDX.Images.dll";

        /// <summary>
        /// Win32 SetParent import. SetLastError lets Marshal.GetLastWin32Error report the failure
        /// code after a call that returns IntPtr.Zero.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetParent", SetLastError = true)]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        /// <summary>
        /// Answers a COM client's request for the coclass type information by handing this class's
        /// type to ComClassInfo.GetClassInfo and returning its HRESULT unchanged.
        /// </summary>
        int IProvideClassInfo.GetClassInfo(out System.Runtime.InteropServices.ComTypes.ITypeInfo typeInfo)
        {
            return ComClassInfo.GetClassInfo(typeof(PdfViewerNet), out typeInfo);
        }

        //
        // Summary:
        //     Represents the method that handles an event that has no event data.
        [ComVisible(false)]
        public delegate void ClickEventHandler();

        //
        // Summary:
        //     Represents the method that handles an event that has no event data.
        [ComVisible(false)]
        public delegate void DblClickEventHandler();
        /// <summary>
        /// Carries one string, the name built by GetFullButtonName from the page, group and caption
        /// joined by underscores, for example "PDF Viewer_Links_Open Link".
        /// </summary>
        [ComVisible(false)]
        public delegate void ButtonItemClickEvent(String buttonName);

        /// <summary>
        /// A parameterless event with the same name as Control.Click, so COM clients see a handler
        /// with no arguments. Viewer_Click raises it only when a handler is attached.
        /// </summary>
        public event ClickEventHandler Click;
        /// <summary>
        /// An event used to notify COM clients that the mouse has been double-clicked within the viewer.
        /// </summary>
        public event DblClickEventHandler DblClick;
        /// <summary>
        /// Created along with the instance so the constructor can fill it. It ends up holding the
        /// Allow Form Skins check item, followed by the skin entries that
        /// SkinHelper.InitSkinPopupMenu adds.
        /// </summary>
        private readonly DevExpress.XtraBars.PopupMenu popupSkins = new DevExpress.XtraBars.PopupMenu();
        /// <summary>
        /// The constructor subscribes Viewer_ButtonItemClick to this event, so it always has at
        /// least one handler and BtnOpenLink_ItemClick can raise it without a null check.
        /// </summary>
        public event ButtonItemClickEvent ButtonItemClick;
        /// <summary>
        /// The empty string means "use the default caption"; the MessageBoxCaption getter builds
        /// that default from Version.
        /// </summary>
        private string messageBoxCaption = "";

        /// <summary>
        /// One search hit before it is flattened for COM, hidden from COM clients. The page number,
        /// the texts of the found words, and a matrix of hit rectangles with one column per
        /// rectangle.
        /// </summary>
        [ComVisible(false)]
        public class FindResult
        {
            public int PageNumber { get; set; }
            public string[] Words { get; set; }
            /// <summary>
            /// Rows per column, as the Find methods fill them: 0 is Top minus Height, 1 is Left, 2
            /// is Top, 3 is Left plus Width, each rounded to two decimals.
            /// </summary>
            public double[,] Positions { get; set; }
        }

        /// <summary>
        /// Construction is serialized on WinFormsSetup.CreateGate, so two threads that share that
        /// gate never build instances at the same time. The gate is released in finally even when a
        /// step throws.
        /// </summary>
        public PdfViewerNet()
        {
            // Monitor.Enter stays outside the try block: if entering failed, the finally would
            // otherwise call Monitor.Exit on a lock this thread does not hold.
            Monitor.Enter(WinFormsSetup.CreateGate);
            try
            {
                // WinFormsSetup.Ensure runs inside the gate and before InitializeComponent, so
                // whatever it prepares is in place before the first control of this instance is
                // created.
                WinFormsSetup.Ensure();
            InitializeComponent();
            // Lets a host that sizes by preferred size both grow and shrink the control instead of
            // only growing it.
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Resolved before anything can ask GetImage for an image, since GetImage combines this
            // folder with ImagesDll.
            currentAssemblyPath = GetCurrentAssemblyPath();
            // Goes through the property: with false the setter only stores the flag, so the Open
            // Link button starts out opening links itself.
            EventsFireInAPL = false;
            // Creator and producer strings the viewer records as document metadata; both are fixed
            // text.
            pdfViewer.DocumentCreator = "PDF Viewer";
            pdfViewer.DocumentProducer = "Developer Express Inc., 26.1.5.0";
            // Sets the skin of UserLookAndFeel.Default, which is shared by every DevExpress
            // control that uses the default look and feel in the process, not just this one.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Visual Studio 2013 Light");
            // Keeps the field in step with the skin just applied, so SkinStyle reads back this
            // name before any caller sets it.
            skinStyle = "Visual Studio 2013 Light";
            // Builds the viewer's ribbon pages. The page loop below, GetGroup, GetButton and every
            // Pages[0] access in this class rely on those pages existing after this call.
            pdfViewer.CreateRibbon();
            defaultTooltipController = ToolTipController.DefaultController;
            // Default images DLL name; GetImage reads it at each call, so a caller can change it
            // later.
            ImagesDll = NewImagesDll;
            // Looks for the first page titled exactly "PDF Viewer", adds the skins popup and a
            // Skins group to it, then stops. When no page has that title, nothing is added and
            // checkItemAllowFormSkins stays null.
            foreach (RibbonPage page in ribbonControl.Pages)
            {
                if (page.Text == "PDF Viewer")
                {
                    // BeginUpdate and EndUpdate bracket the popup changes, so the menu is rebuilt
                    // once and not after each added item.
                    popupSkins.BeginUpdate();
                    popupSkins.Ribbon = ribbonControl;
                    // Created on the ribbon's own bar manager, so the check item belongs to the
                    // same manager as the other ribbon items.
                    checkItemAllowFormSkins = new BarCheckItem(ribbonControl.Manager);
                    checkItemAllowFormSkins.Caption = "Allow Form Skins";
                    checkItemAllowFormSkins.ItemClick += OnAllowFormSkinsItemClick;
                    popupSkins.AddItem(checkItemAllowFormSkins);
                    DevExpress.XtraBars.Helpers.SkinHelper.InitSkinPopupMenu(popupSkins);
                    // Index 0 is the Allow Form Skins item added first and index 1 is the first
                    // entry InitSkinPopupMenu added after it. BeginGroup draws a separator between
                    // the check item and the skin list.
                    popupSkins.ItemLinks[1].BeginGroup = true;
                    popupSkins.EndUpdate();
                    popupSkins.Popup += OnPmSkinsPopup;
                    // The group takes the gallery's caption, "Skins", from the designer. Its
                    // caption button opens popupSkins through OnSkinsPageCaptionButtonClick.
                    var skinsPageGroup = new RibbonPageGroup(ribbonGallerySkins.Caption);
                    DevExpress.XtraBars.Helpers.SkinHelper.InitSkinGallery(ribbonGallerySkins, true);
                    skinsPageGroup.CaptionButtonClick += OnSkinsPageCaptionButtonClick;
                    skinsPageGroup.ItemLinks.Add(ribbonGallerySkins);
                    // The group is appended after the page's existing groups.
                    page.Groups.AddRange(new[] { skinsPageGroup });
                    break;
                }
            }
            // Hides the page headers; the setter also places the viewer 93 pixels down, but the
            // next lines replace that placement.
            ShowPageHeaders = false;
            // mainFormText is read here, after the ribbon setup and before any document exists, so
            // it holds the control's own text.
            mainFormText = this.Text;
            // Two DocumentChanged handlers are attached: this one sets the title, and
            // PdfViewer_DocumentChanged further down shows the Find group. Both run on each
            // document change, in the order they were subscribed.
            pdfViewer.DocumentChanged += OnPdfViewerDocumentChanged;
            pdfViewer.UriOpening += OnPdfViewerUriOpening;
            // These two lines run after ShowPageHeaders, so at the end of construction the viewer
            // sits right under the ribbon's measured height and fills the rest of the control.
            // Later layout changes use the fixed offsets 20, 93 and 113.
            pdfViewer.Location = new Point(0, ribbonControl.Height);
            pdfViewer.Size = new Size(this.Width, this.Height - ribbonControl.Height);
            // GetGroup and GetButton match captions exactly. The viewer's own Find item is taken
            // out of the Navigation group, and the Find group built by AddFindPageGroup takes its
            // place.
            RibbonPageGroup navigationPageGroup = GetGroup("PDF Viewer", "Navigation");
            PdfFindTextBarItem btnFind = (PdfFindTextBarItem)GetButton("PDF Viewer", "Navigation", "Find");
            navigationPageGroup.ItemLinks.Remove(btnFind);
            // Both helpers append to the first ribbon page, so the Links group comes before the
            // Find group in that page.
            AddLinksPageGroup();
            AddFindPageGroup();
            // Re-places the viewer each time the ribbon is minimized or restored.
            ribbonControl.MinimizedChanged += RibbonControl_MinimizedChanged;
            pdfViewer.DocumentChanged += PdfViewer_DocumentChanged;
            pdfViewer.DocumentClosing += PdfViewer_DocumentClosing;

            // Hides whichever group sits at index 1 of the first page once the groups above have
            // been added. The index is positional, so adding, removing or reordering groups
            // earlier in the constructor changes which group this line hides.
            ribbonControl.Pages[0].Groups[1].Visible = false;

            // Gives ButtonItemClick a handler from the start, so raising it never meets a null
            // delegate.
            this.ButtonItemClick += new ButtonItemClickEvent(Viewer_ButtonItemClick);

            // Fixes navigation panes already inside the viewer; the ControlAdded subscription on
            // the next line handles panes the viewer adds later.
            ResizePaneLive();
            pdfViewer.ControlAdded += PdfViewer_ControlAdded;
            }
            catch (Exception ex)
            {
                // The failure is logged and then rethrown with a bare throw, which keeps the
                // original stack trace for the COM caller.
                WinFormsSetup.LogCreateError(ex);
                throw;
            }
            finally
            {
                Monitor.Exit(WinFormsSetup.CreateGate);
            }
        }

        /// <summary>
        /// Turns DisableLiveResize off on each navigation pane that is a direct child of the
        /// viewer; panes nested deeper are not reached.
        /// </summary>
        private void ResizePaneLive()
        {
            foreach (var c in pdfViewer.Controls)
            {
                if (c is DevExpress.XtraBars.Navigation.NavigationPane pane && pane.DisableLiveResize)
                    pane.DisableLiveResize = false;
            }
        }

        /// <summary>
        /// Runs again whenever the viewer gains a child, because its navigation pane can be created
        /// after construction.
        /// </summary>
        private void PdfViewer_ControlAdded(object sender, ControlEventArgs e)
        {
            ResizePaneLive();
        }

        /// <summary>
        /// Ctrl+F is taken over only when IsHosted is true. It then returns true even if
        /// FocusSearchBox changed nothing, so the key goes no further; every other key, and Ctrl+F
        /// when not hosted, goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.F) && IsHosted)
            {
                FocusSearchBox();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Moves focus to the ribbon search box, but only while a document is open and the ribbon
        /// is visible, not minimized and showing the Find group.
        /// </summary>
        private void FocusSearchBox()
        {
            try
            {
                if (!pdfViewer.IsDocumentOpened || !ribbonControl.Visible || ribbonControl.Minimized || !findPageGroup.Visible)
                    return;
                // The Find group was added to Pages[0], so that page must be selected before its
                // editor can take focus.
                if (ribbonControl.SelectedPage != ribbonControl.Pages[0])
                    ribbonControl.SelectedPage = ribbonControl.Pages[0];
                // Focuses the first visible link of the search item and opens its editor, so
                // typing goes straight into the search text.
                foreach (object obj in txtSearch.Links)
                {
                    if (obj is BarEditItemLink editLink && editLink.Visible)
                    {
                        editLink.Focus();
                        editLink.ShowEditor();
                        break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Attaches ValidationHandler to each control added, through
        /// ActiveXControlHelpers.WireUpHandlers, so that focus leaving a child can start the Leave
        /// and validation sequence.
        /// </summary>
        private void Viewer_ControlAdded(object sender, ControlEventArgs e)
        {
            ActiveXControlHelpers.WireUpHandlers(e.Control, new EventHandler(ValidationHandler));
        }

        /// <summary>
        /// Focus handling on LostFocus is left to ActiveXControlHelpers.HandleFocus.
        /// </summary>
        private void Viewer_LostFocus(object sender, EventArgs e)
        {
            ActiveXControlHelpers.HandleFocus(this);
        }

        /// <summary>
        /// Raises Leave, Validating and Validated the way WinForms would at a form boundary, but
        /// only once focus has really left the control.
        /// </summary>
        internal void ValidationHandler(object sender, EventArgs e)
        {
            // While any child still holds focus, focus has only moved inside the control, so
            // nothing is raised.
            if (this.ContainsFocus)
                return;
            OnLeave(e);
            if (this.CausesValidation)
            {
                CancelEventArgs cancelEventArgs = new CancelEventArgs();
                OnValidating(cancelEventArgs);
                // A cancelled Validating puts focus back on the active control and skips
                // Validated. When Cancel is set but no control is active, the code falls through
                // and Validated is still raised.
                if (cancelEventArgs.Cancel && ActiveControl != null)
                {
                    ActiveControl.Focus();
                    return;
                }
                OnValidated(e);
            }
        }

        /// <summary>
        /// Message 7 always raises Enter. Message 528 raises Enter only when its wParam is 513 or
        /// 516 and focus is not already inside, so Enter is not raised again for a control that
        /// already has focus.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 7)
                OnEnter(EventArgs.Empty);
            else if (m.Msg == 528 && (m.WParam.ToInt32() == 513 || m.WParam.ToInt32() == 516) && !ContainsFocus)
                OnEnter(EventArgs.Empty);
            // Message 2 disposes the control unless it is already disposed, disposing, or
            // recreating its handle. During a handle recreation this message must not tear the
            // control down.
            if (m.Msg == 2 && !IsDisposed && !Disposing && !RecreatingHandle)
                Dispose();
            // The base handler still runs for every message, including the ones handled above.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Checks IsHandleCreated first, because reading Handle would create the window handle;
        /// before that the property reports 0.
        /// </summary>
        public int hwnd { get { return IsHandleCreated ? (int)Handle : 0; } }
        /// <summary>
        /// The colour is exchanged with COM as an OLE colour integer. ActiveXControlHelpers
        /// converts in both directions, to and from BackColor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BackgroundColor
        {
            get { return ActiveXControlHelpers.GetOleColorFromColor(BackColor); }
            set { BackColor = ActiveXControlHelpers.GetColorFromOleColor(value); }
        }
        /// <summary>
        /// The getter always returns null. The setter warns when given a non-null image, then
        /// clears the base image, so the base class never keeps one.
        /// </summary>
        public override Image BackgroundImage
        {
            get { return null; }
            set
            {
                if (value != null)
                    MessageBox.Show("Setting the background image of an Interop UserControl is not supported, please use a PictureBox instead.", MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                base.BackgroundImage = null;
            }
        }
        // For some reason these are not virtual in the base.
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Enabled { get { return base.Enabled; } set { base.Enabled = value; } }
        /// <summary>
        /// Same OLE colour conversion as BackgroundColor, applied to ForeColor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ForegroundColor
        {
            get { return ActiveXControlHelpers.GetOleColorFromColor(ForeColor); }
            set { ForeColor = ActiveXControlHelpers.GetColorFromOleColor(value); }
        }
        /// <summary>
        /// Passes straight through to the base Visible, exposed here so it can be marked hidden
        /// from designer serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Visible { get { return base.Visible; } set { base.Visible = value; } }


        /// <summary>
        /// Refreshes the control.
        /// </summary>
        public void Refresh() { pdfViewer.Refresh(); }

        /// <summary>
        /// Click is raised only when a handler is attached; it has no arguments.
        /// </summary>
        private void Viewer_Click(object sender, EventArgs e)
        {
            if (Click != null)
                this.Click();
        }

        /// <summary>
        /// Same pattern as Viewer_Click, for DblClick.
        /// </summary>
        private void Viewer_DblClick(object sender, EventArgs e)
        {
            if (DblClick != null)
                this.DblClick();
        }

        /// <summary>
        /// Any border style other than None reads as true, so Fixed3D also reads true; setting true
        /// always selects FixedSingle.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Border
        {
            get
            {
                return BorderStyle != BorderStyle.None;
            }
            set
            {
                if (value)
                    BorderStyle = BorderStyle.FixedSingle;
                else
                    BorderStyle = BorderStyle.None;
            }
        }
        /// <summary>
        /// Passed to AV2ANSI when CreateSuperToolTip converts tooltip text; nothing else in this
        /// class reads it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CalledFromAPL { get; set; }
        /// <summary>
        /// Passes through to the viewer. FindText sets it to 1 before scanning, and Select sets it
        /// to the target page.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentPageNumber
        {
            get { return pdfViewer.CurrentPageNumber; }
            set { pdfViewer.CurrentPageNumber = value; }
        }
        /// <summary>
        /// Passes through to the viewer's default document directory.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DefaultDocumentDirectory
        {
            get { return pdfViewer.DefaultDocumentDirectory; }
            set { pdfViewer.DefaultDocumentDirectory = value; }
        }
        /// <summary>
        /// Passes through to the viewer. LoadDocument bypasses it for URLs and paths containing
        /// "/", which it loads from a stream.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string DocumentFilePath
        {
            get { return pdfViewer.DocumentFilePath; }
            set { pdfViewer.DocumentFilePath = value; }
        }
/// <summary>
        /// EventsFireInAPL lets to define if events should go to APL or be handled by the control itself.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EventsFireInAPL
        {
            get { return eventsFireInAPL; }
            set
            {
                // This stored flag is what BtnOpenLink_ItemClick checks; the walk over the ribbon
                // links below runs only when the value is true.
                eventsFireInAPL = value;
                if (value == true)
                {
                    foreach (RibbonPage page in ribbonControl.Pages)
                    {
                        foreach (RibbonPageGroup group in page.Groups)
                        {
                            foreach (object obj in group.ItemLinks)
                            {
                                if (obj is BarButtonItemLink)
                                {
                                    BarButtonItemLink btnItemLink = (BarButtonItemLink)obj;
                                    btnItemLink.Item.ItemClick += null;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Read-only pass-through. BtnOpenLink_ItemClick checks the same viewer flag before reading
        /// the selected text.
        /// </summary>
        public bool HasSelection
        {
            get
            {
                return pdfViewer.HasSelection;
            }
        }
        /// <summary>
        /// A file name, resolved in currentAssemblyPath, or a full path. Path.Combine returns a
        /// rooted second argument unchanged, so a full path is used as given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ImagesDll { get; set; }
        /// <summary>
        /// Reading returns the ribbon's Visible flag; setting it also moves the viewer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsRibbonVisible
        {
            get { return ribbonControl.Visible; }
            set
            {
                ribbonControl.Visible = value;
                // Reuses the MinimizedChanged handler with null arguments, which that handler
                // never reads, to place the viewer below the ribbon again.
                if (value == true)
                    RibbonControl_MinimizedChanged(ribbonControl, null);
                else
                {
                    // With the ribbon hidden, the viewer takes the control's whole client area
                    // from its top-left corner.
                    pdfViewer.Location = new Point(0, 0);
                    pdfViewer.Size = Size;
                }
            }
        }
        /// <summary>
        /// The caption used by every message box this control shows.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string MessageBoxCaption
        {
            get
            {
                // With Version "2.04" the default caption is "WELROFEN.PdfViewerNet v2.04".
                // Setting "" brings the default back; a null value is returned as null, since only
                // the empty string selects the default.
                if (messageBoxCaption == "")
                    return "WELROFEN.PdfViewerNet v" + Version;
                else
                    return messageBoxCaption;
            }
            set
            {
                messageBoxCaption = value;
            }
        }
        /// <summary>
        /// See https://docs.devexpress.com/WindowsForms/DevExpress.XtraPdfViewer.PdfViewer.NavigationPaneInitialVisibility
        /// for more info.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string NavigationPaneInitialVisibility
        {
            // The four named enum values map to their names; any other value, including the
            // Default member, reads as "Default".
            get
            {
                if (pdfViewer.NavigationPaneInitialVisibility == DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Collapsed)
                    return "Collapsed";
                else if (pdfViewer.NavigationPaneInitialVisibility == DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Expanded)
                    return "Expanded";
                else if (pdfViewer.NavigationPaneInitialVisibility == DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Hidden)
                    return "Hidden";
                else if (pdfViewer.NavigationPaneInitialVisibility == DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Visible)
                    return "Visible";
                else return "Default";
            }
            set
            {
                // Lower-cased and trimmed before matching, so " Expanded " selects Expanded. Any
                // other text selects Default, and a null argument throws at ToLower.
                switch (value.ToLower().Trim())
                {
                    case "collapsed":
                        pdfViewer.NavigationPaneInitialVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Collapsed;
                        break;
                    case "expanded":
                        pdfViewer.NavigationPaneInitialVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Expanded;
                        break;
                    case "hidden":
                        pdfViewer.NavigationPaneInitialVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Hidden;
                        break;
                    case "visible":
                        pdfViewer.NavigationPaneInitialVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Visible;
                        break;
                    default:
                        pdfViewer.NavigationPaneInitialVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Default;
                        break;
                }
            }
        }
        /// <summary>
        /// See https://docs.devexpress.com/WindowsForms/DevExpress.XtraPdfViewer.PdfViewer.NavigationPaneVisibility
        /// for more info.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string NavigationPaneVisibility
        {
            // Same name mapping as NavigationPaneInitialVisibility, applied to the pane's current
            // visibility instead of its initial one.
            get
            {
                if (pdfViewer.NavigationPaneVisibility == DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Collapsed)
                    return "Collapsed";
                else if (pdfViewer.NavigationPaneVisibility == DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Expanded)
                    return "Expanded";
                else if (pdfViewer.NavigationPaneVisibility == DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Hidden)
                    return "Hidden";
                else if (pdfViewer.NavigationPaneVisibility == DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Visible)
                    return "Visible";
                else return "Default";
            }
            set
            {
                // Same matching as the initial-visibility setter: case and surrounding spaces are
                // ignored, unknown text selects Default, and null throws.
                switch (value.ToLower().Trim())
                {
                    case "collapsed":
                        pdfViewer.NavigationPaneVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Collapsed;
                        break;
                    case "expanded":
                        pdfViewer.NavigationPaneVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Expanded;
                        break;
                    case "hidden":
                        pdfViewer.NavigationPaneVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Hidden;
                        break;
                    case "visible":
                        pdfViewer.NavigationPaneVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Visible;
                        break;
                    default:
                        pdfViewer.NavigationPaneVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Default;
                        break;
                }
            }
        }
        /// <summary>
        /// Returns a new array on each read, holding the five names both visibility setters
        /// recognise.
        /// </summary>
        public string[] NavigationPaneVisibilities
        {
            get
            {
                return new string[] { "Collapsed", "Expanded", "Hidden", "Visible", "Default" };
            }
        }
        /// <summary>
        /// Lets you set which page of the navigation pane (thumbnails, bookmarks,
        /// attachments, comments, signatures, layers) is shown. Reading returns the
        /// currently selected page.
        /// See https://docs.devexpress.com/WindowsForms/DevExpress.XtraPdfViewer.PdfViewer.NavigationPaneSelectedPage
        /// for more info.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string NavigationPaneSelectedPage
        {
            // The enum member name as text, so reading after setting "bookmarks" yields
            // "Bookmarks" in the enum's own casing.
            get { return pdfViewer.NavigationPaneSelectedPage.ToString(); }
            set
            {
                DevExpress.XtraPdfViewer.PdfNavigationPanePage page;
                // A null value is turned into "" so it reaches the default branch and raises the
                // ArgumentException rather than a NullReferenceException; matching ignores case
                // and surrounding spaces.
                switch ((value ?? "").ToLower().Trim())
                {
                    case "thumbnails":
                        page = DevExpress.XtraPdfViewer.PdfNavigationPanePage.Thumbnails;
                        break;
                    case "bookmarks":
                        page = DevExpress.XtraPdfViewer.PdfNavigationPanePage.Bookmarks;
                        break;
                    case "attachments":
                        page = DevExpress.XtraPdfViewer.PdfNavigationPanePage.Attachments;
                        break;
                    case "comments":
                        page = DevExpress.XtraPdfViewer.PdfNavigationPanePage.Comments;
                        break;
                    case "signatures":
                        page = DevExpress.XtraPdfViewer.PdfNavigationPanePage.Signatures;
                        break;
                    case "layers":
                        page = DevExpress.XtraPdfViewer.PdfNavigationPanePage.Layers;
                        break;
                    default:
                        throw new ArgumentException(
                            "NavigationPaneSelectedPage: unknown value '" + value +
                            "' (use Thumbnails, Bookmarks, Attachments, Comments, Signatures or Layers)");
                }

                // The navigation pane is raised to Expanded first when it is neither
                // Expanded nor Visible, so that the selected page can be shown.
                if (pdfViewer.NavigationPaneVisibility != DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Expanded &&
                    pdfViewer.NavigationPaneVisibility != DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Visible)
                    pdfViewer.NavigationPaneVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Expanded;

                pdfViewer.NavigationPaneSelectedPage = page;
            }
        }

        /// <summary>
        /// Read-only pass-through to the viewer's page count.
        /// </summary>
        public int PageCount { get { return pdfViewer.PageCount; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowPageHeaders
        {
            // Reads true only for the Show mode; any other ShowPageHeadersMode value reads false.
            get { return this.ribbonControl.ShowPageHeadersMode == ShowPageHeadersMode.Show; }
            set
            {
                // The viewer's top edge is fixed at 113 pixels with headers shown and 93 without.
                // With the designer height of 644, hiding headers gives a viewer 551 pixels high;
                // RibbonControl_MinimizedChanged uses the same two offsets.
                if (value == true)
                {
                    this.ribbonControl.ShowPageHeadersMode = ShowPageHeadersMode.Show;
                    pdfViewer.Top = 113;
                    pdfViewer.Height = this.Height - 113;
                }
                else
                {
                    this.ribbonControl.ShowPageHeadersMode = ShowPageHeadersMode.Hide;
                    pdfViewer.Top = 93;
                    pdfViewer.Height = this.Height - 93;
                }
            }
        }
/// <summary>
        /// Returns or set the skin to be used by the viewer (see below)
        /// DevExpress Style
        /// DevExpress Dark Style
        /// Office 2016 Colorful
        /// Office 2016 Dark
        /// Office 2016 Black
        /// Office 2013 White
        /// Office 2013 Dark Gray
        /// Office 2013 Light Gray
        /// Office 2010 Blue
        /// Office 2010 Black
        /// Office 2010 Silver
        /// Visual Studio 2013 Blue
        /// Visual Studio 2013 Dark
        /// Visual Studio 2013 Light
        /// Seven Classic
        /// Visual Studio 2010
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SkinStyle
        {
            // Returns the text as last set, not the applied skin name.
            get { return skinStyle; }
            set
            {
                // Matching trims and lower-cases the value, so " office 2016 dark " applies
                // "Office 2016 Dark". Unmatched text applies Visual Studio 2013 Light, and a null
                // value throws at Trim.
                switch (value.Trim().ToLower())
                {
                    case "devexpress style":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");
                        break;
                    case "devexpress dark style":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Dark Style");
                        break;
                    case "office 2016 colorful":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2016 Colorful");
                        break;
                    case "office 2016 dark":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2016 Dark");
                        break;
                    case "office 2016 black":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2016 Black");
                        break;
                    case "office 2013 white":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2013 White");
                        break;
                    case "office 2013 dark gray":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2013 Dark Gray");
                        break;
                    case "office 2013 light gray":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2013 Light Gray");
                        break;
                    case "office 2010 blue":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2010 Blue");
                        break;
                    case "office 2010 black":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2010 Black");
                        break;
                    case "office 2010 silver":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2010 Silver");
                        break;
                    case "visual studio 2013 blue":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Visual Studio 2013 Blue");
                        break;
                    case "visual studio 2013 dark":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Visual Studio 2013 Dark");
                        break;
                    case "visual studio 2013 light":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Visual Studio 2013 Light");
                        break;
                    case "seven classic":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Seven Classic");
                        break;
                    case "visual studio 2010":
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Visual Studio 2010");
                        break;
                    default:
                        DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Visual Studio 2013 Light");
                        break;
                }
                // The raw value is stored even when it fell to the default branch: setting "xyz"
                // applies Visual Studio 2013 Light but reads back "xyz".
                skinStyle = value;
            }
        }
        /// <summary>
        /// Builds a new array on each read; the 16 names are the same ones the SkinStyle switch
        /// recognises.
        /// </summary>
        public string[] SkinStyles
        {
            get
            {
                return new string[]
                {
                    "DevExpress Style",
                    "DevExpress Dark Style",
                    "Office 2016 Colorful",
                    "Office 2016 Dark",
                    "Office 2016 Black",
                    "Office 2013 White",
                    "Office 2013 Dark Gray",
                    "Office 2013 Light Gray",
                    "Office 2010 Blue",
                    "Office 2010 Black",
                    "Office 2010 Silver",
                    "Visual Studio 2013 Blue",
                    "Visual Studio 2013 Dark",
                    "Visual Studio 2013 Light",
                    "Seven Classic",
                    "Visual Studio 2010"
                };
            }
        }
        /// <summary>
        /// Major version, a dot, then the minor version padded to two digits: 2.4 gives "2.04" and
        /// 2.12 gives "2.12". The build and revision numbers are left out.
        /// </summary>
        public string Version
        {
            get
            {
                var v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return v.Major.ToString() + "." + v.Minor.ToString("D2");
            }
        }
        // Full name of the registered dll, read from HKCR CLSID\{GUID of PdfViewerNet}\InprocServer32;
        // a .comhost.dll suffix is switched to .dll.
        public string RegisteredDll
        {
            get
            {
                // The "B" format puts the GUID in braces with hyphens, and ToUpperInvariant makes
                // its letters upper case, which is the spelling used for CLSID subkeys.
                var guid = typeof(PdfViewerNet).GUID.ToString("B").ToUpperInvariant();
                // The key is read through the registry view of the running process; the using
                // block closes it, and a null key is allowed.
                using (var key = Registry.ClassesRoot.OpenSubKey("CLSID\\" + guid + "\\InprocServer32"))
                {
                    // The default value of InprocServer32 holds the server path. A missing key or
                    // an empty value both yield "".
                    var path = key?.GetValue("") as string;
                    if (string.IsNullOrEmpty(path)) return "";
                    const string suffix = ".comhost.dll";
                    // A registered "dir\X.comhost.dll" is reported as "dir\X.dll", the managed
                    // assembly next to the COM host; any other path is returned as found.
                    return path.EndsWith(suffix, StringComparison.OrdinalIgnoreCase)
                        ? path.Substring(0, path.Length - suffix.Length) + ".dll"
                        : path;
                }
            }
        }
        // Folder of the registered dll: text up to and including the last backslash, or empty when not registered.
        public string RegisterFolder
        {
            get
            {
                // Keeps everything up to and including the last backslash, so "dir\X.dll" gives
                // "dir\". With no backslash, or when not registered, the result is "".
                var full = RegisteredDll;
                var i = full.LastIndexOf('\\');
                return i >= 0 ? full.Substring(0, i + 1) : "";
            }
        }
        /// <summary>
        /// Gets the zoom factor of the pdf viewer control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ZoomFactor
        {
            // Widens the viewer's float to double on read and narrows to float on write, so a
            // value such as 0.1 reads back with float precision.
            get { return Convert.ToDouble(pdfViewer.ZoomFactor); }
            set { pdfViewer.ZoomFactor = (float)value; }
        }
/// <summary>
        /// Gets the zoom mode of the pdf viewer control, which is one of
        /// ActualSize
        /// Custom
        /// FitToVisible
        /// FitToWidth
        /// PageLevel
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ZoomMode
        {
            get
            {
                // Each mode maps to its own name; any other value reads as "ActualSize".
                switch (pdfViewer.ZoomMode)
                {
                    case PdfZoomMode.ActualSize:
                        return "ActualSize";
                    case PdfZoomMode.Custom:
                        return "Custom";
                    case PdfZoomMode.FitToVisible:
                        return "FitToVisible";
                    case PdfZoomMode.FitToWidth:
                        return "FitToWidth";
                    case PdfZoomMode.PageLevel:
                        return "PageLevel";
                    default:
                        return "ActualSize";
                }
            }
            set
            {
                // Only surrounding spaces and case are ignored, so "fit to width" with inner
                // spaces does not match and falls to ActualSize.
                switch (value.Trim().ToLower())
                {
                    case "actualsize":
                        pdfViewer.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.ActualSize;
                        break;
                    case "custom":
                        pdfViewer.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.Custom;
                        break;
                    case "fittovisible":
                        pdfViewer.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.FitToVisible;
                        break;
                    case "fittowidth":
                        pdfViewer.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.FitToWidth;
                        break;
                    case "pagelevel":
                        pdfViewer.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.PageLevel;
                        break;
                    default:
                        pdfViewer.ZoomMode = DevExpress.XtraPdfViewer.PdfZoomMode.ActualSize;
                        break;
                }
            }
        }
        /// <summary>
        /// A new array on each read, holding the five names the ZoomMode setter recognises.
        /// </summary>
        public string[] ZoomModes { get { return new string[] { "ActualSize", "Custom", "FitToVisible", "FitToWidth", "PageLevel" }; } }

        // Who the product is licensed to, for About: the licensee name held in the key,
        // the trial length (from the TrialDays assembly metadata) during the free trial,
        // or "(no licence key)" when the free trial has already run out.
        static string AboutLicensedTo(int days)
        {
            // With a valid licence, the licensee name from the key is shown, or a placeholder when
            // that name is empty.
            if (WELROFEN.Licensing.LicenseGuard.IsLicensed())
            {
                var who = WELROFEN.Licensing.LicenseGuard.Licensee();
                return who.Length > 0 ? who : "(no name in the key)";
            }
            // Without a licence, zero or fewer days left means the trial is over.
            if (days <= 0) return "(no licence key)";
            // Takes the first AssemblyMetadataAttribute whose key is WELROFEN.Licensing.TrialDays:
            // a value of "30" gives "30-day trial". Without such an attribute the text is just
            // "trial".
            foreach (System.Reflection.AssemblyMetadataAttribute m in
                 System.Reflection.Assembly.GetExecutingAssembly()
                     .GetCustomAttributes(typeof(System.Reflection.AssemblyMetadataAttribute), false))
                if (m.Key == "WELROFEN.Licensing.TrialDays") return m.Value + "-day trial";
            return "trial";
        }

        // APL  'pdf'⎕wi 'XAbout'
        public void About()
        {
            // Uses the assembly's simple name as both the product line and the box title, and does
            // not call LicenseGuard.Ensure, so it also works without a licence.
            var pn = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            var reg = RegisteredDll;
            // Read once and used for both the Licensed to line and the Remaining days line, so the
            // two always agree.
            int days = WELROFEN.Licensing.LicenseGuard.DaysRemaining();
            // 36500 days or more is shown as "unlimited"; an empty RegisteredDll is shown as "(not
            // registered)".
            MessageBox.Show(pn + "\nVersion " + Version
                + "\n© Galnobex Consulting"
                + "\n\nLicensed to:       " + AboutLicensedTo(days)
                + "\n" + WELROFEN.Licensing.LicenseGuard.Status()
                + "\nRemaining days:    " + (days >= 36500 ? "unlimited" : days.ToString())
                + "\nRegistered dll:\n" + (reg.Length == 0 ? "(not registered)" : reg),
                pn, MessageBoxButtons.OK, MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1, (MessageBoxOptions)(0x40000 | 0x10000)); // MB_TOPMOST | MB_SETFOREGROUND
        }

        /// <summary>
        /// Checks the licence, then clears the viewer's text selection.
        /// </summary>
        public void ClearSelection()
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            pdfViewer.ClearSelection();
        }

        /// <summary>
        /// Hide, Close and Dispose each use ?. so every step is skipped when no dialog exists. The
        /// finally disposes and clears the field even if Close throws, and any error from Dispose
        /// is swallowed.
        /// </summary>
        public void CloseFindDialog()
        {
            try
            {
                findDialog?.Hide();
                findDialog?.Close();
            }
            finally
            {
                try { findDialog?.Dispose(); findDialog = null; } catch { }
            }
        }

        /// <summary>
        /// Closing raises DocumentClosing, whose handler hides the Find group.
        /// </summary>
        public void CloseDocument()
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            pdfViewer.CloseDocument();
        }

        /// <summary>
        /// One forward search from wherever the viewer's search stands, so calling it again moves
        /// on to the next hit. The result holds at most one column.
        /// </summary>
        public object FindNextText(string text, bool caseSensitive, bool wholeWords)
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            List<FindResult> findResults = new List<FindResult>();
            try
            {
                DevExpress.Pdf.PdfTextSearchParameters parms = new DevExpress.Pdf.PdfTextSearchParameters();
                parms.CaseSensitive = caseSensitive;
                parms.WholeWords = wholeWords;
                parms.Direction = DevExpress.Pdf.PdfTextSearchDirection.Forward;
                // Search results come from the viewer, so each hit also moves its own search
                // position.
                var result = pdfViewer.FindText(text, parms);
                List<string> foundWords = new List<string>();
                List<double[]> foundRectangles = new List<double[]>();
                foreach (var word in result.Words)
                {
                    foundWords.Add(word.Text);
                }

                foreach (var rectangle in result.Rectangles)
                {
                    // With Left 194.88, Top 722.3, Height 31.99 and Width 74.62, the first point
                    // is (194.88, 690.31) and the second (269.5, 722.3). They are read back below
                    // as Y, X, Y, X, giving 690.31 194.88 722.3 269.5.
                    DevExpress.Pdf.PdfDocumentPosition documentLeftTopPosition =
                        new DevExpress.Pdf.PdfDocumentPosition(result.PageNumber,
                        new DevExpress.Pdf.PdfPoint(rectangle.Left, rectangle.Top - rectangle.Height));

                    DevExpress.Pdf.PdfDocumentPosition documentRightBottomPosition =
                        new DevExpress.Pdf.PdfDocumentPosition(result.PageNumber,
                        new DevExpress.Pdf.PdfPoint(rectangle.Left + rectangle.Width, rectangle.Top));

                    foundRectangles.Add(new double[] { documentLeftTopPosition.Point.Y,
                                                       documentLeftTopPosition.Point.X,
                                                       documentRightBottomPosition.Point.Y,
                                                       documentRightBottomPosition.Point.X });
                }
                // One column per hit rectangle, four rows, each rounded to two decimals;
                // Math.Round rounds a midpoint to the even digit, so 2.345 becomes 2.34.
                double[,] positions = new double[4, foundRectangles.Count];
                for (int i = 0; i < foundRectangles.Count; i++)
                {
                    positions[0, i] = Math.Round(foundRectangles[i][0], 2);
                    positions[1, i] = Math.Round(foundRectangles[i][1], 2);
                    positions[2, i] = Math.Round(foundRectangles[i][2], 2);
                    positions[3, i] = Math.Round(foundRectangles[i][3], 2);
                }
                findResults.Add(new FindResult()
                {
                    PageNumber = result.PageNumber,
                    Words = foundWords.ToArray(),
                    Positions = positions
                });
            }
            catch { }
            // Sorting a list of at most one entry changes nothing; it keeps the same flattening
            // steps as FindText.
            findResults = findResults.OrderBy(x => x.PageNumber).ToList();
            // Row 0 holds the page number, row 1 the string array of words, row 2 the 4-by-n
            // positions matrix; a single hit on page 1 gives a 3-by-1 matrix.
            object[,] results = new object[3, findResults.Count];
            for (int i = 0; i < findResults.Count; i++)
            {
                results[0, i] = findResults[i].PageNumber;
                results[1, i] = findResults[i].Words;
                results[2, i] = findResults[i].Positions;
            }
            return results;
        }

        /// <summary>
        /// Same steps as FindNextText, but the search runs backward from the viewer's current
        /// search position.
        /// </summary>
        public object FindPreviousText(string text, bool caseSensitive, bool wholeWords)
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            List<FindResult> findResults = new List<FindResult>();
            try
            {
                DevExpress.Pdf.PdfTextSearchParameters parms = new DevExpress.Pdf.PdfTextSearchParameters();
                parms.CaseSensitive = caseSensitive;
                parms.WholeWords = wholeWords;
                // Backward direction is the only difference from FindNextText.
                parms.Direction = DevExpress.Pdf.PdfTextSearchDirection.Backward;
                var result = pdfViewer.FindText(text, parms);
                List<string> foundWords = new List<string>();
                List<double[]> foundRectangles = new List<double[]>();
                foreach (var word in result.Words)
                {
                    foundWords.Add(word.Text);
                }

                foreach (var rectangle in result.Rectangles)
                {
                    DevExpress.Pdf.PdfDocumentPosition documentLeftTopPosition =
                        new DevExpress.Pdf.PdfDocumentPosition(result.PageNumber,
                        new DevExpress.Pdf.PdfPoint(rectangle.Left, rectangle.Top - rectangle.Height));

                    DevExpress.Pdf.PdfDocumentPosition documentRightBottomPosition =
                        new DevExpress.Pdf.PdfDocumentPosition(result.PageNumber,
                        new DevExpress.Pdf.PdfPoint(rectangle.Left + rectangle.Width, rectangle.Top));

                    foundRectangles.Add(new double[] { documentLeftTopPosition.Point.Y,
                                                       documentLeftTopPosition.Point.X,
                                                       documentRightBottomPosition.Point.Y,
                                                       documentRightBottomPosition.Point.X });
                }
                double[,] positions = new double[4, foundRectangles.Count];
                for (int i = 0; i < foundRectangles.Count; i++)
                {
                    positions[0, i] = Math.Round(foundRectangles[i][0], 2);
                    positions[1, i] = Math.Round(foundRectangles[i][1], 2);
                    positions[2, i] = Math.Round(foundRectangles[i][2], 2);
                    positions[3, i] = Math.Round(foundRectangles[i][3], 2);
                }
                findResults.Add(new FindResult()
                {
                    PageNumber = result.PageNumber,
                    Words = foundWords.ToArray(),
                    Positions = positions
                });
            }
            catch { }
            // At most one entry here too, so the sort only keeps the shared result shape.
            findResults = findResults.OrderBy(x => x.PageNumber).ToList();
            object[,] results = new object[3, findResults.Count];
            for (int i = 0; i < findResults.Count; i++)
            {
                results[0, i] = findResults[i].PageNumber;
                results[1, i] = findResults[i].Words;
                results[2, i] = findResults[i].Positions;
            }
            return results;
        }

        /// <summary>
        /// Collects every hit by resetting to page 1 and repeating forward searches, one result
        /// column per pass.
        /// </summary>
        public object FindText(string text, bool caseSensitive, bool wholeWords)
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            List<FindResult> findResults = new List<FindResult>();
            // Moving to page 1 first makes the forward scan start at the top of the document
            // instead of at the current page.
            pdfViewer.CurrentPageNumber = 1;
            // The loop has no exit other than an exception raised inside the try; each pass that
            // does not throw appends exactly one entry.
            while (true)
            {
                try
                {
                    DevExpress.Pdf.PdfTextSearchParameters parms = new DevExpress.Pdf.PdfTextSearchParameters();
                    parms.CaseSensitive = caseSensitive;
                    parms.WholeWords = wholeWords;
                    parms.Direction = DevExpress.Pdf.PdfTextSearchDirection.Forward;
                    var result = pdfViewer.FindText(text, parms);
                    List<string> foundWords = new List<string>();
                    List<double[]> foundRectangles = new List<double[]>();
                    foreach (var word in result.Words)
                    {
                        foundWords.Add(word.Text);
                    }

                    foreach (var rectangle in result.Rectangles)
                    {
                        DevExpress.Pdf.PdfDocumentPosition documentLeftTopPosition =
                            new DevExpress.Pdf.PdfDocumentPosition(result.PageNumber,
                            new DevExpress.Pdf.PdfPoint(rectangle.Left, rectangle.Top - rectangle.Height));

                        DevExpress.Pdf.PdfDocumentPosition documentRightBottomPosition =
                            new DevExpress.Pdf.PdfDocumentPosition(result.PageNumber,
                            new DevExpress.Pdf.PdfPoint(rectangle.Left + rectangle.Width, rectangle.Top));

                        foundRectangles.Add(new double[] { documentLeftTopPosition.Point.Y,
                                                           documentLeftTopPosition.Point.X,
                                                           documentRightBottomPosition.Point.Y,
                                                           documentRightBottomPosition.Point.X });
                    }
                    double[,] positions = new double[4, foundRectangles.Count];
                    for (int i = 0; i < foundRectangles.Count; i++)
                    {
                        positions[0, i] = Math.Round(foundRectangles[i][0], 2);
                        positions[1, i] = Math.Round(foundRectangles[i][1], 2);
                        positions[2, i] = Math.Round(foundRectangles[i][2], 2);
                        positions[3, i] = Math.Round(foundRectangles[i][3], 2);
                    }
                    findResults.Add(new FindResult()
                    {
                        PageNumber = result.PageNumber,
                        Words = foundWords.ToArray(),
                        Positions = positions
                    });
                }
                catch
                {
                    // The first exception ends the scan, and the hits gathered up to then are
                    // kept.
                    break;
                }
            }
            // OrderBy is a stable sort, so hits on the same page keep the order in which the scan
            // found them.
            findResults = findResults.OrderBy(x => x.PageNumber).ToList();
            object[,] results = new object[3, findResults.Count];
            for (int i = 0; i < findResults.Count; i++)
            {
                results[0, i] = findResults[i].PageNumber;
                results[1, i] = findResults[i].Words;
                results[2, i] = findResults[i].Positions;
            }
            // With no hits a fresh 3-by-0 matrix is returned; the one built above has the same
            // shape.
            if (findResults.Count == 0)
                return new object[3, 0];
            return results;
        }

        /// <summary>
        /// Selects all text, reads it, then clears the selection, so any selection the user had
        /// before the call is lost.
        /// </summary>
        public object GetAllText()
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            pdfViewer.SelectAllText();
            var text = pdfViewer.GetSelectionContent().Text;
            pdfViewer.ClearSelection();
            return text;
        }

        /// <summary>
        /// Returns the viewer's selection text as is, typed as object for COM.
        /// </summary>
        public object GetSelectionContent()
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            return pdfViewer.GetSelectionContent().Text;
        }


        /// <summary>
        /// An empty page name means the first ribbon page. GetItemLink matches captions exactly,
        /// and when nothing matches the call does nothing.
        /// </summary>
        public void HideButton(string pageName, string pageGroupName, string buttonName)
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            if (pageName == "")
                pageName = ribbonControl.Pages[0].Text;
            BarButtonItemLink btnIL = GetItemLink(pageName, pageGroupName, buttonName);
            if (btnIL != null)
                btnIL.Visible = false;
        }

        /// <summary>
        /// Same page-name rule as HideButton; an unmatched group name is ignored.
        /// </summary>
        public void HidePageGroup(string pageName, string pageGroupName)
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            if (pageName == "")
                pageName = ribbonControl.Pages[0].Text;
            RibbonPageGroup pageGroup = GetGroup(pageName, pageGroupName);
            if (pageGroup != null)
                pageGroup.Visible = false;
        }

        /// <summary>
        /// Text containing "http:" or "https:" in any case, or any "/", is read into memory by
        /// DownloadData and loaded from a stream; anything else, such as a backslash path, goes
        /// straight to the viewer.
        /// </summary>
        public void LoadDocument(string path)
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            if (path.ToLower().Contains("http:") || path.ToLower().Contains("https:") || path.Contains("/"))
            {
                // For example "docs/a.pdf" contains "/" and is read here as a local file through
                // DownloadData, while "c:\docs\a.pdf" takes the direct branch.
                byte[] downloaded = DownloadData(path);
                var stream = new MemoryStream(downloaded);
                pdfViewer.LoadDocument(stream);
            }
            else
                pdfViewer.LoadDocument(path);
        }

        // Reads the document referenced by url. A reference that is not an absolute URI is taken
        // as a file path relative to the current folder; files are read from disk, anything else
        // is fetched with an HTTP GET.
        private static byte[] DownloadData(string url)
        {
            // Relative text that is not an absolute URI is made absolute against the current
            // directory, and Uri then marks it as a file.
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
                uri = new Uri(Path.GetFullPath(url));

            // File URIs, including those made just above, are read straight from disk by their
            // local path.
            if (uri.IsFile)
                return File.ReadAllBytes(uri.LocalPath);

            // A new client for each call, disposed on return. .Result blocks the calling thread
            // until the response and its body have arrived.
            using var client = new System.Net.Http.HttpClient();
            using var response = client.SendAsync(new System.Net.Http.HttpRequestMessage(
                System.Net.Http.HttpMethod.Get, uri)).Result;
            // A non-success status code throws, so LoadDocument never receives an error page as
            // document bytes.
            response.EnsureSuccessStatusCode();
            using var memStream = new MemoryStream();
            response.Content.ReadAsStreamAsync().Result.CopyTo(memStream);
            return memStream.ToArray();
        }

        /// <summary>
        /// Takes its coordinates in the same Y, X, Y, X order as the rows of the Find results, so
        /// one positions column, such as 533.92 336.72 549.91 373.68 on page 1, can be passed
        /// straight back.
        /// </summary>
        public void Select(int pageNumber, double startY, double startX, double endY, double endX)
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            // The old selection is cleared first, so only the new area ends up selected.
            pdfViewer.ClearSelection();
            DevExpress.Pdf.PdfDocumentPosition start = new DevExpress.Pdf.PdfDocumentPosition(pageNumber, new DevExpress.Pdf.PdfPoint(startX, startY));
            DevExpress.Pdf.PdfDocumentPosition end = new DevExpress.Pdf.PdfDocumentPosition(pageNumber, new DevExpress.Pdf.PdfPoint(endX, endY));
            // Switches page and scrolls the start position into view before selecting, so the
            // selection is visible on screen.
            pdfViewer.CurrentPageNumber = pageNumber;
            pdfViewer.EnsureVisibility(start);
            pdfViewer.Select(start, end);
        }

        /// <summary>
        /// Builds a small floating form that mirrors the ribbon Find group, or brings the existing
        /// one forward.
        /// </summary>
        public void ShowFindDialog()
        {
            // An existing dialog that is not disposed is reused and brought to the front rather
            // than built twice.
            if (findDialog != null && !findDialog.IsDisposed)
            {
                findDialog.BringToFront();
                return;
            }
            TextBox txtFind = new TextBox { Location = new Point(8, 8), Width = 236 };
            // The check box texts come from the Find group's repository items, so the two search
            // UIs show the same labels.
            CheckBox ckCase = new CheckBox { Text = repositoryItemCheckEdit1.Caption, Location = new Point(8, 36), Width = 110 };
            CheckBox ckWhole = new CheckBox { Text = repositoryItemCheckEdit2.Caption, Location = new Point(124, 36), Width = 130 };
            Button btnPrevious = new Button { Text = "Previous", Location = new Point(88, 64) };
            Button btnNext = new Button { Text = "Next", Location = new Point(169, 64) };
            // Copies the dialog's text and options into the ribbon editors. The Find buttons'
            // handlers read only those editors.
            EventHandler takeOptions = (s, e) =>
            {
                txtSearch.EditValue = txtFind.Text;
                ckCaseSensitive.EditValue = ckCase.Checked;
                ckWholeWordsOnly.EditValue = ckWhole.Checked;
            };
            // Handlers run in the order they were added, so the options are copied before each
            // search starts.
            btnPrevious.Click += takeOptions;
            btnPrevious.Click += (s, e) => BtnPrevious_ItemClick(s, null);
            btnNext.Click += takeOptions;
            btnNext.Click += (s, e) => BtnNext_ItemClick(s, null);
            // Enter triggers Next through AcceptButton. FindForm returns null when the control has
            // no Form ancestor, and the dialog then has no owner.
            findDialog = new Form { Text = "Find", FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false,
                ClientSize = new Size(252, 96), StartPosition = FormStartPosition.CenterParent, Owner = FindForm(), AcceptButton = btnNext };
            findDialog.Controls.AddRange(new Control[] { txtFind, ckCase, ckWhole, btnPrevious, btnNext });
            findDialog.Show();
        }

        /// <summary>
        /// Same lookup as HideButton, but makes the button visible.
        /// </summary>
        public void ShowButton(string pageName, string pageGroupName, string buttonName)
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            if (pageName == "")
                pageName = ribbonControl.Pages[0].Text;
            BarButtonItemLink btnIL = GetItemLink(pageName, pageGroupName, buttonName);
            if (btnIL != null)
                btnIL.Visible = true;
        }


        /// <summary>
        /// Same lookup as HidePageGroup, but makes the group visible.
        /// </summary>
        public void ShowPageGroup(string pageName, string pageGroupName)
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            if (pageName == "")
                pageName = ribbonControl.Pages[0].Text;
            RibbonPageGroup pageGroup = GetGroup(pageName, pageGroupName);
            if (pageGroup != null)
                pageGroup.Visible = true;
        }
        
        /// <summary>
        /// Opens a file, URL or program through the shell; null or blank input returns without
        /// doing anything.
        /// </summary>
        public void StartProcess(string name)
        {
            WELROFEN.Licensing.LicenseGuard.Ensure();
            if (name == null || name.Trim() == "")
                return;
            try
            {
                using Process p = new Process();
                ProcessStartInfo startInfo = p.StartInfo;
                startInfo.FileName = name;
                startInfo.Arguments = string.Empty;
                startInfo.Verb = "Open";
                // UseShellExecute lets documents and URLs open in their associated program instead
                // of needing an executable path.
                startInfo.UseShellExecute = true;
                startInfo.WindowStyle = ProcessWindowStyle.Normal;
                p.Start();
            }
            catch
            {
                // Any start failure is reported in a message box rather than thrown back to the
                // caller.
                MessageBox.Show("Could not start:\n\n" + name + "\n\nPlease verify that this is a valid URL or existing file name",
                                MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Has no body; its subscription in the constructor is what keeps ButtonItemClick from
        /// being null when it is raised.
        /// </summary>
        private void Viewer_ButtonItemClick(string buttonName)
        {
        }
        /// <summary>
        /// Builds the Find group with a search box, two option check boxes and Previous and Next
        /// buttons, and appends it hidden to the first ribbon page.
        /// </summary>
        private void AddFindPageGroup()
        {
            findPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.txtSearch = new DevExpress.XtraBars.BarEditItem();
            RepositoryItemTextEdit txtSearch_Edit = new RepositoryItemTextEdit();
            this.ckCaseSensitive = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ckWholeWordsOnly = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            BarButtonItem btnPrevious = new DevExpress.XtraBars.BarButtonItem();
            BarButtonItem btnNext = new DevExpress.XtraBars.BarButtonItem();
            // Links are added in display order: search box, the two options, Previous, Next.
            findPageGroup.ItemLinks.Add(this.txtSearch);
            findPageGroup.ItemLinks.Add(this.ckCaseSensitive);
            findPageGroup.ItemLinks.Add(this.ckWholeWordsOnly);
            findPageGroup.ItemLinks.Add(btnPrevious);
            findPageGroup.ItemLinks.Add(btnNext);
            findPageGroup.Name = "findPageGroup";
            findPageGroup.Text = "Find";
            this.txtSearch.Caption = "Search";
            this.txtSearch.Edit = txtSearch_Edit;
            this.txtSearch.EditWidth = 120;
            // The five items get Ids 1 to 5.
            this.txtSearch.Id = 1;
            this.txtSearch.Name = "txtSearch";
            txtSearch_Edit.AutoHeight = false;
            txtSearch_Edit.Name = "repositoryItemTextEdit1";
            this.ckCaseSensitive.Edit = this.repositoryItemCheckEdit1;
            this.ckCaseSensitive.EditWidth = 90;
            this.ckCaseSensitive.Id = 2;
            this.ckCaseSensitive.Name = "ckCaseSensitive";
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Case Sensitive";
            this.repositoryItemCheckEdit1.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // AllowGrayed false keeps each option at true or false, so Convert.ToBoolean in the
            // search handlers never sees an indeterminate value.
            this.repositoryItemCheckEdit1.AllowGrayed = false;
            this.repositoryItemCheckEdit1.Appearance.BackColor = Color.Transparent;
            this.ckWholeWordsOnly.Edit = this.repositoryItemCheckEdit2;
            this.ckWholeWordsOnly.EditWidth = 108;
            this.ckWholeWordsOnly.Id = 3;
            this.ckWholeWordsOnly.Name = "ckWholeWordsOnly";
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Caption = "Whole Words Only";
            this.repositoryItemCheckEdit2.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.AllowGrayed = false;
            this.repositoryItemCheckEdit2.Appearance.BackColor = Color.Transparent;
            btnPrevious.Caption = "Previous";
            btnPrevious.Id = 4;
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Glyph = global::WELROFEN.PdfViewerNet.Properties.Resources.Search216np;
            // Both buttons route to the handlers that read the three editors above.
            btnPrevious.ItemClick += new ItemClickEventHandler(this.BtnPrevious_ItemClick);
            btnNext.Caption = "Next";
            btnNext.Id = 5;
            btnNext.Name = "btnNext";
            btnNext.Glyph = global::WELROFEN.PdfViewerNet.Properties.Resources.Search216np;
            btnNext.ItemClick += new ItemClickEventHandler(this.BtnNext_ItemClick);
            // Explicit false start values, so each option reads false until the user ticks it.
            this.ckCaseSensitive.EditValue = false;
            this.ckWholeWordsOnly.EditValue = false;
            // Hidden until a document is loaded; PdfViewer_DocumentChanged shows it.
            this.findPageGroup.Visible = false;
            this.ribbonControl.Pages[0].Groups.Add(this.findPageGroup);
        }

        /// <summary>
        /// Builds the Links group with a single Open Link button and appends it to the first ribbon
        /// page.
        /// </summary>
        private void AddLinksPageGroup()
        {
            this.linksPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            BarButtonItem btnOpenLink = new DevExpress.XtraBars.BarButtonItem();
            this.linksPageGroup.ItemLinks.Add(btnOpenLink);
            this.linksPageGroup.Name = "linksPageGroup";
            this.linksPageGroup.Text = "Links";
            btnOpenLink.Caption = "Open Link";
            btnOpenLink.Id = 4;
            btnOpenLink.Name = "btnOpenLink";
            btnOpenLink.Glyph = global::WELROFEN.PdfViewerNet.Properties.Resources.Link16np;
            // Its click raises ButtonItemClick and may open the selected text as a link.
            btnOpenLink.ItemClick += new ItemClickEventHandler(this.BtnOpenLink_ItemClick);
            this.ribbonControl.Pages[0].Groups.Add(this.linksPageGroup);
        }

        /// <summary>
        /// Decodes base64 text into an image; text that is not valid base64 makes
        /// Convert.FromBase64String throw FormatException.
        /// </summary>
        public Image Base64ToImage(string base64String)
        {
            // Convert Base64 String to byte[]
            byte[] imageBytes = Convert.FromBase64String(base64String);
            // The stream is not disposed, because an Image made by Image.FromStream needs its
            // stream to stay open for the image's lifetime.
            MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);
            ms.Write(imageBytes, 0, imageBytes.Length);
            return Image.FromStream(ms, true);
        }

        /// <summary>
        /// Builds a super tooltip from a string array: entry 0 is the title, entries containing
        /// ".png" become images, and other entries become text.
        /// </summary>
        private SuperToolTip CreateSuperToolTip(string[] stooltip)
        {
            SuperToolTip st = new SuperToolTip();
            SuperToolTipSetupArgs args = new SuperToolTipSetupArgs();
            int linenr = 0;
            // line # 1) title (always there)
            // next lines) contents text or image, then footer text or image
            for (int i = 0; i < stooltip.Length; i++)
            {
                // Title text passes through AV2ANSI with CalledFromAPL, like every text entry
                // below.
                if (i == 0)
                {
                    args.Title.Text = stooltip[i].AV2ANSI(CalledFromAPL);
                    linenr++;
                }
                else if (stooltip[i].Contains(".png") && args.Contents.Image == null && linenr < 2)
                {
                    args.Contents.Image = GetImage(stooltip[i]);
                }
                else if (stooltip[i].Contains(".png"))
                {
                    args.ShowFooterSeparator = true;
                    args.Footer.Image = GetImage(stooltip[i]);
                }
                else if (args.Contents.Text.Trim() == "")
                {
                    args.Contents.Text = stooltip[i].AV2ANSI(CalledFromAPL);
                    linenr++;
                }
                else
                {
                    args.ShowFooterSeparator = true;
                    args.Footer.Text = stooltip[i].AV2ANSI(CalledFromAPL);
                    linenr++;
                }
            }
            st.Setup(args);
            // HtmlText is enabled after Setup, so the texts may carry the markup the library
            // supports.
            st.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            defaultTooltipController.ToolTipStyle = ToolTipStyle.Office2013;
            return st;
        }

        /// <summary>
        /// Returns the first bar item, under a matching page and group, whose item Caption equals
        /// buttonName exactly, or null when there is none.
        /// </summary>
        private BarItem GetButton(string pageName, string groupName, string buttonName)
        {
            foreach (RibbonPage page in ribbonControl.Pages)
            {
                if (page.Text == pageName)
                    foreach (RibbonPageGroup group in page.Groups)
                    {
                        if (group.Text == groupName)
                        {
                            foreach (object obj in group.ItemLinks)
                            {
                                if (obj is BarButtonItemLink)
                                {
                                    BarButtonItemLink btnItemLink = (BarButtonItemLink)obj;
                                    if (btnItemLink.Item != null)
                                    {
                                        BarItem btn = btnItemLink.Item;
                                        if (btn.Caption == buttonName)
                                            return btn;
                                    }
                                }
                            }
                        }
                    }
            }
            return null;
        }

        /// <summary>
        /// Directory of the executing assembly's file location.
        /// </summary>
        private string GetCurrentAssemblyPath()
        {
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Looks up the manifest resource "Demo.pdf" and then "Data.Demo.pdf"; returns null when
        /// neither exists.
        /// </summary>
        private static Stream GetDocumentStream()
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            Stream stream = asm.GetManifestResourceStream("Demo.pdf");
            if (stream == null)
            {
                stream = asm.GetManifestResourceStream("Data." + "Demo.pdf");
            }
            return stream;
        }
        /// <summary>
        /// Builds the name passed with ButtonItemClick: the fixed page text, then the group text
        /// and the caption, joined by underscores. The link must belong to a ribbon page group, or
        /// the PageGroup access throws.
        /// </summary>
        private string GetFullButtonName(BarItemLink item)
        {
            RibbonPageGroup pageGroup = (item.LinkedObject as RibbonPageGroupItemLinkCollection).PageGroup;
            return "PDF Viewer" + "_" + pageGroup.Text + "_" + item.Caption;
        }
        /// <summary>
        /// First group with an exactly matching caption on the first matching page, or null;
        /// GetGroup, GetButton and GetItemLink all compare text case-sensitively.
        /// </summary>
        private RibbonPageGroup GetGroup(string pageName, string groupName)
        {
            foreach (RibbonPage page in ribbonControl.Pages)
            {
                if (page.Text == pageName)
                    foreach (RibbonPageGroup group in page.Groups)
                    {
                        if (group.Text == groupName)
                        {
                            return group;
                        }
                    }
            }
            return null;
        }
        /// <summary>
        /// Loads a named image resource from the images DLL, falling back to a built-in image
        /// whenever that fails.
        /// </summary>
        private Image GetImage(string imageFileName)
        {
            // The built-in image, held as base64 text, is decoded at every call before any lookup,
            // so it is always ready to return.
            var fallbackImageBase64 = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAABGdBTUEAAK/INwWK6QAAABl0RVh0U29mdHdhcmUAQWRvYmUgSW1hZ2VSZWFkeXHJZTwAAAKJSURBVDhPZZNdSFNxGMafM225zablKj/XDG82K6hAIfAivPGupKRAtAuJNE4liUWtRKguulC868MuuppNSY3SchBEUWnNdLo5NBSd5szMm66C7by9/6NnbfMPB87X73ne5zn/AyStP5fKHOvVh10rlY5wqMJOs8eLaKqkYNl3KMc1XLTLkfx+7JqqivXrtUfcPysdyvdiEwVsOpq0SjSeL9FonkQj1jT6sN9CnmyTuxvQJwgJ+FfVAd98qSU6XShRcB/IXwDy5YO+5YG+5oCGs0Ef94CGdhuUnvRtvtZ4kdVTdvdCSVZ02gb63dlGy7flBHiE4dlrDfTjUQe9s4D6zXrlQQpc6hThE0WOpYpCZcYmqbC2Fm/J5GVnDdbuhx52kCcT9ESSlBuAA4vlBX0zdoM69lJjDSmRSExk/qZMs9cbYtfimb++ht5kgHqMOmqV0Ie5Y7lrU1xYwAqa4MwLlxNFNDoGs/uAmWOkS+SUsIrgUUvEvwmPcWHeXM4rs0g0GnMmPledN+GXO0C9RlAz8Bdj9oyIjxvXYJF5Lm5sTSXYLNMgOwu4P50jGEBXhMCwzbAmvvMoO39Jhtk5fpLJJlmFn7P7szRQPTjC2yz0fc5N3QJrmScvJHYyflVW3TtTQGfAJXabcHAwU6d82gsK3W9RJ9bgIc48yI2Pnf8vErjTQq7toEZAKROfUaynRvQMmHXKe94kc/ecamECfs3wK878gsf21tWQv9Wpjt4uQTmNzY0kBMS2bNdjwm1E1LOTt2sS3GvaKK2LndsYPgv4ipP/hyq+0ZQC911+oYtdRFkqyIUJ8HEq6CKPfRJwb4Hj/6xyznVOB1edhJVagKo3jjCDrlItcxzwD6Vn8syj+Cl5AAAAAElFTkSuQmCC";
            var fallbackImage = Base64ToImage(fallbackImageBase64);
            Assembly assemblyFromDll = null;
            try
            {
                string dllPath = Path.Combine(currentAssemblyPath, ImagesDll);
                // Applies the old-to-new name rule only when the old file is missing, so an
                // installed old DLL is still used.
                if (!File.Exists(dllPath) && string.Equals(Path.GetFileName(dllPath), OldImagesDll, StringComparison.OrdinalIgnoreCase))
                    dllPath = Path.Combine(currentAssemblyPath, NewImagesDll);
                // Assembly.LoadFile loads from this exact path; any exception while resolving or
                // loading returns the fallback image.
                assemblyFromDll = File.Exists(dllPath) ? Assembly.LoadFile(dllPath) : null;
            }
            catch { return fallbackImage; }
            if (assemblyFromDll == null)
                return fallbackImage;
            else
                using (Stream imageStream = assemblyFromDll.GetManifestResourceStream(imageFileName))
                {
                    try
                    {
                        // A missing resource leaves the stream null, and Image.FromStream then
                        // throws ArgumentNullException, a kind of ArgumentException, so that case
                        // also returns the fallback, as does data that is not an image.
                        return Image.FromStream(imageStream);
                    }
                    catch (ArgumentException)
                    {
                        return fallbackImage;
                    }
                }
        }
        /// <summary>
        /// Looks up the manifest resource by name and then with an "Images." prefix; the stream
        /// handed to ImageTool may be null when neither exists.
        /// </summary>
        private static Image GetImageFromResources(string imageName)
        {
            Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            Stream stream = asm.GetManifestResourceStream(imageName);
            if (stream == null)
            {
                stream = asm.GetManifestResourceStream("Images." + imageName);
            }
            return DevExpress.Data.Utils.ImageTool.ImageFromStream(stream);
        }
        /// <summary>
        /// Like GetButton, but matches the link's own Caption and returns the link, whose Visible
        /// flag can hide one placement of an item without hiding the item itself.
        /// </summary>
        private BarButtonItemLink GetItemLink(string pageName, string groupName, string buttonName)
        {
            foreach (RibbonPage page in ribbonControl.Pages)
            {
                if (page.Text == pageName)
                    foreach (RibbonPageGroup group in page.Groups)
                    {
                        if (group.Text == groupName)
                        {
                            foreach (object obj in group.ItemLinks)
                            {
                                if (obj is BarButtonItemLink btn && btn.Caption == buttonName)
                                    return btn;
                            }
                        }
                    }
            }
            return null;
        }

        /// <summary>
        /// First ribbon page whose text equals name exactly, or null.
        /// </summary>
        private RibbonPage GetPage(string name)
        {
            foreach (RibbonPage page in ribbonControl.Pages)
                if (page.Text == name)
                    return page;
            return null;
        }

        /// <summary>
        /// Searches forward for the ribbon search text with the ribbon options; without an open
        /// document it returns at once.
        /// </summary>
        private void BtnNext_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!pdfViewer.IsDocumentOpened)
                return;
            pdfViewer.ClearSelection();
            // Reads the editor's display text, so a null EditValue arrives as text that the blank
            // check below can handle.
            var searchtext = txtSearch.Edit.GetDisplayText(txtSearch.EditValue);
            if (searchtext.Trim() == "")
                return;
            DevExpress.Pdf.PdfTextSearchParameters parms = new DevExpress.Pdf.PdfTextSearchParameters();
            // Convert.ToBoolean gives false for a null EditValue, so an untouched option means
            // off.
            parms.CaseSensitive = Convert.ToBoolean(ckCaseSensitive.EditValue);
            parms.WholeWords = Convert.ToBoolean(ckWholeWordsOnly.EditValue);
            parms.Direction = DevExpress.Pdf.PdfTextSearchDirection.Forward;
            DevExpress.Pdf.PdfTextSearchResults result = pdfViewer.FindText(searchtext, parms);
            // Any status other than Found, including reaching the end, shows a Not found message.
            if (result.Status != DevExpress.Pdf.PdfTextSearchStatus.Found)
                MessageBox.Show("Not found!", MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Raises ButtonItemClick with the full button name, then either stops there or opens the
        /// selected text as a link through StartProcess.
        /// </summary>
        private void BtnOpenLink_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With EventsFireInAPL set, the event is the whole action and the APL handler decides
            // what happens.
            if (EventsFireInAPL == true)
            {
                ButtonItemClick(GetFullButtonName(e.Link));
                return;
            }
            ButtonItemClick(GetFullButtonName(e.Link));
            // Opening needs a selection whose text is not blank; each missing case gets its own
            // warning.
            if (!pdfViewer.HasSelection)
            {
                MessageBox.Show("Please select the link you want to open first!",
                    MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string link = pdfViewer.GetSelectionContent().Text;
            if (link == null || link.Trim() == "")
            {
                MessageBox.Show("Please select the link you want to open first!" + "\n(selection must not be empty)",
                    MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The selected text itself is passed to the shell as the file or URL to open.
            StartProcess(link);
        }
        /// <summary>
        /// Same steps as BtnNext_ItemClick, searching backward.
        /// </summary>
        private void BtnPrevious_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!pdfViewer.IsDocumentOpened)
                return;
            pdfViewer.ClearSelection();
            var searchtext = txtSearch.Edit.GetDisplayText(txtSearch.EditValue);
            if (searchtext.Trim() == "")
                return;
            DevExpress.Pdf.PdfTextSearchParameters parms = new DevExpress.Pdf.PdfTextSearchParameters();
            parms.CaseSensitive = Convert.ToBoolean(ckCaseSensitive.EditValue);
            parms.WholeWords = Convert.ToBoolean(ckWholeWordsOnly.EditValue);
            parms.Direction = DevExpress.Pdf.PdfTextSearchDirection.Backward;
            DevExpress.Pdf.PdfTextSearchResults result = pdfViewer.FindText(searchtext, parms);
            if (result.Status != DevExpress.Pdf.PdfTextSearchStatus.Found)
                MessageBox.Show("Not found!", MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Hides the Find group while no document is open.
        /// </summary>
        private void PdfViewer_DocumentClosing(object sender, PdfDocumentClosingEventArgs e)
        {
            findPageGroup.Visible = false;
        }

        /// <summary>
        /// Shows the Find group once a document is in place; FocusSearchBox depends on it being
        /// visible.
        /// </summary>
        private void PdfViewer_DocumentChanged(object sender, PdfDocumentChangedEventArgs e)
        {
            findPageGroup.Visible = true;
        }

        /// <summary>
        /// Minimized ribbon: the viewer starts 20 pixels down. Restored ribbon: it starts at 113 or
        /// 93 depending on ShowPageHeaders, and always fills down to the bottom of the control.
        /// </summary>
        private void RibbonControl_MinimizedChanged(object sender, EventArgs e)
        {
            if (ribbonControl.Minimized)
            {
                pdfViewer.Top = 20;
                pdfViewer.Height = this.Height - 20;
            }
            else
            {
                pdfViewer.Top = ShowPageHeaders ? 113 : 93;
                pdfViewer.Height = this.Height - pdfViewer.Top;
            }
        }
        /// <summary>
        /// Toggles form skinning for the whole application through SkinManager.
        /// </summary>
        void OnAllowFormSkinsItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (SkinManager.AllowFormSkins)
                SkinManager.DisableFormSkins();
            else
                SkinManager.EnableFormSkins();
        }
        /// <summary>
        /// Shows "report.pdf - " followed by mainFormText when a file is loaded; with no file name
        /// the title goes back to mainFormText alone.
        /// </summary>
        private void OnPdfViewerDocumentChanged(object sender, PdfDocumentChangedEventArgs e)
        {
            string fileName = Path.GetFileName(e.DocumentFilePath);
            if (string.IsNullOrEmpty(fileName))
            {
                this.Text = mainFormText;
                return;
            }
            this.Text = fileName + " - " + mainFormText;
        }
        /// <summary>
        /// Marks the event handled only for one absolute URI, compared ignoring case; every other
        /// link is left to the viewer.
        /// </summary>
        private void OnPdfViewerUriOpening(object sender, PdfUriOpeningEventArgs e)
        {
            Uri uri = e.Uri;
            e.Handled = uri.IsAbsoluteUri && string.Compare(uri.AbsoluteUri, "Https://go.devexpress.com/Demo_2013_GetStartedOverall.aspx", true) == 0;
        }
        /// <summary>
        /// Syncs the check mark with the current SkinManager setting each time the menu opens, and
        /// disables it for skins whose name contains "Office 2013" or "Office 2016".
        /// </summary>
        void OnPmSkinsPopup(object sender, EventArgs e)
        {
            checkItemAllowFormSkins.Checked = DevExpress.Skins.SkinManager.AllowFormSkins;
            string skinName = DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName;
            checkItemAllowFormSkins.Enabled = !skinName.Contains("Office 2013") && !skinName.Contains("Office 2016");
        }

        /// <summary>
        /// Walks from the ribbon's view info to its panel, skipping either one when it is null, and
        /// reads the panel's Groups; nothing is drawn.
        /// </summary>
        private void OnRibbonControlPaint(object sender, PaintEventArgs e)
        {
            RibbonViewInfo viewInfo = ribbonControl.ViewInfo;
            if (viewInfo != null)
            {
                RibbonPanelViewInfo panelInfo = viewInfo.Panel;
                if (panelInfo != null)
                {
                    _ = panelInfo.Groups;
                }
            }
        }

        /// <summary>
        /// Opens the skins popup at the cursor, using the screen coordinates from
        /// Control.MousePosition.
        /// </summary>
        void OnSkinsPageCaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
        {
            popupSkins.ShowPopup(MousePosition);
        }

        /// <summary>
        /// Each ...Doc member returns fixed help text for the member of the same name, passed
        /// through ConvertAPLChars; they hold no logic, so their text has to be kept in step with
        /// the code by hand.
        /// </summary>
        public string BorderDoc() { return ("The Border property lets you indicate if the pdf viewer control should have a border or not\r\n\r\nSyntax:    border←'pdf'⎕wi'xBorder'\r\n           'pdf'⎕wi'xBorder'border\r\n\r\nborder:    boolean scalar (1=has a border, 0=has no border)\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'xBorder'\r\n0\r\n      'pdf'⎕wi'xBorder'1\r\n").ConvertAPLChars(); }

        public string CurrentPageNumberDoc() { return ("The CurrentPageNumber property lets you get or set the current page number\r\n\r\nSyntax:    pageNo←'pdf'⎕wi'xCurrentPageNumber'\r\n           'pdf'⎕wi'xCurrentPageNumber'pageNo\r\n\r\npageNo:    a valid existing page number for the currently loaded pdf document\r\n\r\nNote:      if you set the CurrentPageNumber, the document automatically scrolls to that page\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'xZoomMode' 'pagelevel'\r\n      'pdf'⎕wi'xCurrentPageNumber'\r\n1\r\n      'pdf'⎕wi'xCurrentPageNumber'10\r\n").ConvertAPLChars(); }

        public string DefaultDocumentDirectoryDoc() { return ("The DefaultDocumentDirectory property lets you get or set the default document directory\r\n\r\nSyntax:    folder←'pdf'⎕wi'xDefaultDocumentDirectory'\r\n           'pdf'⎕wi'xDefaultDocumentDirectory'folder\r\n\r\nfolder:    the default document directory\r\n\r\nNote:      by default this property returns an empty vector\r\n           Once you have set the DefaultDocumentDirectory, the Open ribbon button starts\r\n           in this directory\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'xDefaultDocumentDirectory'\r\n\r\n      'pdf'⎕wi'xDefaultDocumentDirectory' 'c:\\aplwin16.0'\r\n      'pdf'⎕wi'xDefaultDocumentDirectory'\r\nc:\\aplwin16.0\r\n").ConvertAPLChars(); }

        public string DocumentFilePathDoc() { return ("The DocumentFilePath property lets you get or set the full path name of the loaded pdf document\r\n\r\nSyntax:    fileName←'pdf'⎕wi'xDocumentFilePath'\r\n           'pdf'⎕wi'xDocumentFilePath'fileName\r\n\r\nfileName:  the full path name of the loaded document\r\n\r\nNotes:      \r\n1.         URLs are not supported\r\n2.         Setting this property results in loading the specified document in the control\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'xDocumentFilePath'\r\n\r\n      'pdf'⎕wi'xDocumentFilePath' 'c:\\aplwin16.0\\readme.pdf'\r\n      'pdf'⎕wi'xDocumentFilePath'\r\nc:\\aplwin16.0\\readme.pdf\r\n\r\nSee Also:\r\n      LoadDocument\r\n").ConvertAPLChars(); }

        /// <summary>
        /// Help for EventsFireInAPL; the behaviour it describes is carried out by
        /// BtnOpenLink_ItemClick.
        /// </summary>
        public string EventsFireInAPLDoc() { return ("The EventsFireInAPL property lets you get or set whether a click on the Open Link ribbon button\r\nis handled by the control itself or left to APL\r\n\r\nSyntax:     fireInAPL←'pdf'⎕wi'xEventsFireInAPL'\r\n            'pdf'⎕wi'xEventsFireInAPL'fireInAPL\r\n\r\nfireInAPL:  boolean scalar (1=the click is left to APL, 0=the control handles the click)\r\n\r\nNotes:\r\n1.          This property only affects the Open Link button of the Links ribbon group\r\n2.          In both cases the ButtonItemClick event fires in APL, with the button name\r\n            PDF Viewer_Links_Open Link in ⎕warg\r\n3.          With 0 (the default) the control then opens the selected link itself\r\n            With 1 the control does nothing more: the APL event handler decides what to do\r\n\r\nExample:\r\n      'pdf'⎕wi'xEventsFireInAPL'\r\n0\r\n      'pdf'⎕wi'onXButtonItemClick' 'PdfButtonClick'\r\n      'pdf'⎕wi'xEventsFireInAPL'1\r\n\r\n      ⍝ Now select a link in the document and click the Open Link ribbon button:\r\n      ⍝ the PdfButtonClick function runs and the control does not open the link itself\r\n\r\n    ∇ PdfButtonClick;link\r\n[1]   :select↑⎕warg\r\n[2]   :case'PDF Viewer_Links_Open Link'\r\n[3]       link←'pdf'⎕wi'XGetSelectionContent'\r\n[4]       'pdf'⎕wi'XStartProcess'link\r\n[5]   :endselect\r\n    ∇\r\n\r\nSee Also:\r\n    ButtonItemClick\r\n").ConvertAPLChars(); }

        public string HasSelectionDoc() { return ("The readonly HasSelection property indicates if there currently is any text selected in the pdf document\r\n\r\nSyntax:    hasSelection←'pdf'⎕wi'xHasSelection'\r\n\r\nhasSelection:    boolean scalar (1=there is some text selected, 0=there is no text selected)\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'xHasSelection'\r\n0\r\n      'pdf'⎕wi'XFindNextText' 'Cancer'1 1\r\n      'pdf'⎕wi'xHasSelection'\r\n1\r\n").ConvertAPLChars(); }

        public string ImagesDllDoc() { return ("The ImagesDll property lets you get or set the name of the images DLL that the PDF control should use\r\n\r\nSyntax:       imagesDll←'pdf'⎕wi'xImagesDll'\r\n              'pdf'⎕wi'xImagesDll'imagesDll\r\n\r\nimagesDll:    the file name of the images DLL (it is looked for in the folder of WELROFEN.PdfViewerNet.dll)\r\n              or its full path name\r\n\r\nNotes:\r\n1.            the default value is WELROFEN.RibbonDXNet.Images.dll (the same file as the one of WELROFEN.RibbonDXNet)\r\n2.            the old name WELROFEN.Objects.RibbonDX.Images.dll (used until version 2.03) is still accepted:\r\n              when that file does not exist, WELROFEN.RibbonDXNet.Images.dll is used\r\n3.            this version of the control takes none of its ribbon images from that DLL\r\n\r\nExample:\r\n      'pdf'⎕wi'xImagesDll'\r\nLC.RibbonDXNet.Images.dll\r\n").ConvertAPLChars(); }

        public string IsRibbonVisibleDoc() { return ("The IsRibbonVisible property lets you get or set whether the ribbon should be visible or not\r\n\r\nSyntax:     visible←'pdf'⎕wi'xIsRibbonVisible'\r\n            'pdf'⎕wi'xIsRibbonVisible'visible\r\n\r\nvisible:    boolean scalar (1=the ribbon is made visible, 0 the ribbon is made invisible)\r\n\r\nExample:\r\n      'pdf'⎕wi'xIsRibbonVisible'\r\n1\r\n      'pdf'⎕wi'xIsRibbonVisible'0\r\n      'pdf'⎕wi'xIsRibbonVisible'\r\n0\r\n").ConvertAPLChars(); }

        public string MessageBoxCaptionDoc() { return ("The MessageBoxCaption property lets you get or set the message to display in MessageBoxes\r\ntitle bars\r\n\r\nSyntax:     caption←'pdf'⎕wi'xMessageBoxCaption'\r\n            'pdf'⎕wi'xMessageBoxCaption'caption\r\n\r\ncaption:    the text to display in the title bar of MessageBoxes displayed by the control\r\n\r\nExample:\r\n      'pdf'⎕wi'xMessageBoxCaption'\r\nLC.PdfViewerNet v2.04\r\n      'pdf'⎕wi'xMessageBoxCaption' 'MyApp vX.X Error'\r\n      'pdf'⎕wi'xMessageBoxCaption'\r\nMyApp vX.X Error\r\n").ConvertAPLChars(); }

        public string NavigationPaneInitialVisibilityDoc() { return ("The NavigationPaneInitialVisibility property lets you get or set whether the navigation pane\r\nis visible or not when a document gets displayed\r\n\r\nSyntax:       visibility←'pdf'⎕wi'xNavigationPaneInitialVisibility'\r\n              'pdf'⎕wi'xNavigationPaneInitialVisibility'visibility\r\n\r\nvisibility:   one of the following values (not case sensitive)\r\n              Collapsed\r\n              Expanded\r\n              Hidden\r\n              Visible\r\n              Default\r\n\r\nNotes:\r\n1.            the default value is Default\r\n2.            any other value is taken as Default\r\n\r\nExample:\r\n      'pdf'⎕wi'xNavigationPaneInitialVisibility'\r\nDefault\r\n      'pdf'⎕wi'xNavigationPaneInitialVisibility' 'expanded'\r\n      'pdf'⎕wi'xNavigationPaneInitialVisibility'\r\nExpanded\r\n\r\nSee Also:\r\n    NavigationPaneVisibility\r\n    NavigationPaneVisibilities\r\n").ConvertAPLChars(); }

        public string NavigationPaneVisibilityDoc() { return ("The NavigationPaneVisibility property lets you get or set the visibility of the control\r\nnavigation pane\r\n\r\nSyntax:       visibility←'pdf'⎕wi'xNavigationPaneVisibility'\r\n              'pdf'⎕wi'xNavigationPaneVisibility'visibility\r\n\r\nvisibility:   one of the following values (not case sensitive)\r\n              Collapsed\r\n              Expanded\r\n              Hidden\r\n              Visible\r\n\r\nNotes:\r\n1.            the default value is Hidden\r\n2.            Default (or any unknown value) cannot be set for this property: an error is signalled\r\n              Default can only be used with the NavigationPaneInitialVisibility property\r\n\r\nExample:\r\n      'pdf'⎕wi'xNavigationPaneVisibility'\r\nHidden\r\n      'pdf'⎕wi'xNavigationPaneVisibility' 'expanded'\r\n      'pdf'⎕wi'xNavigationPaneVisibility'\r\nExpanded\r\n\r\nSee Also:\r\n    NavigationPaneInitialVisibility\r\n    NavigationPaneVisibilities\r\n").ConvertAPLChars(); }

        public string NavigationPaneVisibilitiesDoc() { return ("The readonly NavigationPaneVisibilities property returns the possible values to use when setting\r\nthe NavigationPaneInitialVisibility or NavigationPaneVisibility properties\r\n\r\nSyntax:         visibilities←'pdf'⎕wi'xNavigationPaneVisibilities'\r\n\r\nvisibilities:   a nested vector of strings (Collapsed Expanded Hidden Visible Default)\r\n\r\nNote:           Default can only be used with the NavigationPaneInitialVisibility property\r\n\r\nExample:\r\n      'pdf'⎕wi'xNavigationPaneVisibilities'\r\nCollapsed Expanded Hidden Visible Default\r\n\r\nSee Also:\r\n    NavigationPaneInitialVisibility\r\n    NavigationPaneVisibility\r\n").ConvertAPLChars(); }

        public string PageCountDoc() { return ("The readonly PageCount property returns the total number of pages in the pdf document\r\n\r\nSyntax:      pageCount←'pdf'⎕wi'xPageCount'\r\n\r\npageCount:   the total number of pages in the loaded pdf document\r\n\r\nExample:\r\n      'pdf'⎕wi'xPageCount'\r\n31\r\n").ConvertAPLChars(); }

        public string ShowPageHeadersDoc() { return ("The ShowPageHeaders property lets you get or set whether the ribbon page titles should be\r\nvisible or not\r\n\r\nSyntax:     visible←'pdf'⎕wi'xShowPageHeaders'\r\n            'pdf'⎕wi'xShowPageHeaders'visible\r\n\r\nvisible:    boolean scalar (1=the ribbon page headers are made visible,\r\n            0=the ribbon page headers are made invisible)\r\n\r\nNote:       the ribbon page headers are made invisible by default (to spare vertical space)\r\n\r\nExample:\r\n      'pdf'⎕wi'xShowPageHeaders'\r\n0\r\n      'pdf'⎕wi'xShowPageHeaders'1\r\n      'pdf'⎕wi'xShowPageHeaders'\r\n1\r\n").ConvertAPLChars(); }

        public string SkinStyleDoc() { return ("The SkinStyle property lets you get or set the PDF Viewer control skin style\r\n\r\nSyntax:     skinStyle←'pdf'⎕wi'xSkinStyle'\r\n            'pdf'⎕wi'xSkinStyle'skinStyle\r\n\r\nskinStyle:  one of:\r\n            DevExpress Style\r\n            DevExpress Dark Style\r\n            Office 2016 Colorful\r\n            Office 2016 Dark\r\n            Office 2016 Black\r\n            Office 2013 White\r\n            Office 2013 Dark Gray\r\n            Office 2013 Light Gray\r\n            Office 2010 Blue\r\n            Office 2010 Black\r\n            Office 2010 Silver\r\n            Visual Studio 2013 Blue\r\n            Visual Studio 2013 Dark\r\n            Visual Studio 2013 Light\r\n            Seven Classic\r\n            Visual Studio 2010\r\n\r\nNotes:\r\n1.          the default skin style is Visual Studio 2013 Light\r\n2.          this property is case insensitive; an unknown name selects Visual Studio 2013 Light\r\n3.          reading the property returns the text exactly as it was last set\r\n\r\nExample:\r\n      'pdf'⎕wi'xSkinStyle'\r\nVisual Studio 2013 Light\r\n      'pdf'⎕wi'xSkinStyle' 'Visual Studio 2013 Dark'\r\n      'pdf'⎕wi'xSkinStyle'\r\nVisual Studio 2013 Dark\r\n\r\nSee Also:\r\n    SkinStyles\r\n").ConvertAPLChars(); }

        public string SkinStylesDoc() { return ("The readonly SkinStyles property returns the possible values to use when setting the\r\nSkinStyle property\r\n\r\nSyntax:      skinStyles←'pdf'⎕wi'xSkinStyles'\r\n\r\nskinStyles:  a nested vector containing the possible SkinStyle values\r\n\r\nExample:\r\n      ⊃'pdf'⎕wi'xSkinStyles'\r\nDevExpress Style\r\nDevExpress Dark Style\r\nOffice 2016 Colorful\r\nOffice 2016 Dark\r\nOffice 2016 Black\r\nOffice 2013 White\r\nOffice 2013 Dark Gray\r\nOffice 2013 Light Gray\r\nOffice 2010 Blue\r\nOffice 2010 Black\r\nOffice 2010 Silver\r\nVisual Studio 2013 Blue\r\nVisual Studio 2013 Dark\r\nVisual Studio 2013 Light\r\nSeven Classic\r\nVisual Studio 2010\r\n\r\nSee Also:\r\n    SkinStyle\r\n").ConvertAPLChars(); }

        public string VersionDoc() { return ("The readonly Version property returns the WELROFEN.PdfViewerNet DLL version number\r\n\r\nSyntax:      version←'pdf'⎕wi'xVersion'\r\n\r\nversion:     the WELROFEN.PdfViewerNet.dll version number as a string:\r\n             the major number, a dot and the minor number on 2 digits\r\n\r\nExample:\r\n      'pdf'⎕wi'xVersion'\r\n2.04\r\n").ConvertAPLChars(); }

        public string ZoomFactorDoc() { return ("The ZoomFactor property lets you get or set the PDF Viewer zoom factor\r\n\r\nSyntax:     factor←'pdf'⎕wi'xZoomFactor'\r\n            'pdf'⎕wi'xZoomFactor'factor\r\n\r\nfactor:     the zooming factor (floating point number)\r\n\r\nNotes:       \r\n1.          the default zooming factor is 100\r\n2.          valid values are in the 10 to 500 range\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'xZoomFactor'\r\n100\r\n      'pdf'⎕wi'xZoomFactor'50\r\n      'pdf'⎕wi'xZoomFactor'\r\n50\r\n\r\nSee Also:\r\n    ZoomMode\r\n    ZoomModes\r\n").ConvertAPLChars(); }

        public string ZoomModeDoc() { return ("The ZoomMode property lets you get or set the PDF Viewer zoom mode\r\n\r\nSyntax:     mode←'pdf'⎕wi'xZoomMode'\r\n            'pdf'⎕wi'xZoomMode'mode\r\n\r\nmode:       (string) the zooming mode which must be one of:\r\n            ActualSize\r\n            Custom\r\n            FitToVisible\r\n            FitToWidth\r\n            PageLevel\r\n\r\nNotes:       \r\n1.          this property is case insensitive\r\n2.          setting the ZoomFactor property automatically changes the ZoomMode to 'Custom'\r\n3.          the default ZoomMode is:  'ActualSize'\r\n4.          the PageLevel zoom mode means that the control displays entire pages\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'xZoomMode'\r\nActualSize\r\n      'pdf'⎕wi'xZoomMode' 'pagelevel'\r\n      'pdf'⎕wi'xZoomMode'\r\nPageLevel\r\n      'pdf'⎕wi'xZoomFactor'50\r\n      'pdf'⎕wi'xZoomMode'\r\nCustom\r\n\r\nSee Also:\r\n    ZoomFactor\r\n    ZoomModes\r\n").ConvertAPLChars(); }

        public string ZoomModesDoc() { return ("The readonly ZoomModes property returns the possible values to use when setting the\r\nZoomMode property\r\n\r\nSyntax:     modes←'pdf'⎕wi'xZoomModes'\r\n\r\nmodes:      (string[]) a nested vector of the possible ZoomMode values\r\n\r\nExample:\r\n      ⊃'pdf'⎕wi'xZoomModes'\r\nActualSize\r\nCustom\r\nFitToVisible\r\nFitToWidth\r\nPageLevel\r\n\r\nSee Also:\r\n    ZoomFactor\r\n    ZoomMode\r\n").ConvertAPLChars(); }

        // licensing
        public string AboutDoc() { return ("The About method displays an About... MessageBox showing the WELROFEN.PdfViewerNet.dll\r\nproduct name, its version number, the copyright (© Galnobex Consulting), who it is licensed\r\nto (Licensed to:), the status of its licence, the remaining days of the licence and the full\r\npath of the registered DLL\r\n\r\nSyntax:    'pdf'⎕wi'XAbout'\r\n\r\nNotes:\r\n1.         APL continues when the user has closed the MessageBox\r\n2.         this method needs no licence key\r\n3.         the remaining days show as: unlimited, when the licence key has no end date\r\n4.         Licensed to: shows the customer's name held in the licence key, or: 30-day trial\r\n           during the free trial, or: (no licence key)\r\n\r\nExample:\r\n      'pdf'⎕wi'XAbout'\r\n\r\nSee Also:\r\n    DaysRemaining\r\n    RegisteredDll\r\n    Status\r\n    Version\r\n").ConvertAPLChars(); }

        public string ClearSelectionDoc() { return ("The ClearSelection method clears the current selection, making no document content\r\nbeing selected \r\n\r\nSyntax:    'pdf'⎕wi'XClearSelection'\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'XFindNextText' 'Cancer'1 1\r\n      'pdf'⎕wi'XClearSelection'\r\n").ConvertAPLChars(); }

        public string CloseDocumentDoc() { return ("The CloseDocument method closes the current document \r\n\r\nSyntax:    'pdf'⎕wi'XCloseDocument'\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'XCloseDocument'\r\n").ConvertAPLChars(); }

        public string ExtractTableDoc() { return ("The ExtractTable method attempts to extract the tables from the specified\r\ndocument page\r\n\r\nSyntax:    table←'ff.pdfv'⎕wi'*XExtractTable'pageNumber\r\n\r\npageNumber:  (int) a valid page number in the loaded pdf document\r\ntable:       a nested matrix containing the extracted table\r\n\r\nNote: in this version, only the first table in the specified page is extracted\r\n\r\nExample:\r\n      'ff'⎕wi'*.pdfv.LoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'ff'⎕wi'*.pdfv.XExtractTable' 2\r\n").ConvertAPLChars(); }

        /// <summary>
        /// Help for FindNextText; its sample rows show the column layout built there: page, found
        /// word, then four rounded coordinates.
        /// </summary>
        public string FindNextTextDoc() { return ("The FindNextText method finds the next occurrence of the specified text and\r\nreturns information about the hit\r\n\r\nSyntax:    result←'pdf'⎕wi'XFindNextText'text caseSensitive wholeWordsOnly\r\n\r\ntext:            (string) the text to be searched\r\ncaseSensitive:   (bool) a boolean scalar indicating if the search should be case sensitive (1) or not (0)\r\nwholeWordsOnly:  (bool) a boolean indicating if whole words only (1) or not (0) should be found\r\n\r\nresult:          a 3-column nested matrix representing a hit:\r\n                 [;1]= the page number \r\n                 [;2]= the found text(s)\r\n                 [;3]= a 4-column matrix of the hit rectangles (bottom, left, top, right) of the selected found text\r\n                      in page units (the origin is the bottom left corner of the page)\r\n\r\nNote: if the FindNextText method finds no text, the result is a 0x3 nested matrix\r\nNote: there maybe more than one hit for a searched text if the found text spans more than one line\r\nNote: when there is a hit, the document is automatically scrolled to the hit and the hit gets selected\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'XFindNextText' 'Cancer'1 1\r\n 1  Cancer     690.31 194.88 722.3 269.5\r\n      'pdf'⎕wi'XFindNextText' 'Cancer'1 1\r\n 1  Cancer     620.17 297.45 638.62 337.15\r\n      'pdf'⎕wi'XFindNextText' 'Cancer'1 1\r\n 1  Cancer     604.09 294.58 622.54 334.18\r\n      'pdf'⎕wi'XFindNextText' 'Cancer'1 1\r\n 1  Cancer     368.56 118.56 384.32 152.55\r\n      'pdf'⎕wi'XFindNextText' 'Cancer'1 1\r\n 2  Cancer     411.4 498.84 427.16 532.83\r\n      'pdf'⎕wi'XFindNextText' 'Cancer'1 1\r\n 2  Cancer     287.2 268.68 302.96 302.55\r\n").ConvertAPLChars(); }

        public string FindPreviousTextDoc() { return ("The FindPreviousText method finds the previous occurrence of the specified text and\r\nreturns information about the hit\r\n\r\nSyntax:    result←'pdf'⎕wi'XFindPreviousText'text caseSensitive wholeWordsOnly\r\n\r\ntext:            (string) the text to be searched\r\ncaseSensitive:   (bool) a boolean scalar indicating if the search should be case sensitive (1) or not (0)\r\nwholeWordsOnly:  (bool) a boolean indicating if whole words only (1) or not (0) should be found\r\n\r\nresult:          a 3-column nested matrix representing a hit:\r\n                 [;1]= the page number \r\n                 [;2]= the found text\r\n                 [;3]= a 4-column matrix of the hit rectangles (bottom, left, top, right) of the selected found text\r\n                      in page units (the origin is the bottom left corner of the page)\r\n\r\nNote: if the FindPreviousText method finds no text, the result is a 0x3 nested matrix\r\nNote: there maybe more than one hit for a searched text if the found text spans more than one line\r\nNote: when there is a hit, the document is automatically scrolled to the hit and the hit gets selected\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'XFindPreviousText' 'Cancer'1 1\r\n 30  Cancer     276.9 85.44 289.99 113.61\r\n      'pdf'⎕wi'XFindPreviousText' 'Cancer'1 1\r\n 30  Cancer     469 269.88 484.99 307.24\r\n      'pdf'⎕wi'XFindPreviousText' 'Cancer'1 1\r\n 30  Cancer     677.92 153.84 693.68 187.83\r\n      'pdf'⎕wi'XFindPreviousText' 'Cancer'1 1\r\n 28  Cancer     326.4 615.24 337.22 640.55\r\n      'pdf'⎕wi'XFindPreviousText' 'Cancer'1 1\r\n 28  Cancer     529.56 627.6 540.38 652.91\r\n").ConvertAPLChars(); }

        public string FindTextDoc() { return ("The FindText method finds all occurrences of the specified text and\r\nreturns information about the hits\r\n\r\nSyntax:    result←'pdf'⎕wi'XFindText'text caseSensitive wholeWordsOnly\r\n\r\ntext:            (string) the text to be searched\r\ncaseSensitive:   (bool) a boolean scalar indicating if the search should be case sensitive (1) or not (0)\r\nwholeWordsOnly:  (bool) a boolean indicating if whole words only (1) or not (0) should be found\r\n\r\nresult:          a 3-column nested matrix representing found hits:\r\n                 [;1]= the page number \r\n                 [;2]= the found text\r\n                 [;3]= a 4-column matrix of the hit rectangles (bottom, left, top, right) of the selected found text\r\n                      in page units (the origin is the bottom left corner of the page)\r\n\r\nNote: if the FindText method finds no text, the result is a 0x3 nested matrix\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      ,¨'pdf'⎕wi'XFindText' 'cancer'1 1\r\n  1   cancer.   533.92 336.72 549.91 373.68\r\n  1   cancer-   423.76 242.16 439.52 277.48\r\n  2   cancer.   650.32 236.16 666.08 270.48\r\n  2   cancer.   595.12 168.84 610.88 203.16\r\n  6   cancer-   677.92 224.16 693.68 259.48\r\n  6   cancer-   607.96 280.56 623.72 315.88\r\n  ...\r\n      ⍴'pdf'⎕wi'XFindText' 'cancer'1 1\r\n32 3\r\n      ⍴¨'pdf'⎕wi'XFindText' 'cancer'1 1\r\n   1  1 4 \r\n   1  1 4\r\n   1  1 4\r\n   1  1 4\r\n   1  1 4\r\n   ...\r\n").ConvertAPLChars(); }

        public string GetAllTextDoc() { return ("The GetAllText method retrieves all the text contained in the currently loaded\r\npdf document\r\n\r\nSyntax:    result←'pdf'⎕wi'XGetAllText'\r\n\r\nresult:  (string) the whole text contained in the currently loaded pdf document\r\n\r\nExample:\r\n     'pdf'⎕wi'XLoadDocument' 'http://www.pdf995.com/samples/pdf.pdf'\r\n     ⎕tclf~⍨'pdf'⎕wi'XGetAllText'\r\nThe pdf995 suite of products - Pdf995, PdfEdit995, and Signature995 - is a complete solution for your document publishing needs. It\r\nprovides ease of use, flexibility in format, and industry-standard security- and all at no cost to you.\r\nPdf995 makes it easy and affordable to create professional-quality documents in the popular PDF file format. Its easy-to-use interface\r\n...\r\n").ConvertAPLChars(); }

        public string GetSelectionContentDoc() { return ("The GetSelectionContent method retrieves the text currently selected in the loaded\r\npdf document\r\n\r\nSyntax:    result←'pdf'⎕wi'XGetSelectionContent'\r\n\r\nresult:  (string) the currently selected text in the pdf document\r\n         or '' if there is no selected text in the document\r\n\r\nExample:\r\n     'pdf'⎕wi'XLoadDocument' 'http://www.pdf995.com/samples/pdf.pdf'\r\n     'pdf'⎕wi'XGetSelectionContent'\r\n     ⍴'pdf'⎕wi'XGetSelectionContent'\r\n0\r\n      'pdf'⎕wi'XFindNextText' 'pdf995'0 0\r\n 1  pdf995     639.43 54 650.58 81.55\r\n      'pdf'⎕wi'XFindNextText' 'pdf995'0 0\r\n 1  Pdf995,     639.43 158.04 650.58 189.22\r\n     'pdf'⎕wi'XGetSelectionContent'\r\nPdf995,\r\n").ConvertAPLChars(); }

        public string HideButtonDoc() { return ("The HideButton method allows you to hide the specified ribbon button\r\n\r\nSyntax:    'pdf'⎕wi'XHideButton'pageName pageGroupName buttonName\r\n\r\npageName:       always 'PDF Viewer' or ''\r\npageGroupName:  the name of the page group containing the button\r\nbuttonName:     the name of the button\r\n\r\nExample:\r\n     'pdf'⎕wi'XHideButton' 'PDF Viewer' 'File' 'Print'\r\n     'pdf'⎕wi'XHideButton' '' 'File' 'Save As'\r\n").ConvertAPLChars(); }

        public string HidePageGroupDoc() { return ("The HidePageGroup method allows you to hide the specified ribbon page group\r\n\r\nSyntax:    'pdf'⎕wi'XHidePageGroup'pageName pageGroupName\r\n\r\npageName:       always 'PDF Viewer' or ''\r\npageGroupName:  the name of the page group containing the button\r\n\r\nExample:\r\n     'pdf'⎕wi'XHidePageGroup' 'PDF Viewer' 'Zoom'\r\n     'pdf'⎕wi'XHidePageGroup' '' 'Skins'\r\n").ConvertAPLChars(); }

        public string LoadDocumentDoc() { return ("The LoadDocument method allows you to load a pdf file in the Pdf viewer control\r\n\r\nSyntax:    'pdf'⎕wi'XLoadDocument'fileOrUrl\r\n\r\nfileOrUrl:    a full path file name with a .pdf extension\r\n              or a URL ending with .pdf  \r\n\r\nExample:\r\n     'pdf'⎕wi'XLoadDocument' 'c:\\aplwin\\seasonal decomposition.pdf'\r\n     'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n").ConvertAPLChars(); }

        /// <summary>
        /// Help for Select; its samples feed Find coordinates back in the same Y, X, Y, X order
        /// that Select takes.
        /// </summary>
        public string SelectDoc() { return ("The Select method allows you to programmatically select an area of a PDF document page\r\n\r\nSyntax:    'pdf'⎕wi'XSelect'pageNo startY startX endY endX\r\n\r\npageNo:    a page number\r\nstartY:    the vertical position of the rectangle top left corner\r\nstartX:    the horizontal position of the rectangle top left corner\r\nendY:      the vertical position of the rectangle bottom right corner\r\nendX:      the horizontal position of the rectangle bottom right corner\r\n\r\nNote:      The coordinates origin is at the page bottom left corner\r\n           You can use the coordinates returned by the FindText, FindNextText\r\n           or FindPreviousText methods\r\n           Also note that the Select method may sometimes select a larger text\r\n           than just the word found by the FindXXX methods\r\n\r\nExample:\r\n     'pdf'⎕wi'XLoadDocument' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      3 3↑,¨'pdf'⎕wi'XFindText' 'cancer'1 1\r\n 1   cancer.   533.92 336.72 549.91 373.68\r\n 1   cancer-   423.76 242.16 439.52 277.48\r\n 2   cancer.   650.32 236.16 666.08 270.48\r\n      'pdf'⎕wi'XSelect'1 533.92 336.72 549.91 373.68\r\n      'pdf'⎕wi'XSelect'2 650.32 236.16 666.08 270.48\r\n").ConvertAPLChars(); }

        public string ShowButtonDoc() { return ("The ShowButton method allows you to show a ribbon button that was previously hidden\r\n\r\nSyntax:    'pdf'⎕wi'XShowButton'pageName pageGroupName buttonName\r\n\r\npageName:       always 'PDF Viewer' or ''\r\npageGroupName:  the name of the page group containing the button\r\nbuttonName:     the name of the button\r\n\r\nExample:\r\n     'pdf'⎕wi'XHideButton' 'PDF Viewer' 'File' 'Print'\r\n     'pdf'⎕wi'XHideButton' '' 'File' 'Save As'\r\n     'pdf'⎕wi'XShowButton' 'PDF Viewer' 'File' 'Print'\r\n     'pdf'⎕wi'XShowButton' '' 'File' 'Save As'\r\n").ConvertAPLChars(); }

        public string ShowPageGroupDoc() { return ("The ShowPageGroup method allows you to show a ribbon page group that was previously hidden\r\n\r\nSyntax:    'pdf'⎕wi'XShowPageGroup'pageName pageGroupName\r\n\r\npageName:       always 'PDF Viewer' or ''\r\npageGroupName:  the name of the page group containing the button\r\n\r\nExample:\r\n     'pdf'⎕wi'XHidePageGroup' 'PDF Viewer' 'Zoom'\r\n     'pdf'⎕wi'XHidePageGroup' '' 'Skins'\r\n     'pdf'⎕wi'XShowPageGroup' 'PDF Viewer' 'Zoom'\r\n     'pdf'⎕wi'XShowPageGroup' '' 'Skins'\r\n").ConvertAPLChars(); }

        public string StartProcessDoc() { return ("The StartProcess method allows you to start a process based on the document you supply\r\n\r\nSyntax:    'pdf'⎕wi'XStartProcess'documentOrApp\r\n\r\ndocumentOrApp:   a file name or URL\r\n\r\nNote:  the WELROFEN.PdfViewerNet object must be up and running for XStartProcess to work\r\n\r\nExample:\r\n      'pdf'⎕wi'XStartProcess' 'c:\\aplwin\\sales sample.xlsx'\r\n      'pdf'⎕wi'XStartProcess' 'http://cancercenters.cancer.gov/documents/CCSGDataGuide508C.pdf'\r\n      'pdf'⎕wi'XStartProcess' 'c:\\aplwin16.0\\readme.pdf'\r\n      'pdf'⎕wi'XStartProcess' 'c:\\aplwin16.0\\helpstrings.txt'\r\n      'pdf'⎕wi'XStartProcess' 'notepad.exe'\r\n      'pdf'⎕wi'XStartProcess' 'calc'\r\n").ConvertAPLChars(); }

        /// <summary>
        /// Help text for BackgroundColor; the conversion it describes is done by
        /// ActiveXControlHelpers.
        /// </summary>
        public string BackgroundColorDoc() { return ("The BackgroundColor property lets you get or set the background color of the control\r\n\r\nSyntax:    color←'pdf'⎕wi'xBackgroundColor'\r\n           'pdf'⎕wi'xBackgroundColor'color\r\n\r\ncolor:     an integer: a Windows color (red + 256 x green + 65536 x blue)\r\n           or a negative number for a Windows system color\r\n\r\nNotes:\r\n1.         the default value is ¯2147483633 (the Windows system color of buttons and dialog boxes)\r\n2.         the ribbon and the document area cover the whole control: the background color\r\n           only shows where they leave some room\r\n\r\nExample:\r\n      'pdf'⎕wi'xBackgroundColor'\r\n¯2147483633\r\n      'pdf'⎕wi'xBackgroundColor'(256⊥255 0 0)     ⍝ blue green red: this is blue\r\n      'pdf'⎕wi'xBackgroundColor'\r\n16711680\r\n\r\nSee Also:\r\n    ForegroundColor\r\n").ConvertAPLChars(); }

        public string BackgroundImageDoc() { return ("The BackgroundImage property only exists for compatibility: the control never shows\r\na background image\r\n\r\nSyntax:    image←'pdf'⎕wi'xBackgroundImage'\r\n\r\nimage:     always empty (no image)\r\n\r\nNote:      setting this property is not supported: a .NET image cannot be passed from APL\r\n           and the control would display a warning MessageBox\r\n\r\nExample:\r\n      'pdf'⎕wi'xBackgroundImage'\r\n").ConvertAPLChars(); }

        public string CalledFromAPLDoc() { return ("The CalledFromAPL property lets you get or set whether the control is being used from APL\r\n\r\nSyntax:     fromAPL←'pdf'⎕wi'xCalledFromAPL'\r\n            'pdf'⎕wi'xCalledFromAPL'fromAPL\r\n\r\nfromAPL:    boolean scalar (1=the control is used from APL, 0=it is not)\r\n\r\nNotes:\r\n1.          the default value is 0\r\n2.          the property is kept for compatibility with the other WELROFEN objects:\r\n            in this version setting it changes nothing visible\r\n\r\nExample:\r\n      'pdf'⎕wi'xCalledFromAPL'\r\n0\r\n      'pdf'⎕wi'xCalledFromAPL'1\r\n      'pdf'⎕wi'xCalledFromAPL'\r\n1\r\n").ConvertAPLChars(); }

        public string EnabledDoc() { return ("The Enabled property lets you get or set whether the control reacts to the mouse and the keyboard\r\n\r\nSyntax:     enabled←'pdf'⎕wi'xEnabled'\r\n            'pdf'⎕wi'xEnabled'enabled\r\n\r\nenabled:    boolean scalar (1=the control reacts to the mouse and the keyboard, 0=it does not)\r\n\r\nNote:       the default value is 1\r\n\r\nExample:\r\n      'pdf'⎕wi'xEnabled'\r\n1\r\n      'pdf'⎕wi'xEnabled'0\r\n      'pdf'⎕wi'xEnabled'\r\n0\r\n      'pdf'⎕wi'xEnabled'1\r\n").ConvertAPLChars(); }

        public string ForegroundColorDoc() { return ("The ForegroundColor property lets you get or set the foreground (text) color of the control\r\n\r\nSyntax:    color←'pdf'⎕wi'xForegroundColor'\r\n           'pdf'⎕wi'xForegroundColor'color\r\n\r\ncolor:     an integer: a Windows color (red + 256 x green + 65536 x blue)\r\n           or a negative number for a Windows system color\r\n\r\nNotes:\r\n1.         the default value is ¯2147483630 (the Windows system color of the text of buttons)\r\n2.         the ribbon and the document area have their own colors (see the SkinStyle property):\r\n           this color does not change them\r\n\r\nExample:\r\n      'pdf'⎕wi'xForegroundColor'\r\n¯2147483630\r\n      'pdf'⎕wi'xForegroundColor'(256⊥0 255 0)     ⍝ blue green red: this is green\r\n      'pdf'⎕wi'xForegroundColor'\r\n65280\r\n\r\nSee Also:\r\n    BackgroundColor\r\n").ConvertAPLChars(); }

        public string hwndDoc() { return ("The readonly hwnd property returns the Windows handle of the control\r\n\r\nSyntax:    hwnd←'pdf'⎕wi'xhwnd'\r\n\r\nhwnd:      the Windows handle of the control (an integer)\r\n           or 0 as long as the control has not been placed in a form with XEmbedIn\r\n\r\nExample:\r\n      'pdf'⎕wi'Create' 'WELROFEN.PdfViewerNet.PdfViewerNet'\r\n      'pdf'⎕wi'xhwnd'\r\n0\r\n      'pdf'⎕wi'XEmbedIn'('fmPdf'⎕wi'hwnd')0 0 660 980\r\n      'pdf'⎕wi'xhwnd'\r\n1312462\r\n\r\nSee Also:\r\n    EmbedIn\r\n").ConvertAPLChars(); }

        public string VisibleDoc() { return ("The Visible property lets you get or set whether the control is visible or not\r\n\r\nSyntax:     visible←'pdf'⎕wi'xVisible'\r\n            'pdf'⎕wi'xVisible'visible\r\n\r\nvisible:    boolean scalar (1=the control is made visible, 0=the control is made invisible)\r\n\r\nNote:       the control becomes visible when it is placed in a form with XEmbedIn\r\n\r\nExample:\r\n      'pdf'⎕wi'xVisible'\r\n1\r\n      'pdf'⎕wi'xVisible'0\r\n      'pdf'⎕wi'xVisible'\r\n0\r\n      'pdf'⎕wi'xVisible'1\r\n").ConvertAPLChars(); }

        public string RefreshDoc() { return ("The Refresh method paints the document area of the control again\r\n\r\nSyntax:    'pdf'⎕wi'XRefresh'\r\n\r\nExample:\r\n      'pdf'⎕wi'XLoadDocument' 'c:\\temp\\PdfViewer\\SamplePdf.pdf'\r\n      'pdf'⎕wi'XRefresh'\r\n").ConvertAPLChars(); }

        /// <summary>
        /// Help for the EmbedIn member of IPdfViewerNet implemented at the end of this class.
        /// </summary>
        public string EmbedInDoc() { return ("The EmbedIn method places the PDF viewer control inside an APL form (or any other window)\r\n\r\nSyntax:    'pdf'⎕wi'XEmbedIn'parentHwnd top left height width\r\n\r\nparentHwnd:  the Windows handle of the APL form (its hwnd property)\r\ntop:         the vertical position of the control inside the form, in pixels\r\nleft:        the horizontal position of the control inside the form, in pixels\r\nheight:      the height of the control, in pixels\r\nwidth:       the width of the control, in pixels\r\n\r\nNotes:\r\n1.         Call XEmbedIn once, just after the object has been created with its\r\n           WELROFEN.PdfViewerNet.PdfViewerNet name: the control is not visible before\r\n2.         This method checks the licence (the licence key is read again at each call):\r\n           without a valid licence an error is signalled (see the Status and Activate methods)\r\n3.         Use the Move method to move or resize the control later\r\n4.         Use the Destroy method to remove the control from the form\r\n\r\nExample:\r\n      'fmPdf'⎕wi'Create' 'Form'('scale'5)('size'700 1000)\r\n      hwnd←'fmPdf'⎕wi'hwnd'\r\n      'pdf'⎕wi'Create' 'WELROFEN.PdfViewerNet.PdfViewerNet'\r\n      'pdf'⎕wi'XEmbedIn'hwnd 0 0 660 980\r\n      'pdf'⎕wi'XLoadDocument' 'c:\\temp\\PdfViewer\\SamplePdf.pdf'\r\n\r\nSee Also:\r\n    Move\r\n    Destroy\r\n    hwnd\r\n").ConvertAPLChars(); }

        public string MoveDoc() { return ("The Move method moves and resizes the control inside the APL form\r\n\r\nSyntax:    'pdf'⎕wi'XMove'top left height width\r\n\r\ntop:       the vertical position of the control inside the form, in pixels\r\nleft:      the horizontal position of the control inside the form, in pixels\r\nheight:    the height of the control, in pixels\r\nwidth:     the width of the control, in pixels\r\n\r\nNote:      call this method from the event handler that runs when the APL form is resized,\r\n           so that the control follows the size of the form\r\n\r\nExample:\r\n      'pdf'⎕wi'XEmbedIn'hwnd 0 0 660 980\r\n      'pdf'⎕wi'XMove'0 0 600 980\r\n      'pdf'⎕wi'XMove'40 0 620 980\r\n\r\nSee Also:\r\n    EmbedIn\r\n").ConvertAPLChars(); }

        public string DestroyDoc() { return ("The Destroy method removes the control from the APL form and frees the memory it uses\r\n\r\nSyntax:    'pdf'⎕wi'XDestroy'\r\n\r\nNotes:\r\n1.         After this method the object can no longer be used: delete it\r\n2.         Call this method before the APL form is deleted\r\n\r\nExample:\r\n      'pdf'⎕wi'XDestroy'\r\n      'pdf'⎕wi'Delete'\r\n      'fmPdf'⎕wi'Delete'\r\n\r\nSee Also:\r\n    EmbedIn\r\n").ConvertAPLChars(); }

        /// <summary>
        /// Help for Activate, whose result is mapped from LicenseGuard.Activate at the end of this
        /// class.
        /// </summary>
        public string ActivateDoc() { return ("The Activate method installs a WELROFEN.PdfViewerNet licence key on this PC\r\n\r\nSyntax:    result←'pdf'⎕wi'XActivate'key\r\n\r\nkey:       (string) the licence key received from Galnobex Consulting\r\nresult:    (string) OK when the key is valid: it is then stored on this PC\r\n           INVALID KEY when the key is not valid for WELROFEN.PdfViewerNet (or for this PC)\r\n\r\nNotes:\r\n1.         Once per PC is enough: the key stays installed\r\n2.         This method needs no licence itself\r\n\r\nExample:\r\n      'pdf'⎕wi'XActivate' 'LICENSE_KEY'\r\nOK\r\n      'pdf'⎕wi'XStatus'\r\nLicensed to Acme -- expires 2027-12-31.\r\n\r\nSee Also:\r\n    Status\r\n    IsLicensed\r\n    MachineCode\r\n").ConvertAPLChars(); }

        public string StatusDoc() { return ("The Status method returns a sentence telling the state of the WELROFEN.PdfViewerNet licence on this PC\r\n\r\nSyntax:    status←'pdf'⎕wi'XStatus'\r\n\r\nstatus:    (string) one of:\r\n           Licensed to <name>.\r\n           Licensed to <name> -- expires <yyyy-mm-dd>.\r\n           Your WELROFEN.PdfViewerNet licence expired on <yyyy-mm-dd>. Please contact ...\r\n           Trial: <n> day(s) remaining (expires <yyyy-mm-dd>).\r\n           Your 30-day trial of WELROFEN.PdfViewerNet has expired. Please contact ...\r\n\r\nNotes:\r\n1.         This method needs no licence itself\r\n2.         Without a licence key WELROFEN.PdfViewerNet works 30 days (free trial), counted from its first\r\n           installation on this PC: installing it again later does not start a new trial\r\n\r\nExample:\r\n      'pdf'⎕wi'XStatus'\r\nLicensed to Acme -- expires 2027-12-31.\r\n\r\nSee Also:\r\n    Activate\r\n    DaysRemaining\r\n    IsLicensed\r\n    Licensee\r\n").ConvertAPLChars(); }

        public string DaysRemainingDoc() { return ("The DaysRemaining method returns the number of days left in the WELROFEN.PdfViewerNet licence or free trial\r\n\r\nSyntax:    days←'pdf'⎕wi'XDaysRemaining'\r\n\r\ndays:      (integer) the number of days left in the licence\r\n           36500 when the licence has no end date\r\n           without a licence key: the number of days left in the 30-day free trial\r\n           0 when the licence or the free trial has expired\r\n\r\nExample:\r\n      'pdf'⎕wi'XDaysRemaining'\r\n31\r\n\r\nSee Also:\r\n    Status\r\n").ConvertAPLChars(); }

        public string LicenseeDoc() { return ("The Licensee method returns the customer name held in the licence key installed on this PC\r\n\r\nSyntax:    name←'pdf'⎕wi'XLicensee'\r\n\r\nname:      (string) the customer name, or '' when there is no valid licence key on this PC\r\n\r\nExample:\r\n      'pdf'⎕wi'XLicensee'\r\nAcme\r\n\r\nSee Also:\r\n    Status\r\n").ConvertAPLChars(); }

        public string IsLicensedDoc() { return ("The IsLicensed method tells if a valid WELROFEN.PdfViewerNet licence key is installed on this PC\r\n\r\nSyntax:    licensed←'pdf'⎕wi'XIsLicensed'\r\n\r\nlicensed:  boolean scalar (1=a valid licence key is installed, 0=there is none)\r\n\r\nNote:      the result is 0 during the 30-day free trial: use Status or DaysRemaining to follow the trial\r\n\r\nExample:\r\n      'pdf'⎕wi'XIsLicensed'\r\n1\r\n      :if~'pdf'⎕wi'XIsLicensed'\r\n          ⎕←'pdf'⎕wi'XStatus'\r\n      :endif\r\n\r\nSee Also:\r\n    Activate\r\n    Status\r\n").ConvertAPLChars(); }

        public string MachineCodeDoc() { return ("The MachineCode method returns the code of this PC\r\n\r\nSyntax:    code←'pdf'⎕wi'XMachineCode'\r\n\r\ncode:      (string) the code of this PC (8 characters)\r\n\r\nNote:      Galnobex Consulting needs this code to make a licence key that only works on this PC\r\n\r\nExample:\r\n      'pdf'⎕wi'XMachineCode'\r\n4F7A91C2\r\n\r\nSee Also:\r\n    Activate\r\n").ConvertAPLChars(); }

        public string ButtonItemClickDoc() { return ("The ButtonItemClick event fires in APL when the user clicks the Open Link ribbon button\r\n\r\nSyntax:    'pdf'⎕wi'onXButtonItemClick'handler\r\n\r\nhandler:   (string) the name of the APL function to run when the event fires\r\n\r\n⎕warg:     in the handler, the name of the clicked button, made of the ribbon page name,\r\n           the page group name and the button name separated by underscores:\r\n           PDF Viewer_Links_Open Link\r\n\r\nNotes:\r\n1.         In this version only the Open Link button of the Links ribbon group fires this event\r\n2.         After the event the control opens the selected link itself, unless the\r\n           EventsFireInAPL property has been set to 1\r\n\r\nExample:\r\n      'pdf'⎕wi'onXButtonItemClick' 'PdfButtonClick'\r\n\r\n    ∇ PdfButtonClick\r\n[1]   :select↑⎕warg\r\n[2]   :case'PDF Viewer_Links_Open Link'\r\n[3]       ⎕←'Open Link clicked, selection: ','pdf'⎕wi'XGetSelectionContent'\r\n[4]   :endselect\r\n    ∇\r\n\r\nSee Also:\r\n    EventsFireInAPL\r\n").ConvertAPLChars(); }

        public string ClickDoc() { return ("The Click event is declared by the control for compatibility only: this version of the\r\ncontrol never fires it (the ActiveX version did not fire it either)\r\n\r\nSyntax:    'pdf'⎕wi'onXClick'handler\r\n\r\nhandler:   (string) the name of an APL function: it is accepted but never run\r\n\r\nExample:\r\n      'pdf'⎕wi'onXClick' 'PdfClick'\r\n\r\nSee Also:\r\n    ButtonItemClick\r\n").ConvertAPLChars(); }

        public string DblClickDoc() { return ("The DblClick event is declared by the control for compatibility only: this version of the\r\ncontrol never fires it (the ActiveX version did not fire it either)\r\n\r\nSyntax:    'pdf'⎕wi'onXDblClick'handler\r\n\r\nhandler:   (string) the name of an APL function: it is accepted but never run\r\n\r\nExample:\r\n      'pdf'⎕wi'onXDblClick' 'PdfDblClick'\r\n\r\nSee Also:\r\n    ButtonItemClick\r\n").ConvertAPLChars(); }

        /// <summary>
        /// Help for RegisteredDll, which reads the InprocServer32 registry entry.
        /// </summary>
        public string RegisteredDllDoc() { return ("The readonly RegisteredDll property returns the full name of the WELROFEN.PdfViewerNet DLL as it is\r\nregistered on this PC\r\n\r\nSyntax:    dll←'pdf'⎕wi'xRegisteredDll'\r\n\r\ndll:       (string) the full path of WELROFEN.PdfViewerNet.dll as registered for 32-bit programs\r\n           (APL+Win and APL64 both use the 32-bit registration)\r\n           or an empty string when the DLL is not registered\r\n\r\nNotes:\r\n1.         it tells which copy of the DLL APL is using, when several copies exist on the PC\r\n2.         the files delivered with the DLL (SamplePdf.pdf, PdfViewerNet.w3...) are in the same folder\r\n3.         this property needs no licence key\r\n\r\nExample:\r\n      'pdf'⎕wi'xRegisteredDll'\r\nC:\\Users\\jdoe\\AppData\\Local\\GalnobexConsulting\\WELROFEN.PdfViewerNet\\WELROFEN.PdfViewerNet.dll\r\n\r\nSee Also:\r\n    RegisterFolder\r\n    Version\r\n").ConvertAPLChars(); }

        public string RegisterFolderDoc() { return ("The readonly RegisterFolder property returns the folder which contains the registered\r\nLC.PdfViewerNet DLL\r\n\r\nSyntax:    folder←'pdf'⎕wi'xRegisterFolder'\r\n\r\nfolder:    (string) the full path of the folder of WELROFEN.PdfViewerNet.dll as registered for 32-bit\r\n           programs (APL+Win and APL64 both use the 32-bit registration), ending with a \\\r\n           or an empty string when the DLL is not registered\r\n\r\nNotes:\r\n1.         the files delivered with the DLL (SamplePdf.pdf, PdfViewerNet.w3...) are in this folder\r\n2.         this property needs no licence key\r\n\r\nExample:\r\n      'pdf'⎕wi'xRegisterFolder'\r\nC:\\Users\\jdoe\\AppData\\Local\\GalnobexConsulting\\WELROFEN.PdfViewerNet\\\r\n      ('pdf'⎕wi'xRegisterFolder'),'SamplePdf.pdf'     ⍝ the sample document delivered with the DLL\r\nC:\\Users\\jdoe\\AppData\\Local\\GalnobexConsulting\\WELROFEN.PdfViewerNet\\SamplePdf.pdf\r\n\r\nSee Also:\r\n    RegisteredDll\r\n").ConvertAPLChars(); }

        /// <summary>
        /// Help for NavigationPaneSelectedPage, whose setter also raises the pane's visibility
        /// before selecting.
        /// </summary>
        public string NavigationPaneSelectedPageDoc() { return ("The NavigationPaneSelectedPage property lets you get or set which pane is shown at the left\r\nof the document: the page thumbnails, the bookmarks (table of contents), the attachments\r\nor the comments\r\n\r\nSyntax:       page←'pdf'⎕wi'xNavigationPaneSelectedPage'\r\n              'pdf'⎕wi'xNavigationPaneSelectedPage'page\r\n\r\npage:         one of the following values (not case sensitive)\r\n              Thumbnails     small images of the pages\r\n              Bookmarks      the bookmarks of the document (its table of contents)\r\n              Attachments    the files attached to the document\r\n              Comments       the comments written on the document\r\n              Signatures     the signatures of the document\r\n              Layers         the layers of the document\r\n\r\nNotes:\r\n1.            a document must be loaded first (see LoadDocument)\r\n2.            setting the property also opens the left pane when it is hidden or collapsed\r\n3.            a pane the document does not have (Bookmarks for a document without bookmarks,\r\n              Signatures, Layers...) cannot be shown: another pane is shown instead and no\r\n              error is signalled; read the property to know which pane is shown\r\n4.            any other value signals an error\r\n5.            the user changes the pane with the icons of the left strip, or with the keys\r\n              Alt+T (Thumbnails), Alt+B (Bookmarks), Alt+A (Attachments), Alt+C (Comments)\r\n\r\nExample:\r\n      'pdf'⎕wi'xNavigationPaneSelectedPage'\r\nBookmarks\r\n      'pdf'⎕wi'xNavigationPaneSelectedPage' 'Thumbnails'\r\n      'pdf'⎕wi'xNavigationPaneSelectedPage'\r\nThumbnails\r\n      'pdf'⎕wi'xNavigationPaneSelectedPage' 'bookmarks'\r\n      'pdf'⎕wi'xNavigationPaneSelectedPage'\r\nBookmarks\r\n\r\nSee Also:\r\n    NavigationPaneVisibility\r\n    NavigationPaneInitialVisibility\r\n").ConvertAPLChars(); }

        // IPdfViewerNet members used to host the control in an APL form.
        void IPdfViewerNet.EmbedIn(int parentHwnd, int top, int left, int height, int width) { WELROFEN.Licensing.LicenseGuard.Refresh(); WELROFEN.Licensing.LicenseGuard.Ensure(); WELROFEN.PdfViewerNet.WinFormsSetup.Ensure(); EmbedIn(new System.IntPtr(parentHwnd), top, left, height, width); }
        /// <summary>
        /// Hands the new placement to MoveTo unchanged; unlike EmbedIn it runs no licence check.
        /// </summary>
        void IPdfViewerNet.Move(int top, int left, int height, int width) { MoveTo(top, left, height, width); }
        /// <summary>
        /// Disposes only when not already disposed, so a second Destroy call does nothing.
        /// </summary>
        void IPdfViewerNet.Destroy() { if (!IsDisposed) Dispose(); }

        // Licensing: install a key, read the state, the days left, the licensee and the machine code.
        public string Activate(string key) { return WELROFEN.Licensing.LicenseGuard.Activate(key) ? "OK" : "INVALID KEY"; }
        /// <summary>
        /// Status, DaysRemaining, Licensee, IsLicensed and MachineCode pass straight through to
        /// LicenseGuard without a licence check, so they answer even when no licence is installed.
        /// </summary>
        public string Status() { return WELROFEN.Licensing.LicenseGuard.Status(); }
        public int DaysRemaining() { return WELROFEN.Licensing.LicenseGuard.DaysRemaining(); }
        public string Licensee() { return WELROFEN.Licensing.LicenseGuard.Licensee(); }
        public bool IsLicensed() { return WELROFEN.Licensing.LicenseGuard.IsLicensed(); }
        public string MachineCode() { return WELROFEN.Licensing.LicenseGuard.MachineCode; }
    }
}
