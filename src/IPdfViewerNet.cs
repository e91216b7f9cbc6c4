/*
 * Declares the dual COM interface of the PDF viewer: thirty properties, the methods APL calls, and
 * the ...Doc methods, each member with a fixed DispId. The example host looks members up here by
 * name, ignoring case, and converts arguments to the parameter types that reflection reads from
 * these declarations.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace WELROFEN.PdfViewerNet
{
    // The COM default interface: every member APL reaches with ⎕wi.
    // DispIds: properties from 1, methods from 101, the ...Doc manual methods from 201.
    [ComVisible(true)]
    [Guid(PdfViewerNet.InterfaceId)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPdfViewerNet
    {
        /// <summary>
        /// The DispIds are part of the COM contract: a client bound to an id calls whatever member
        /// carries it. Keep the existing numbers, and give a new property the next free id below
        /// 101.
        /// </summary>
        [DispId(1)] bool Border { get; set; }
        [DispId(2)] int CurrentPageNumber { get; set; }
        [DispId(3)] string DefaultDocumentDirectory { get; set; }
        [DispId(4)] string DocumentFilePath { get; set; }
        [DispId(5)] bool EventsFireInAPL { get; set; }
        /// <summary>
        /// Members with only a getter are read-only; in the example host, xHasSelection with a
        /// value fails because there is no setter.
        /// </summary>
        [DispId(6)] bool HasSelection { get; }
        [DispId(7)] string ImagesDll { get; set; }
        [DispId(8)] bool IsRibbonVisible { get; set; }
        [DispId(9)] string MessageBoxCaption { get; set; }
        [DispId(10)] string NavigationPaneInitialVisibility { get; set; }
        [DispId(11)] string NavigationPaneVisibility { get; set; }
        /// <summary>
        /// The example host prints an array result as a single line of values separated by spaces.
        /// </summary>
        [DispId(12)] string[] NavigationPaneVisibilities { get; }
        [DispId(13)] int PageCount { get; }
        [DispId(14)] bool ShowPageHeaders { get; set; }
        [DispId(15)] string SkinStyle { get; set; }
        [DispId(16)] string[] SkinStyles { get; }
        [DispId(17)] string Version { get; }
        [DispId(18)] double ZoomFactor { get; set; }
        [DispId(19)] string ZoomMode { get; set; }
        [DispId(20)] string[] ZoomModes { get; }
        /// <summary>
        /// Colours are ints here, not Color; ActiveXControlHelpers converts between Color and OLE
        /// colour ints.
        /// </summary>
        [DispId(21)] int BackgroundColor { get; set; }
        [DispId(22)] Image BackgroundImage { get; set; }
        [DispId(23)] bool CalledFromAPL { get; set; }
        [DispId(24)] bool Enabled { get; set; }
        [DispId(25)] int ForegroundColor { get; set; }
        /// <summary>
        /// hwnd is the only lowercase name; the example host finds it as xhwnd or xHwnd alike,
        /// because lookup ignores case.
        /// </summary>
        [DispId(26)] int hwnd { get; }
        [DispId(27)] bool Visible { get; set; }
        [DispId(28)] string RegisteredDll { get; }
        [DispId(29)] string RegisterFolder { get; }
        [DispId(30)] string NavigationPaneSelectedPage { get; set; }

        /// <summary>
        /// Methods form one block from 101 to 127, so a new method takes 128.
        /// </summary>
        [DispId(101)] void About();
        [DispId(102)] void ClearSelection();
        [DispId(103)] void CloseDocument();
        /// <summary>
        /// The find methods return object, so a result can be an array or nothing; the example host
        /// prints an object[,] as one line for each column of three values.
        /// </summary>
        [DispId(104)] object FindNextText(string text, bool caseSensitive, bool wholeWords);
        [DispId(105)] object FindPreviousText(string text, bool caseSensitive, bool wholeWords);
        [DispId(106)] object FindText(string text, bool caseSensitive, bool wholeWords);
        [DispId(107)] object GetAllText();
        [DispId(108)] object GetSelectionContent();
        [DispId(109)] void HideButton(string pageName, string pageGroupName, string buttonName);
        [DispId(110)] void HidePageGroup(string pageName, string pageGroupName);
        [DispId(111)] void LoadDocument(string path);
        /// <summary>
        /// Coordinates give y before x, for both start and end, as EmbedIn and Move give top before
        /// left.
        /// </summary>
        [DispId(112)] void Select(int pageNumber, double startY, double startX, double endY, double endX);
        [DispId(113)] void ShowButton(string pageName, string pageGroupName, string buttonName);
        [DispId(114)] void ShowPageGroup(string pageName, string pageGroupName);
        [DispId(115)] void StartProcess(string name);
        [DispId(116)] void Refresh();
        /// <summary>
        /// The parent window arrives as a 32-bit int; the example host passes its form handle cast
        /// to int.
        /// </summary>
        [DispId(117)] void EmbedIn(int parentHwnd, int top, int left, int height, int width);
        /// <summary>
        /// Move takes top, left, height and width, the same order as EmbeddableUserControl.MoveTo.
        /// </summary>
        [DispId(118)] void Move(int top, int left, int height, int width);
        [DispId(119)] void Destroy();
        [DispId(120)] string Activate(string key);
        [DispId(121)] string Status();
        [DispId(122)] int DaysRemaining();
        [DispId(123)] string Licensee();
        [DispId(124)] bool IsLicensed();
        [DispId(125)] string MachineCode();
        [DispId(126)] void ShowFindDialog();
        [DispId(127)] void CloseFindDialog();

        /// <summary>
        /// A Doc id equals its member's id plus 200 only for the first twenty properties; from 221
        /// on the Doc ids follow their own order, so look each one up rather than work it out.
        /// </summary>
        [DispId(201)] string BorderDoc();
        [DispId(202)] string CurrentPageNumberDoc();
        [DispId(203)] string DefaultDocumentDirectoryDoc();
        [DispId(204)] string DocumentFilePathDoc();
        [DispId(205)] string EventsFireInAPLDoc();
        [DispId(206)] string HasSelectionDoc();
        [DispId(207)] string ImagesDllDoc();
        [DispId(208)] string IsRibbonVisibleDoc();
        [DispId(209)] string MessageBoxCaptionDoc();
        [DispId(210)] string NavigationPaneInitialVisibilityDoc();
        [DispId(211)] string NavigationPaneVisibilityDoc();
        [DispId(212)] string NavigationPaneVisibilitiesDoc();
        [DispId(213)] string PageCountDoc();
        [DispId(214)] string ShowPageHeadersDoc();
        [DispId(215)] string SkinStyleDoc();
        [DispId(216)] string SkinStylesDoc();
        [DispId(217)] string VersionDoc();
        [DispId(218)] string ZoomFactorDoc();
        [DispId(219)] string ZoomModeDoc();
        [DispId(220)] string ZoomModesDoc();
        [DispId(221)] string AboutDoc();
        [DispId(222)] string ClearSelectionDoc();
        [DispId(223)] string CloseDocumentDoc();
        [DispId(224)] string ExtractTableDoc();
        [DispId(225)] string FindNextTextDoc();
        [DispId(226)] string FindPreviousTextDoc();
        [DispId(227)] string FindTextDoc();
        [DispId(228)] string GetAllTextDoc();
        [DispId(229)] string GetSelectionContentDoc();
        [DispId(230)] string HideButtonDoc();
        [DispId(231)] string HidePageGroupDoc();
        [DispId(232)] string LoadDocumentDoc();
        [DispId(233)] string SelectDoc();
        [DispId(234)] string ShowButtonDoc();
        [DispId(235)] string ShowPageGroupDoc();
        [DispId(236)] string StartProcessDoc();
        [DispId(237)] string BackgroundColorDoc();
        [DispId(238)] string BackgroundImageDoc();
        [DispId(239)] string CalledFromAPLDoc();
        [DispId(240)] string EnabledDoc();
        [DispId(241)] string ForegroundColorDoc();
        [DispId(242)] string hwndDoc();
        [DispId(243)] string VisibleDoc();
        [DispId(244)] string RefreshDoc();
        [DispId(245)] string EmbedInDoc();
        [DispId(246)] string MoveDoc();
        [DispId(247)] string DestroyDoc();
        [DispId(248)] string ActivateDoc();
        [DispId(249)] string StatusDoc();
        [DispId(250)] string DaysRemainingDoc();
        [DispId(251)] string LicenseeDoc();
        [DispId(252)] string IsLicensedDoc();
        [DispId(253)] string MachineCodeDoc();
        /// <summary>
        /// These three describe the events of IPdfViewerNetEvents, which have no member on this
        /// interface.
        /// </summary>
        [DispId(254)] string ButtonItemClickDoc();
        [DispId(255)] string ClickDoc();
        [DispId(256)] string DblClickDoc();
        [DispId(257)] string RegisteredDllDoc();
        [DispId(258)] string RegisterFolderDoc();
        [DispId(259)] string NavigationPaneSelectedPageDoc();
    }
}
