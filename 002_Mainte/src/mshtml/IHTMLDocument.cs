using System.Runtime.InteropServices;

namespace mshtml
{
    [ComImport, Guid("626FC520-A41E-11CF-A731-00A0C9082637")]
    public interface IHTMLDocument
    {
    }

    [ComImport, TypeIdentifier, Guid("3050F1FF-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLElement
    {
        /// <summary>
        /// setAttribute, getAttribute, removeAttribute and className (put, get) come before id, whose
        /// put precedes its get; the gap keeps the vtable slots in the type library's order.
        /// </summary>
        void _VtblGap1_5();
        /// <summary>
        /// The dispatch IDs must match the MSHTML type library, because calls are routed by ID and
        /// not by name.
        /// </summary>
        string id { [DispId(-2147417110)] [param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(-2147417110)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    [ComImport, Guid("332C4425-26CB-11D0-B483-00C04FD90119"), TypeIdentifier]
    public interface IHTMLDocument2 : IHTMLDocument
    {
        /// <summary>
        /// Script (from IHTMLDocument), all, body, activeElement, images, applets, links, forms,
        /// anchors, title (put, get), scripts and designMode (put, get) come before selection.
        /// </summary>
        void _VtblGap1_14();
        /// <summary>
        /// The selection object is reached through IHTMLDocument2. createRange returns an
        /// IDispatch, which callers cast to the text range interface.
        /// </summary>
        IHTMLSelectionObject selection { [DispId(0x3f9)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("3050F25A-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLSelectionObject
    {
        [DispId(0x3e9)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object createRange();
    }

    /// <summary>
    /// TypeIdentifier lets this local copy stand in for the MSHTML type by GUID, so the interop
    /// assembly is not needed at run time.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("3050F220-98B5-11CF-BB82-00AA00BDCE0B")]
    public interface IHTMLTxtRange
    {
        string htmlText { [DispId(0x3eb)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// text (put, get), parentElement, duplicate, inRange, isEqual, scrollIntoView, collapse,
        /// expand, move, moveStart, moveEnd, select and pasteHTML come before moveToElementText.
        /// </summary>
        void _VtblGap1_14();

        [DispId(0x3e9)]
        void moveToElementText([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement element);
    }
}
