/*
 * Declares the managed COM interop bindings for two OCR components. One is a class whose DoOCR
 * returns a BSTR, which the runtime converts to a string. The other is a control that exposes
 * GetROI and ReDraw and has an event source interface. Cls_OCR and SpeedOCR carry CoClass
 * attributes, so calling new on either interface creates the matching *Class type through COM.
 * Event hookup goes through __SpeedOCR_EventProvider, which treats the wrapped object as an
 * IConnectionPointContainer. The GUIDs and dispatch IDs must match the registered component,
 * because COM resolves types and members by them.
 */
namespace OCR
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    using System.Security.Permissions;

    /// <summary>
    /// Dispatch-only event source interface with no members, so no event callbacks are declared
    /// through it.
    /// </summary>
    [ComImport, Guid("93549550-72A3-4510-A46F-7E7B92200482"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(0x1090)]
    public interface __SpeedOCR
    {
    }

    [ComEventInterface(typeof(__SpeedOCR), typeof(__SpeedOCR_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __SpeedOCR_Event
    {
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __SpeedOCR_SinkHelper : __SpeedOCR
    {
        /// <summary>
        /// Connection cookie, set to zero by the constructor.
        /// </summary>
        public int m_dwCookie;
        internal __SpeedOCR_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    internal sealed partial class __SpeedOCR_EventProvider : __SpeedOCR_Event, IDisposable
    {
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Assigned only in Init and null until Init has run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// The cast throws InvalidCastException if the wrapped COM object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public __SpeedOCR_EventProvider(object RCWfromRefObj)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)RCWfromRefObj;
        }

        public void Dispose()
        {
            // Calls object.Finalize on this instance through reflection, and the next line keeps
            // the runtime from finalizing it again.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        private void Init()
        {
            Guid riid = typeof(__SpeedOCR).GUID;
            // Looks up the connection point whose interface ID is the GUID on __SpeedOCR; a
            // failing HRESULT from FindConnectionPoint surfaces as an exception.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }
    }

    [ComImport, TypeLibType(0x10d0)]
    [Guid("EDFEAD4B-7253-449F-AC7D-A555691F1BD2")]
    public interface _Cls_OCR
    {
        /// <summary>
        /// The runtime implements this call through COM interop and turns the BSTR result into a
        /// managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DoOCR();
    }

    /// <summary>
    /// Shares the GUID of _Cls_OCR, so casts between the two interfaces resolve to the same COM
    /// interface.
    /// </summary>
    [ComImport, Guid("EDFEAD4B-7253-449F-AC7D-A555691F1BD2"), CoClass(typeof(Cls_OCRClass))]
    public interface Cls_OCR : _Cls_OCR
    {
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("D96601C0-088E-4297-9B42-73DB106444CE")]
    public class Cls_OCRClass : _Cls_OCR, Cls_OCR
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030000)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string DoOCR();
    }

    [ComImport, Guid("EC07C80C-82CE-487B-8D83-95B9CB062EE5"), TypeLibType(0x10d0)]
    public interface _SpeedOCR
    {
        /// <summary>
        /// Each int is marshaled both in and out, so the component reads the caller's values and
        /// can overwrite them; the result arrives as a VARIANT boxed into object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetROI([In, Out] ref int nLeft, [In, Out] ref int nTop, [In, Out] ref int nWidth, [In, Out] ref int nHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        void ReDraw();
    }

    [ComImport, Guid("EC07C80C-82CE-487B-8D83-95B9CB062EE5"), CoClass(typeof(SpeedOCRClass))]
    public interface SpeedOCR : _SpeedOCR, __SpeedOCR_Event
    {
    }

    [Guid("915C9EA4-C23F-4997-B022-D90F5AE7B3A0")]
    public enum MatchMode
    {
        /// <summary>
        /// The values are not contiguous, so pass these named members instead of counting upward
        /// from zero.
        /// </summary>
        正常 = 0,
        任意 = 2,
        反转 = 150
    }

    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("DE855668-6C02-4CD3-B610-E54A1E4CEF3D"), TypeLibType(TypeLibTypeFlags.FControl), ComSourceInterfaces("OCR.__SpeedOCR\0\0")]
    public class SpeedOCRClass : _SpeedOCR, SpeedOCR, __SpeedOCR_Event
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030005)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetROI([In, Out] ref int nLeft, [In, Out] ref int nTop, [In, Out] ref int nWidth, [In, Out] ref int nHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6003000d)]
        public virtual extern void ReDraw();
    }

    [Guid("32CFD9E2-493E-4538-B269-9A30226C7442")]
    public enum Enum_PixelMode
    {
        BlackPixel = 0,
        WhitePixel = 1
    }
}
