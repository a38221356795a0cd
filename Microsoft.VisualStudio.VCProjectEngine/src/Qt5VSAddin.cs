/*
 * Declares local COM interop types for the project engine: an interface exposing its event source
 * as an IDispatch object, and a delegate for item property change callbacks. TypeIdentifier lets
 * these copies match the real COM types by identity.
 */
namespace Microsoft.VisualStudio.VCProjectEngine
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [TypeIdentifier()]
    [Guid("805DB980-6773-4F10-8706-F481450963DA")]
    public interface VCProjectEngine
    {
        /// <summary>
        /// Fetched by dispatch ID 0xe0 and marshaled as IDispatch, so callers get a late-bound COM
        /// object, not a typed interface.
        /// </summary>
        object Events { [return: MarshalAs(UnmanagedType.IDispatch)] [DispId(0xe0)] get; }
    }
}

namespace Microsoft.VisualStudio.VCProjectEngine
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The scope GUID and full name pair identify this delegate for type equivalence.
    /// </summary>
    [TypeIdentifier("59A9ABBD-B8EF-4262-9A2A-9D043EE8752C", "Microsoft.VisualStudio.VCProjectEngine._dispVCProjectEngineEvents_ItemPropertyChangeEventHandler")]
    public delegate void _dispVCProjectEngineEvents_ItemPropertyChangeEventHandler([MarshalAs(UnmanagedType.IDispatch), In] object Item, [MarshalAs(UnmanagedType.IDispatch), In] object Tool, [In] int propertyID);
}
