/*
 * Declares the managed interop surface for a dispatch-only COM component. The caller uses
 * IQMakeWrapper and the QMakeWrapperClass coclass, whose extern methods the runtime forwards to
 * the COM object by DispId; the methods cover window state, reading a file and listing source,
 * header, form and resource files. Events travel the other way: the component calls
 * IQMakeWrapperEvents methods on an IQMakeWrapperEvents_SinkHelper, which hands each one to
 * whatever delegate is stored in the matching field. QPoint, QRect and QSize are sequential
 * int-only structs so they can be passed by value across the boundary.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace q5makewrapper1Lib
{

    /// <summary>
    /// Supports a source interface ('IQMakeWrapperEvents') and calling sink events using a callback method.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IQMakeWrapperEvents_SinkHelper : IQMakeWrapperEvents
    {
        /// <summary>
        /// Holds a delegate for the destroyed_1 method specified in source interface 'q5makewrapper1Lib.IQMakeWrapperEvents'.
        /// </summary>
        public IQMakeWrapperEvents_destroyed_1EventHandler m_destroyed_1Delegate;

        /// <summary>
        /// Holds a delegate for the objectNameChanged method specified in source interface 'q5makewrapper1Lib.IQMakeWrapperEvents'.
        /// </summary>
        public IQMakeWrapperEvents_objectNameChangedEventHandler m_objectNameChangedDelegate;

        /// <summary>
        /// Holds a delegate for the customContextMenuRequested method specified in source interface 'q5makewrapper1Lib.IQMakeWrapperEvents'.
        /// </summary>
        public IQMakeWrapperEvents_customContextMenuRequestedEventHandler m_customContextMenuRequestedDelegate;

        /// <summary>
        /// Holds the connection point cookie value.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// This method is called by the event delegate stub.
        /// </summary>
        public void destroyed_1()
        {
            // A sink may be connected before any handler is stored, so a missing delegate turns
            // the event into a no-op instead of a NullReferenceException that would surface inside
            // the COM callback.
            if (m_destroyed_1Delegate != null)
                m_destroyed_1Delegate();
        }

        /// <summary>
        /// This method is called by the event delegate stub.
        /// </summary>
        public void objectNameChanged(string p_objectName)
        {
            // The name has already been converted from a BSTR by the event interface's marshaling,
            // so the handler receives an ordinary managed string.
            if (m_objectNameChangedDelegate != null)
                m_objectNameChangedDelegate(p_objectName);
        }

        /// <summary>
        /// This method is called by the event delegate stub.
        /// </summary>
        public void customContextMenuRequested(QPoint p_pos)
        {
            // The point arrives by value, so a handler that changes its fields does not affect the
            // component.
            if (m_customContextMenuRequestedDelegate != null)
                m_customContextMenuRequestedDelegate(p_pos);
        }
        #region Constructor

        /// <summary>
        /// Being internal, only code in this assembly can create the sink, so callers cannot build
        /// one without the wiring that sets the delegates and cookie.
        /// </summary>
        internal IQMakeWrapperEvents_SinkHelper()
        {
            // A cookie of 0 with all three delegates null means a fresh helper has no connection
            // recorded and ignores every event until handlers are assigned. COM connection points
            // return a cookie from Advise and need it again for Unadvise, which is why it is kept
            // on the helper.
            m_dwCookie = 0;
            m_destroyed_1Delegate = null;
            m_objectNameChangedDelegate = null;
            m_customContextMenuRequestedDelegate = null;
        }

        #endregion
    }

    #region Enum FocusPolicy

    /// <summary>
    /// The larger values combine the smaller ones bitwise: StrongFocus 11 is 1 + 2 + 8, so it
    /// contains TabFocus and ClickFocus, and WheelFocus 15 is StrongFocus with bit 4 added. Since
    /// the enum is not marked Flags, such tests must be done with explicit masks.
    /// </summary>
    public enum FocusPolicy
    {
        NoFocus = 0,
        TabFocus = 1,
        ClickFocus = 2,
        StrongFocus = 11,
        WheelFocus = 15,
    }

    #endregion

    /// <summary>
    /// Because the interface is IDispatch-only, every call is bound by its DispId through Invoke
    /// rather than by vtable slot, so the DispId values, not the method names or their order, must
    /// match the component's type information.
    /// </summary>
    [ComImport]
    [Guid("7BE63374-3234-44CC-9A68-F68E01D3BAF1")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IQMakeWrapper
    {
        /// <summary>
        /// The bool argument is marshaled as an Automation boolean inside the dispatch call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        void setEnabled([In] bool p0);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        void setDisabled([In] bool p0);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        void setWindowModified([In] bool p0);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        void setWindowTitle([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        void setStyleSheet([In, MarshalAs(UnmanagedType.BStr)] string p_styleSheet);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        void setFocus();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        void setVisible([In] bool p_visible);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        void show();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        void hide();

        /// <summary>
        /// The returned bool is the component's own answer to the close request; the interface
        /// shows nothing of what decides it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        bool close();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        void raise();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        void lower();

        /// <summary>
        /// The rectangle is an optional object marshaled as a VARIANT, so a caller may leave it
        /// out; the image comes back as an OLE picture through the stdole IPictureDisp interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        stdole.IPictureDisp grab([In, Optional, MarshalAs(UnmanagedType.Struct)] object p_rectangle);

        /// <summary>
        /// The result is a bool, so a load that fails reports false here rather than through an
        /// exception raised by this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        bool readFile([In, MarshalAs(UnmanagedType.BStr)] string p_fileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(53)]
        void setQtDir([In, MarshalAs(UnmanagedType.BStr)] string p0);

        /// <summary>
        /// With no MarshalAs on the return, the array uses the default COM marshaling for arrays, a
        /// SAFEARRAY of strings; the three list methods that follow have the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        string[] sourceFiles();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        string[] headerFiles();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        string[] formFiles();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        string[] resourceFiles();

        /// <summary>
        /// Queries like isValid and isFlat take no arguments and read whatever state the component
        /// already holds, such as from an earlier readFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        bool isValid();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        bool isFlat();
    }

    #region Enum MousePointer

    /// <summary>
    /// Values run without gaps from 0 to 16, one per cursor shape, so any int outside that range
    /// has no named member.
    /// </summary>
    public enum MousePointer
    {
        ArrowCursor = 0,
        UpArrowCursor = 1,
        CrossCursor = 2,
        WaitCursor = 3,
        IBeamCursor = 4,
        SizeVerCursor = 5,
        SizeHorCursor = 6,
        SizeBDiagCursor = 7,
        SizeFDiagCursor = 8,
        SizeAllCursor = 9,
        BlankCursor = 10,
        SplitVCursor = 11,
        SplitHCursor = 12,
        PointingHandCursor = 13,
        ForbiddenCursor = 14,
        WhatsThisCursor = 15,
        BusyCursor = 16,
    }

    #endregion
    /// <summary>
    /// The sink helper implements this interface, and the component raises events by calling
    /// DispIds 2, 3 and 4 on it; these numbers must match what the component fires or the sink's
    /// methods are never reached.
    /// </summary>
    [ComImport]
    [Guid("CA15864E-AE89-409F-BE96-F212931383A9")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IQMakeWrapperEvents
    {
        // Methods

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void destroyed_1();

        /// <summary>
        /// The name travels as a BSTR and is exposed to handlers as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void objectNameChanged([In, MarshalAs(UnmanagedType.BStr)] string p_objectName);

        /// <summary>
        /// QPoint is passed by value, which works because it holds only two ints in sequential
        /// layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void customContextMenuRequested([In] QPoint p_pos);
    }
    [ComImport, Guid("33BE6C6F-E878-4F76-9676-9D78C44C4086"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FAggregatable | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("q5makewrapper1Lib.IQMakeWrapperEvents\0\0")]
    public partial class QMakeWrapperClass : IQMakeWrapper, QMakeWrapper, IQMakeWrapperEvents_Event
    {
        /// <summary>
        /// Each extern member is implemented by the runtime, which forwards the call to the
        /// underlying COM object. The DispIds here repeat those of IQMakeWrapper from 39 to 59, so
        /// a change to one declaration has to be made in both.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern void setEnabled([In] bool p0);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        public virtual extern void setDisabled([In] bool p0);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        public virtual extern void setWindowModified([In] bool p0);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern void setWindowTitle([In, MarshalAs(UnmanagedType.BStr)] string p0);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        public virtual extern void setStyleSheet([In, MarshalAs(UnmanagedType.BStr)] string p_styleSheet);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        public virtual extern void setFocus();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        public virtual extern void setVisible([In] bool p_visible);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        public virtual extern void show();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        public virtual extern void hide();

        /// <summary>
        /// Returns the same bool the interface method does; no managed logic sits between caller
        /// and component.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern bool close();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        public virtual extern void raise();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        public virtual extern void lower();

        /// <summary>
        /// Same contract as the interface's grab: an optional VARIANT rectangle in and an
        /// IPictureDisp out.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(51)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [return: ComAliasName("stdole.IPictureDisp")]
        public virtual extern stdole.IPictureDisp grab([In, Optional, MarshalAs(UnmanagedType.Struct)] object p_rectangle);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(52)]
        public virtual extern bool readFile([In, MarshalAs(UnmanagedType.BStr)] string p_fileName);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(53)]
        public virtual extern void setQtDir([In, MarshalAs(UnmanagedType.BStr)] string p0);

        /// <summary>
        /// Returns the component's array directly; callers receive a new managed string array on
        /// each call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(54)]
        public virtual extern string[] sourceFiles();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(55)]
        public virtual extern string[] headerFiles();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(56)]
        public virtual extern string[] formFiles();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(57)]
        public virtual extern string[] resourceFiles();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(58)]
        public virtual extern bool isValid();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(59)]
        public virtual extern bool isFlat();
    }
    /// <summary>
    /// Sequential layout with Pack 4 places x then y as two 4-byte ints, 8 bytes in all, so
    /// reordering the fields would swap the coordinates seen on the other side.
    /// </summary>
    [Guid("3BE838A3-3FAC-BFC4-4C6C-37C44D030252"), StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct QPoint
    {
        public int x;
        public int y;
    }

    /// <summary>
    /// Four ints in declared order make a 16-byte block; the fields hold edges named left, top,
    /// right and bottom, not an origin with a width and height.
    /// </summary>
    [Guid("34030F30-E359-4FE6-AB82-39766F5D91EE"), StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct QRect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// Two 4-byte ints give an 8-byte struct with width first; as with QPoint, the field order is
    /// the wire layout.
    /// </summary>
    [Guid("CB5F84B3-29E5-491D-BA18-5472488EEFBA"), StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct QSize
    {
        public int width;
        public int height;
    }

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [ComVisible(false)]
    public delegate void IQMakeWrapperEvents_destroyed_1EventHandler();

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [ComVisible(false)]
    public delegate void IQMakeWrapperEvents_objectNameChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string p_objectName);

    /// <summary>
    /// Delegate declaration.
    /// </summary>
    [ComVisible(false)]
    public delegate void IQMakeWrapperEvents_customContextMenuRequestedEventHandler([In] QPoint p_pos);
}
