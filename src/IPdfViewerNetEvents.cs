using System.Runtime.InteropServices;

namespace WELROFEN.PdfViewerNet
{
    // The COM source interface: the events APL handles with onX...
    [ComVisible(true)]
    [Guid(PdfViewerNet.EventsId)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPdfViewerNetEvents
    {
        [DispId(1)] void ButtonItemClick(string buttonName);
        [DispId(2)] void Click();
        [DispId(3)] void DblClick();
    }
}
