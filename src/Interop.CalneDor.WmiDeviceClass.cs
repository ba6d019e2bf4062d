/*
 * Exposes a COM coclass to managed code: constructing it activates the registered native object,
 * and each extern method forwards through COM interop to that object's implementation of the two
 * listed interfaces. Strings cross the boundary as BSTRs, indexes as 16-bit shorts, and one method
 * returns a late-bound IDispatch object. The class declares no fields, so any state kept between
 * calls lives in the native object.
 */
namespace CalneDor {
    
    
    /// <summary>
    /// Runtime-callable wrapper for a COM coclass; "new" activates the registered class by this
    /// GUID, so the GUID must match the native registration or construction fails. FCanCreate
    /// marks it creatable.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("E7836BEB-A2DA-467E-B152-AE72DAF8C4CA")]
    public class WmiDeviceClass : IWmiDevice, WmiDevice {
        
        /// <summary>
        /// There is no managed body: InternalCall with extern makes the runtime send the call to
        /// the COM object. DispId 1 is the member number used when the call goes through IDispatch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void Init();
        
        /// <summary>
        /// Passes the enum value and a string marshalled as a BSTR. The short result comes straight
        /// from the native method, which alone defines its meaning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern short Query([System.Runtime.InteropServices.InAttribute()] EWrlWmiType eWMIType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrKey);
        
        /// <summary>
        /// nIndex is a signed 16-bit value, so managed callers can pass at most 32767. The
        /// marshaller turns the returned BSTR into a managed string and frees the native copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetValue([System.Runtime.InteropServices.InAttribute()] short nIndex);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetName([System.Runtime.InteropServices.InAttribute()] short nIndex);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetKeyValue([System.Runtime.InteropServices.InAttribute()] short nIndex);
        
        /// <summary>
        /// The result arrives as an IDispatch pointer typed as object, so callers reach its members
        /// through late binding or a cast to a known COM interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public virtual extern object ExcSql([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrSql);
        
        /// <summary>
        /// For COM interop, bool is marshalled as a VARIANT_BOOL by default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetUniqueID([System.Runtime.InteropServices.InAttribute()] bool bForceFlag);
        
        /// <summary>
        /// Calling this does not release the wrapper's own COM reference, which stays held until
        /// the wrapper is finalized or released with Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void Close();
    }
}
