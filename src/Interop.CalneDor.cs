/*
 * Declares managed bindings for a COM library: enums that are passed to and returned from its
 * methods, the plumbing that attaches .NET event handlers to COM event interfaces, and two
 * creatable COM classes. Each event interface has a sink-helper class and an event-provider class.
 * The provider keeps the object's IConnectionPointContainer, looks up the connection point for one
 * event interface by its IID, and keeps a list for sink helpers; each sink helper carries its own
 * connection cookie. Methods on the classes are extern InternalCall members, so every call is
 * dispatched by the runtime's COM interop layer.
 */
namespace CalneDor
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Each named value is a separate bit, so values can be OR-ed without ambiguity, e.g. SYS |
	/// PLUGIN = 3. There is no [Flags] attribute, so ToString on such a combination prints the
	/// number rather than the names.
	/// </summary>
	public enum EWrlAuthDBType
	{
		AUTHDBTYPE_UNKNOWN = 0,
		AUTHDBTYPE_SYS = 1,
		AUTHDBTYPE_PLUGIN = 2,
		AUTHDBTYPE_INSTALL = 4,
		AUTHDBTYPE_CERT = 8,
		AUTHDBTYPE_LOG = 16,
		AUTHDBTYPE_AGENT = 32,
		AUTHDBTYPE_SAFE = 64,
		AUTHDBTYPE_SERVER = 128,
	}

	/// <summary>
	/// Values are single bits and can be combined the same way; AUTHMGR is bit 13 (8192), well
	/// above CRMTRY at bit 7 (128).
	/// </summary>
	public enum EWrlAuthType
	{
		USEAUTHTYPE_UNKNOWN = 0,
		USEAUTHTYPE_UNLOAD = 1,
		USEAUTHTYPE_SELFPROTECT = 2,
		USEAUTHTYPE_UPDATEDRIVER = 4,
		USEAUTHTYPE_GROUPMGR = 8,
		USEAUTHTYPE_ACCOUNTMGR = 16,
		USEAUTHTYPE_PLUGINEMGR = 32,
		USEAUTHTYPE_CRMMGR = 64,
		USEAUTHTYPE_CRMTRY = 128,
		/// <summary>
		/// 8192 is 1 &lt;&lt; 13, clear of every lower member, so AUTHMGR | UNLOAD = 8193 decodes
		/// without overlap.
		/// </summary>
		USEAUTHTYPE_AUTHMGR = 8192,
	}

	/// <summary>
	/// Values run in sequence from 0 to 4 rather than as bits, so exactly one coding is selected at
	/// a time.
	/// </summary>
	public enum EWrlCodingType
	{
		CODINGTYPE_UNKNOWN = 0,
		CODINGTYPE_ANSI = 1,
		CODINGTYPE_US2 = 2,
		CODINGTYPE_UTF8 = 3,
		CODINGTYPE_UTF16 = 4,
	}

	/// <summary>
	/// Sequential codes; a value of 0 (the enum's default) is named UNKNOWN.
	/// </summary>
	public enum EWrlImgFormat
	{
		IMGFORMAT_UNKNOWN = 0,
		IMGFORMAT_BMP = 1,
		IMGFORMAT_GIF = 2,
		IMGFORMAT_JPG = 3,
		IMGFORMAT_PNG = 4,
		IMGFORMAT_ICO = 5,
		IMGFORMAT_TIFF = 6,
		IMGFORMAT_RAW = 7,
	}

	public enum EWrlImgType
	{
		IMGTYPE_UNKNOWN = 0,
		IMGTYPE_SKIN = 1,
		IMGTYPE_PIC = 2,
		IMGTYPE_TEMP = 3,
	}

	/// <summary>
	/// JSONTYPE_NULL is 0, so an uninitialized variable of this enum reads as the null type.
	/// </summary>
	public enum EWrlJsonType
	{
		JSONTYPE_NULL = 0,
		JSONTYPE_INT = 1,
		JSONTYPE_UINT = 2,
		JSONTYPE_REAL = 3,
		JSONTYPE_STRING = 4,
		JSONTYPE_BOOL = 5,
		JSONTYPE_ARRAY = 6,
		JSONTYPE_OBJECT = 7,
	}

	public enum EWrlReqHeaderType
	{
		REQHEADERTYPE_UNKNOWN = 0,
		REQHEADERTYPE_NORMAL = 1,
		REQHEADERTYPE_JSON = 2,
		REQHEADERTYPE_AUTH = 3,
		REQHEADERTYPE_XML = 4,
		REQHEADERTYPE_SELF = 5,
		REQHEADERTYPE_DOWNFILE = 6,
		REQHEADERTYPE_UPFILE = 7,
	}

	public enum EWrlSessionType
	{
		SESSIONTYPE_UNKNOWN = 0,
		SESSIONTYPE_SYSTEM = 1,
		SESSIONTYPE_APP = 2,
	}

	/// <summary>
	/// No member is 0, so default(EWrlSqliteDataType) has no name. The numbering 1 to 5 matches
	/// SQLite's fundamental datatype codes (INTEGER, FLOAT, TEXT, BLOB, NULL).
	/// </summary>
	public enum EWrlSqliteDataType
	{
		SQLITEDB_DATATYPE_INTEGER = 1,
		SQLITEDB_DATATYPE_FLOAT = 2,
		SQLITEDB_DATATYPE_TEXT = 3,
		SQLITEDB_DATATYPE_BLOB = 4,
		SQLITEDB_DATATYPE_NULL = 5,
	}

	/// <summary>
	/// Values are distinct bits (1, 2, 4), so a combination such as ZLIB | GZIP = 5 can still be
	/// told apart.
	/// </summary>
	public enum EWrlStreamType
	{
		STREAMTYPE_UNKNOWN = 0,
		STREAMTYPE_ZLIB = 1,
		STREAMTYPE_7Z = 2,
		STREAMTYPE_GZIP = 4,
	}

	public enum EWrlUserType
	{
		USERTYPE_UNKNOWN = 0,
		USERTYPE_SYSTEM = 1,
		USERTYPE_ADMIN = 2,
		USERTYPE_USER = 4,
	}

	/// <summary>
	/// Sequential selectors starting at 0, so the default value is NETMACADDR rather than an
	/// unknown marker.
	/// </summary>
	public enum EWrlWmiType
	{
		WMITYPE_NETMACADDR = 0,
		WMITYPE_HARDID = 1,
		WMITYPE_BOARDID = 2,
		WMITYPE_PROCID = 3,
		WMITYPE_BIOSID = 4,
		WMITYPE_USBID = 5,
		WMITYPE_LOGICDISK = 6,
		WMITYPE_PROCESSINFO = 7,
		WMITYPE_CPUINFO = 8,
		WMITYPE_MEMORY = 9,
		WMITYPE_GPU = 10,
		WMITYPE_BOARDINFO = 11,
	}

	/// <summary>
	/// Hidden from type-library browsers and exposing no class interface, so COM sees only the
	/// _IHttpVisitEvents methods it implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IHttpVisitEvents_SinkHelper : _IHttpVisitEvents
	{
		/// <summary>
		/// Sized to hold the int cookie that IConnectionPoint.Advise returns and Unadvise takes; it
		/// starts at 0.
		/// </summary>
		public int m_dwCookie;

		internal _IHttpVisitEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class _IHttpVisitEvents_EventProvider : _IHttpVisitEvents_Event, IDisposable
	{
		/// <summary>
		/// Resolves the connection point for this event interface and starts an empty sink list.
		/// The constructor below sets neither field.
		/// </summary>
		private void Init()
		{
			// The Guid(byte[]) constructor needs exactly 16 bytes and throws ArgumentException for
			// any other length.
			System.Guid IID__IHttpVisitEvents = new Guid(new byte[] { 85, 73, 185, 40, 110, 57, 62, 67, 158, 134, 32, 38, 123, 122, 247, 89 });
			// If the container does not support this IID, the failing HRESULT surfaces as a
			// COMException and m_ConnectionPoint is not assigned.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref IID__IHttpVisitEvents, out m_ConnectionPoint);
			// ArrayList is untyped, so entries come back as object and must be cast to the
			// sink-helper type.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public _IHttpVisitEvents_EventProvider(Object container)
		{
			// When container is a COM object, this cast performs a QueryInterface; an object
			// without the interface throws InvalidCastException here, at construction.
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			// Runs the finalization logic directly; SuppressFinalize then stops the garbage
			// collector from running it again later.
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Set only by the constructor; every later lookup goes through this container.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Filled by the out argument of FindConnectionPoint in Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	}

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _ISqliteConnectEvents_SinkHelper : _ISqliteConnectEvents
	{
		public int m_dwCookie;

		internal _ISqliteConnectEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class _ISqliteConnectEvents_EventProvider : _ISqliteConnectEvents_Event, IDisposable
	{
		/// <summary>
		/// Same sequence as the other providers, but bound to the SQLite-connection event IID
		/// below.
		/// </summary>
		private void Init()
		{
			System.Guid IID__ISqliteConnectEvents = new Guid(new byte[] { 33, 245, 224, 22, 105, 38, 232, 76, 137, 175, 251, 129, 48, 124, 146, 80 });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref IID__ISqliteConnectEvents, out m_ConnectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public _ISqliteConnectEvents_EventProvider(Object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			// The cleanup runs once, here, because the next line removes the object from the
			// finalization queue.
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	}

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _ISafeMgrEvents_SinkHelper : _ISafeMgrEvents
	{
		public int m_dwCookie;

		internal _ISafeMgrEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class _ISafeMgrEvents_EventProvider : _ISafeMgrEvents_Event, IDisposable
	{
		/// <summary>
		/// Binds to the _ISafeMgrEvents IID; the structure matches the other providers.
		/// </summary>
		private void Init()
		{
			// Sixteen bytes form the IID; order matters, because the first three Guid fields are
			// read little-endian.
			System.Guid IID__ISafeMgrEvents = new Guid(new byte[] { 222, 140, 128, 132, 144, 68, 177, 74, 152, 65, 211, 220, 51, 223, 247, 196 });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref IID__ISafeMgrEvents, out m_ConnectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public _ISafeMgrEvents_EventProvider(Object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	}

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IServiceControlEvents_SinkHelper : _IServiceControlEvents
	{
		public int m_dwCookie;

		internal _IServiceControlEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class _IServiceControlEvents_EventProvider : _IServiceControlEvents_Event, IDisposable
	{
		/// <summary>
		/// Binds to the _IServiceControlEvents IID.
		/// </summary>
		private void Init()
		{
			System.Guid IID__IServiceControlEvents = new Guid(new byte[] { 247, 205, 73, 71, 6, 130, 109, 69, 140, 211, 209, 197, 45, 241, 254, 70 });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref IID__IServiceControlEvents, out m_ConnectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public _IServiceControlEvents_EventProvider(Object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	}

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IStreamDataEvents_SinkHelper : _IStreamDataEvents
	{
		public int m_dwCookie;

		internal _IStreamDataEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class _IStreamDataEvents_EventProvider : _IStreamDataEvents_Event, IDisposable
	{
		/// <summary>
		/// Binds to the _IStreamDataEvents IID.
		/// </summary>
		private void Init()
		{
			System.Guid IID__IStreamDataEvents = new Guid(new byte[] { 237, 174, 134, 188, 145, 194, 71, 78, 177, 52, 227, 16, 190, 237, 81, 0 });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref IID__IStreamDataEvents, out m_ConnectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public _IStreamDataEvents_EventProvider(Object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	}

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _IConnectHelperEvents_SinkHelper : _IConnectHelperEvents
	{
		public int m_dwCookie;

		internal _IConnectHelperEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}

	internal sealed partial class _IConnectHelperEvents_EventProvider : _IConnectHelperEvents_Event, IDisposable
	{
		/// <summary>
		/// Binds to the _IConnectHelperEvents IID, the source interface that ConnectHelperClass
		/// declares.
		/// </summary>
		private void Init()
		{
			System.Guid IID__IConnectHelperEvents = new Guid(new byte[] { 49, 131, 232, 157, 192, 124, 164, 71, 176, 102, 244, 233, 198, 20, 82, 197 });
			this.m_ConnectionPointContainer.FindConnectionPoint(ref IID__IConnectHelperEvents, out m_ConnectionPoint);
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		public _IConnectHelperEvents_EventProvider(Object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			this.Finalize();
			System.GC.SuppressFinalize(this);
		}

		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
	}

	/// <summary>
	/// ComImport with FCanCreate: new ConnectHelperClass() creates the COM object registered under
	/// this CLSID instead of running managed code.
	/// </summary>
	[ComImport]
	[Guid("986BB4F9-1E21-4C30-BFF7-4E759C182F02")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("CalneDor._IConnectHelperEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ConnectHelperClass : IConnectHelper, ConnectHelper, _IConnectHelperEvents_Event, IConnectHelper2
	{
		/// <summary>
		/// The string is marshaled as a BSTR that the marshaler allocates for the call and frees
		/// afterward.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void InitDBEnv([In, MarshalAs(UnmanagedType.BStr)] string bstrDbPath);

		/// <summary>
		/// Returns an SqliteConnect interface wrapped in a runtime-callable wrapper. sOverTime is a
		/// 16-bit short, so values are limited to -32768..32767.
		/// </summary>
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SqliteConnect OpenDB([In, MarshalAs(UnmanagedType.BStr)] string bstrDbPath, [In] bool bCreateFlag, [In] short sOverTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrPW);

		/// <summary>
		/// Same as OpenDB plus a uint nType argument placed before the password.
		/// </summary>
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern SqliteConnect OpenDB2([In, MarshalAs(UnmanagedType.BStr)] string bstrDbPath, [In] bool bCreateFlag, [In] short sOverTime, [In] uint nType, [In, MarshalAs(UnmanagedType.BStr)] string bstrPW);

		/// <summary>
		/// Carries no DispId, and takes bReadOpen where the other overloads take bCreateFlag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern SqliteConnect OpenDB3([In, MarshalAs(UnmanagedType.BStr)] string bstrDbPath, [In] bool bReadOpen, [In] short sOverTime, [In] uint nType, [In, MarshalAs(UnmanagedType.BStr)] string bstrPW);
	}

	/// <summary>
	/// A creatable COM image object; its methods act on the image that the object holds.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("7A2D4DCF-BFC6-4C79-BF65-4A798071CBBF")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CxImgClass : ICxImg, CxImg, ICxImg2
	{
		/// <summary>
		/// hBitmap is passed as a 32-bit uint.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CreateFromBitmap([In] uint hBitmap, [In] bool bTransparency);

		/// <summary>
		/// Both handles are 64-bit longs, and the format is passed as its EWrlImgFormat integer
		/// code.
		/// </summary>
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LoadResource([In] long hRes, [In] EWrlImgFormat eImgFormat, [In] long hModule);

		/// <summary>
		/// ushort dimensions allow 0 to 65535 per side.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ReSample([In] ushort sWidth, [In] ushort sHeight);

		/// <summary>
		/// Position is a signed short and may be negative; width and height are unsigned shorts.
		/// </summary>
		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Draw([In] uint ulDC, [In] short sX, [In] short sY, [In] ushort sCX, [In] ushort sCY, [In] bool bSmooth);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		public virtual extern void AddRefCount();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		public virtual extern void ReleaseCount();

		/// <summary>
		/// nColor is a 32-bit color value; the font size and position are shorts.
		/// </summary>
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddText([In, MarshalAs(UnmanagedType.BStr)] string bstrText, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontName, [In] uint nColor, [In] short nFontSize, [In] short nX, [In] short nY);

		/// <summary>
		/// Takes two image paths rather than image objects; nX and nY are signed shorts.
		/// </summary>
		[DispId(26)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MixImg([In, MarshalAs(UnmanagedType.BStr)] string bstrImgPath1, [In, MarshalAs(UnmanagedType.BStr)] string bstrImgPath2, [In] short nX, [In] short nY);

		/// <summary>
		/// Returns the bitmap handle widened to a long.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		public virtual extern long MakeBitmap([In] uint hDC, [In] bool bTransparency);

		/// <summary>
		/// As its parameters are named, the region is given by edges (left, top, right, bottom): a
		/// 100x50 area at 10,20 is passed as 10,20,110,70.
		/// </summary>
		[DispId(28)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveImg([In, MarshalAs(UnmanagedType.BStr)] string bstrImgPath, [In] uint nWnd, [In] short nLeft, [In] short nTop, [In] short nRight, [In] short nBottom);

		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GrayScale();

		/// <summary>
		/// nLevel is unsigned, 0 to 65535.
		/// </summary>
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Threshold([In] ushort nLevel);

		/// <summary>
		/// The returned BSTR is converted to a managed string and then freed by the marshaler.
		/// </summary>
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetBase64Code([In] ushort nWidth, [In] ushort nHeight);

		/// <summary>
		/// The result comes back as a separate CxImg interface object. bstrPara is an uninterpreted
		/// string argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(32)]
		public virtual extern CxImg Rotate([In] float angle, [In, MarshalAs(UnmanagedType.BStr)] string bstrPara);

		[DispId(57)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Save();

		/// <summary>
		/// Writes to the given path in the requested EWrlImgFormat.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(58)]
		public virtual extern void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string bstrFilePath, [In] EWrlImgFormat eImgFormat);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(59)]
		public virtual extern void Close();

		/// <summary>
		/// Unlike SaveImg, this takes width and height: the same 100x50 area at 10,20 is
		/// Crop(10,20,100,50,...). This method carries no DispId.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Crop([In] ushort nLeft, [In] ushort nTop, [In] ushort nWidth, [In] ushort nHeight, [In] uint nBKColor, [In] bool bTransparency);
	}
}
