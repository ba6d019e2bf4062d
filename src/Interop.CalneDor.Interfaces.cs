/*
 * Declares the managed view of a COM server's contracts so that .NET code can call it through
 * runtime-callable wrappers. It covers six dual interfaces and two IUnknown-only extensions that
 * are reached by casting. Six more interfaces share those GUIDs and carry CoClass, so that new on
 * them builds the server class. There is also a memberless SqliteConnect and six event sources
 * that declare no events. Strings cross as BSTR, object arguments as VARIANT and interface-typed
 * ones as interface pointers, so each signature, attribute and member position is part of the
 * binary contract with the server.
 */
namespace CalneDor
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// No InterfaceType is given, so the runtime treats IJsonService as dual. Early-bound calls use
	/// vtable slots after IDispatch's seven, in declaration order, while late-bound callers use the
	/// DispIds. Inserting, removing or reordering a member shifts every later slot and sends calls
	/// to the wrong server method. Renumbering a DispId breaks only late binding.
	/// </summary>
	[ComImport]
	[Guid("8163893F-5AA5-46FE-A877-08DC04EBF723")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IJsonService
	{
		/// <summary>
		/// A bool return or argument in a COM interface marshals as VARIANT_BOOL by default, so any
		/// nonzero short from the server reads as true and false crosses as zero.
		/// </summary>
		[DispId(3)]
		bool ParseString([In, MarshalAs(UnmanagedType.BStr)] string bstrContent);

		[DispId(4)]
		bool ParseFile([In, MarshalAs(UnmanagedType.BStr)] string bstrFilePath);

		/// <summary>
		/// set_StringValue and set_ChildValue are declared as plain methods, so C# calls them by
		/// these names, not through an indexed property. In both, the key comes first and the value
		/// second.
		/// </summary>
		[DispId(8)]
		void set_StringValue([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName, [In, MarshalAs(UnmanagedType.BStr)] string p1);

		/// <summary>
		/// UnmanagedType.Struct on object means VARIANT: a string, number or bool crosses as the
		/// matching variant type, and an object reference crosses as a dispatch or unknown pointer.
		/// </summary>
		[DispId(9)]
		void set_ChildValue([MarshalAs(UnmanagedType.BStr)] string bstrKeyName, [In, MarshalAs(UnmanagedType.Struct)] object p1);

		[DispId(11)]
		bool get_IsExist([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

		[DispId(21)]
		EWrlJsonType GetValueType([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

		/// <summary>
		/// The marshaler copies the returned BSTR into a .NET string and frees the native one, so
		/// the caller owns nothing native afterwards.
		/// </summary>
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetStringValue([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

		[DispId(23)]
		bool GetBoolValue([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

		[DispId(24)]
		long GetIntValue([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

		[DispId(25)]
		ulong GetUIntValue([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

		[DispId(27)]
		double GetDoubleValue([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

		/// <summary>
		/// The marshaler unboxes the returned VARIANT into the matching .NET type. An interface
		/// pointer inside it arrives as a COM object that the caller must cast before use.
		/// </summary>
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetVariantValue([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

		/// <summary>
		/// Besides the VARIANT result, the server writes a BSTR into pKey. The marshaler turns it
		/// into the out string and frees the BSTR, the same as for return values.
		/// </summary>
		[DispId(29)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetArrayValue([In] uint sIndex, [MarshalAs(UnmanagedType.BStr)] out string pKey);

		[DispId(30)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetArrayString([In] uint sIndex);

		/// <summary>
		/// pVal crosses as a JsonService interface pointer; a null reference passes a null pointer.
		/// </summary>
		[DispId(50)]
		void PutChild([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName, [In, MarshalAs(UnmanagedType.Interface)] JsonService pVal);

		/// <summary>
		/// A null pointer from the server comes back as null, which is why the sample host reads
		/// this result with ?. before calling on it.
		/// </summary>
		[DispId(51)]
		[return: MarshalAs(UnmanagedType.Interface)]
		JsonService GetChildByName([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

		[DispId(52)]
		[return: MarshalAs(UnmanagedType.Interface)]
		JsonService GetChildByIndex([In] uint nIndex);

		/// <summary>
		/// GetString returns a ParaService interface, not a string, so its result is used through
		/// IParaService members without a cast.
		/// </summary>
		[DispId(53)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ParaService GetString();

		/// <summary>
		/// AddNode, RemoveAt and Remove take or return JsonService pointers. A node returned by
		/// RemoveAt or Remove is a COM object whose reference the caller holds until its wrapper is
		/// released.
		/// </summary>
		[DispId(54)]
		void AddNode([In, MarshalAs(UnmanagedType.Interface)] JsonService pVal);

		[DispId(55)]
		[return: MarshalAs(UnmanagedType.Interface)]
		JsonService RemoveAt([In] uint nIndex);

		[DispId(56)]
		[return: MarshalAs(UnmanagedType.Interface)]
		JsonService Remove([In, MarshalAs(UnmanagedType.BStr)] string bstrKeyName);

		[DispId(61)]
		void Save([In] bool bTransFlag);

		[DispId(62)]
		void Clear();
	}

	/// <summary>
	/// Shares IJsonService's GUID, so a cast to either asks the server for the same interface. The
	/// CoClass attribute lets C# code write new JsonService() and receive a JsonServiceClass
	/// instance typed as this interface.
	/// </summary>
	[ComImport]
	[Guid("8163893F-5AA5-46FE-A877-08DC04EBF723")]
	[CoClass(typeof(JsonServiceClass))]
	public interface JsonService : IJsonService
	{
	}

	/// <summary>
	/// Dual like IJsonService, so both slot order and DispIds bind callers.
	/// </summary>
	[ComImport]
	[Guid("5F8C913E-0661-44F0-8E54-36E575277151")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IParaService
	{
		/// <summary>
		/// nValue is a uint, so only 0 to 4294967295 can be passed. The sample host's 2 crosses as
		/// an unsigned 32-bit integer.
		/// </summary>
		[DispId(1)]
		void AddNumber([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] uint nValue);

		[DispId(2)]
		void AddString([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrValue);

		/// <summary>
		/// Add carries its value as a VARIANT, so it can carry types that AddNumber and AddString
		/// cannot, such as doubles, bools or 64-bit numbers.
		/// </summary>
		[DispId(3)]
		void Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.Struct)] object varValue);

		[DispId(6)]
		bool IsExist([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

		/// <summary>
		/// GetNumber returns a uint and GetCount a ushort, so a count above 65535 cannot be
		/// represented by this signature.
		/// </summary>
		[DispId(7)]
		uint GetNumber([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

		[DispId(8)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetString([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

		[DispId(9)]
		ushort GetCount();

		[DispId(10)]
		void RemovePara([In, MarshalAs(UnmanagedType.BStr)] string bstrName);

		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		JsonService GetJson();

		[DispId(12)]
		void Begin();

		/// <summary>
		/// Next returns each value as a VARIANT and its name through pKey. The signature has no
		/// separate end flag, so the end must be read from the returned values.
		/// </summary>
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object Next([MarshalAs(UnmanagedType.BStr)] out string pKey);

		[DispId(20)]
		void Clear();
	}

	/// <summary>
	/// Same GUID and CoClass pattern as JsonService, with ParaServiceClass created by new
	/// ParaService().
	/// </summary>
	[ComImport]
	[Guid("5F8C913E-0661-44F0-8E54-36E575277151")]
	[CoClass(typeof(ParaServiceClass))]
	public interface ParaService : IParaService
	{
	}

	/// <summary>
	/// The byte-buffer members take ref byte. The marshaler pins the referenced byte and passes its
	/// address, so passing an array's first element hands the server the array's start. Each length
	/// argument must not exceed the array's size, or the server reads past it.
	/// </summary>
	[ComImport]
	[Guid("A8D76E56-7FBA-4785-A221-6ACE8B217227")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IOpenEncry
	{
		/// <summary>
		/// The AES calls return nint, a native address the marshaler leaves unconverted, and write
		/// the output length into pnOutLen. The caller copies the bytes out itself, for example
		/// with Marshal.Copy into a new array of that length. szKey and szIV have no length
		/// argument.
		/// </summary>
		[DispId(1)]
		nint AesEcbEnc([In] ref byte szIn, [In] uint nInLen, [In] ref byte szKey, out uint pnOutLen);

		[DispId(2)]
		nint AesEcbDes([In] ref byte szIn, [In] uint nInLen, [In] ref byte szKey, out uint pnOutLen);

		[DispId(3)]
		nint AesCbcEnc([In] ref byte szIn, [In] uint nInLen, [In] ref byte szKey, [In] ref byte szIV, out uint pnOutLen);

		[DispId(4)]
		nint AesCbcDes([In] ref byte szIn, [In] uint nInLen, [In] ref byte szKey, [In] ref byte szIV, out uint pnOutLen);

		/// <summary>
		/// ReleaseBuf takes a ref byte like the inputs, so it hands the server the address of a
		/// managed byte, not an nint value.
		/// </summary>
		[DispId(9)]
		void ReleaseBuf([In, Out] ref byte pBuf);

		[DispId(20)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FileSha1([In, MarshalAs(UnmanagedType.BStr)] string bstrFilePath);

		/// <summary>
		/// nSrcLen is a ushort, so one call can describe at most 65535 bytes of pbSource.
		/// </summary>
		[DispId(21)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string StringSha1([In] ref byte pbSource, [In] ushort nSrcLen);

		/// <summary>
		/// FileMD5 returns nothing: the server writes its result through ppBuf, the address of the
		/// caller's byte. The caller must pass the first element of an array large enough for what
		/// is written.
		/// </summary>
		[DispId(22)]
		void FileMD5([In, MarshalAs(UnmanagedType.BStr)] string bstrFilePath, [In, Out] ref byte ppBuf);

		[DispId(23)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string StringMD5([In] ref byte pbSource, [In] ushort nSrcLen);

		[DispId(24)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FileMD5String([In, MarshalAs(UnmanagedType.BStr)] string bstrFilePath);

		[DispId(25)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string TransToString([In] ref byte pSrc, [In] ushort nLen);

		/// <summary>
		/// TransToByte returns a native address like the AES calls. pnLen is in and out, so its
		/// value on return replaces what the caller passed.
		/// </summary>
		[DispId(26)]
		nint TransToByte([In, MarshalAs(UnmanagedType.BStr)] string bstrSrc, [In, Out] ref ushort pnLen);

		[DispId(30)]
		bool FileRsaEnc([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFile, [In, MarshalAs(UnmanagedType.BStr)] string bstrDescFile, [In, MarshalAs(UnmanagedType.BStr)] string bstrPubKey, [In] bool bFileFlag);

		[DispId(31)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string FileRsaDes([In, MarshalAs(UnmanagedType.BStr)] string bstrSrcFile, [In, MarshalAs(UnmanagedType.BStr)] string bstrPriKey, [In] bool bFileFlag, [In] ushort nType, [In, MarshalAs(UnmanagedType.BStr)] string bstrPriKeyPW);

		/// <summary>
		/// ppBuf is a pointer passed by value, so [Out] says nothing for it; Mono's marshaller
		/// asserts on [Out] over a by-value pointer in the server's direction, so it is left out here.
		/// </summary>
		[DispId(32)]
		ushort StringRsaEnc([In] ref byte pbSource, [In] ushort nSrcLen, [In, MarshalAs(UnmanagedType.BStr)] string bstrPubKey, [In] bool bFileFlag, nint ppBuf);

		[DispId(33)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string StringRsaDes([In] ref byte pbSource, [In] ushort nSrcLen, [In, MarshalAs(UnmanagedType.BStr)] string bstrPriKey, [In] bool bFileFlag, [In] ushort nType, [In, MarshalAs(UnmanagedType.BStr)] string bstrPriKeyPW);

		/// <summary>
		/// The result comes back through pVal, an in-out VARIANT_BOOL, so the caller's bool is
		/// overwritten rather than a value returned.
		/// </summary>
		[DispId(34)]
		void ChangeRsaPubKey([In, MarshalAs(UnmanagedType.BStr)] string bstrPubKey, [In, MarshalAs(UnmanagedType.BStr)] string bstrNewPubKeyFile, [In, Out] ref bool pVal);

		/// <summary>
		/// CreateRsaKey yields two strings: one as the return value and one through pPriKey.
		/// </summary>
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string CreateRsaKey([In] ushort nLength, [In, MarshalAs(UnmanagedType.BStr)] string bstrPriPW, [MarshalAs(UnmanagedType.BStr)] out string pPriKey);
	}

	[ComImport]
	[Guid("A8D76E56-7FBA-4785-A221-6ACE8B217227")]
	[CoClass(typeof(OpenEncryClass))]
	public interface OpenEncry : IOpenEncry
	{
	}

	/// <summary>
	/// Dual like the others. Every index and Query's result here is a short, so non-negative
	/// indexes run from 0 to 32767.
	/// </summary>
	[ComImport]
	[Guid("07A764DF-929B-4749-9196-80CAD457BFBB")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IWmiDevice
	{
		[DispId(1)]
		void Init();

		[DispId(2)]
		short Query([In()] EWrlWmiType eWMIType, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrKey);

		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetValue([In()] short nIndex);

		[DispId(4)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetName([In()] short nIndex);

		[DispId(5)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetKeyValue([In()] short nIndex);

		/// <summary>
		/// ExcSql returns an IDispatch pointer as a plain object. Its members can only be reached
		/// late-bound, through dynamic or reflection's InvokeMember.
		/// </summary>
		[DispId(6)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object ExcSql([In()] [MarshalAs(UnmanagedType.BStr)] string bstrSql);

		[DispId(9)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetUniqueID([In()] bool bForceFlag);

		[DispId(10)]
		void Close();
	}

	[ComImport]
	[Guid("07A764DF-929B-4749-9196-80CAD457BFBB")]
	[CoClass(typeof(WmiDeviceClass))]
	public interface WmiDevice : IWmiDevice
	{
	}

	[ComImport]
	[Guid("9BCFA807-FD83-47E6-BFBD-FE19CCCE6671")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IConnectHelper
	{
		[DispId(1)]
		void InitDBEnv([In, MarshalAs(UnmanagedType.BStr)] string bstrDbPath);

		/// <summary>
		/// OpenDB and OpenDB2 return SqliteConnect, which declares no members. The result can only
		/// be held, passed on, or cast to another COM interface.
		/// </summary>
		[DispId(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SqliteConnect OpenDB([In, MarshalAs(UnmanagedType.BStr)] string bstrDbPath, [In] bool bCreateFlag, [In] short sOverTime, [In, MarshalAs(UnmanagedType.BStr)] string bstrPW);

		[DispId(6)]
		[return: MarshalAs(UnmanagedType.Interface)]
		SqliteConnect OpenDB2([In, MarshalAs(UnmanagedType.BStr)] string bstrDbPath, [In] bool bCreateFlag, [In] short sOverTime, [In] uint nType, [In, MarshalAs(UnmanagedType.BStr)] string bstrPW);
	}

	/// <summary>
	/// IUnknown-only, so it is not in the dispatch table. Casting a ConnectHelper object to this
	/// type makes the runtime query the server for this GUID, and the cast throws
	/// InvalidCastException if the object does not offer it. OpenDB3 takes the first slot after
	/// IUnknown's three.
	/// </summary>
	[ComImport]
	[Guid("D8E77B63-EACC-4870-B1D6-97B4E744753D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IConnectHelper2
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		SqliteConnect OpenDB3([In, MarshalAs(UnmanagedType.BStr)] string bstrDbPath, [In] bool bReadOpen, [In] short sOverTime, [In] uint nType, [In, MarshalAs(UnmanagedType.BStr)] string bstrPW);
	}

	[ComImport]
	[Guid("9BCFA807-FD83-47E6-BFBD-FE19CCCE6671")]
	[CoClass(typeof(ConnectHelperClass))]
	public interface ConnectHelper : IConnectHelper
	{
	}

	/// <summary>
	/// Native handles cross as plain integers of mixed widths. Bitmaps and device contexts use
	/// uint, while resource and module handles and MakeBitmap's result use long, so a handle wider
	/// than 32 bits cannot pass through the uint arguments.
	/// </summary>
	[ComImport]
	[Guid("4EFF792B-C9B0-464A-A443-2F593F5C19D3")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface ICxImg
	{
		[DispId(19)]
		void CreateFromBitmap([In] uint hBitmap, [In] bool bTransparency);

		[DispId(20)]
		void LoadResource([In] long hRes, [In] EWrlImgFormat eImgFormat, [In] long hModule);

		[DispId(21)]
		void ReSample([In] ushort sWidth, [In] ushort sHeight);

		/// <summary>
		/// Position is short and size ushort: x and y may be negative, while width and height range
		/// from 0 to 65535.
		/// </summary>
		[DispId(22)]
		void Draw([In] uint ulDC, [In] short sX, [In] short sY, [In] ushort sCX, [In] ushort sCY, [In] bool bSmooth);

		[DispId(23)]
		void AddRefCount();

		[DispId(24)]
		void ReleaseCount();

		[DispId(25)]
		void AddText([In, MarshalAs(UnmanagedType.BStr)] string bstrText, [In, MarshalAs(UnmanagedType.BStr)] string bstrFontName, [In] uint nColor, [In] short nFontSize, [In] short nX, [In] short nY);

		[DispId(26)]
		void MixImg([In, MarshalAs(UnmanagedType.BStr)] string bstrImgPath1, [In, MarshalAs(UnmanagedType.BStr)] string bstrImgPath2, [In] short nX, [In] short nY);

		[DispId(27)]
		long MakeBitmap([In] uint hDC, [In] bool bTransparency);

		[DispId(28)]
		void SaveImg([In, MarshalAs(UnmanagedType.BStr)] string bstrImgPath, [In] uint nWnd, [In] short nLeft, [In] short nTop, [In] short nRight, [In] short nBottom);

		[DispId(29)]
		void GrayScale();

		[DispId(30)]
		void Threshold([In] ushort nLevel);

		[DispId(31)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetBase64Code([In] ushort nWidth, [In] ushort nHeight);

		/// <summary>
		/// Rotate hands back a separate CxImg pointer, whose wrapper the caller holds and releases
		/// apart from this one.
		/// </summary>
		[DispId(32)]
		[return: MarshalAs(UnmanagedType.Interface)]
		CxImg Rotate([In] float angle, [In, MarshalAs(UnmanagedType.BStr)] string bstrPara);

		[DispId(57)]
		void Save();

		[DispId(58)]
		void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string bstrFilePath, [In] EWrlImgFormat eImgFormat);

		[DispId(59)]
		void Close();
	}

	/// <summary>
	/// Same IUnknown-only pattern as IConnectHelper2: Crop is reached by casting a CxImg object to
	/// this type.
	/// </summary>
	[ComImport]
	[Guid("2A31A3BE-1954-42C4-8562-90D5A7695C4D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICxImg2
	{
		void Crop([In] ushort nLeft, [In] ushort nTop, [In] ushort nWidth, [In] ushort nHeight, [In] uint nBKColor, [In] bool bTransparency);
	}

	[ComImport]
	[Guid("4EFF792B-C9B0-464A-A443-2F593F5C19D3")]
	[CoClass(typeof(CxImgClass))]
	public interface CxImg : ICxImg
	{
	}

	/// <summary>
	/// Only returned by ConnectHelper's OpenDB members; no member of it is called here.
	/// </summary>
	[ComImport]
	[Guid("727C8BDB-ECB4-4155-A1CB-D7C5A1429BA3")]
	public interface SqliteConnect
	{
	}

	/// <summary>
	/// A pure dispinterface that declares only its GUID and no members, so no event of this source
	/// can be handled through it here.
	/// </summary>
	[ComImport]
	[Guid("28B94955-396E-433E-9E86-20267B7AF759")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IHttpVisitEvents
	{
	}

	/// <summary>
	/// ComEventInterface ties this hidden interface to the source interface and to the provider
	/// class that implements event add and remove by advising the server's connection point. With
	/// no events declared, there are no accessors to call.
	/// </summary>
	[ComEventInterface(typeof(_IHttpVisitEvents), typeof(_IHttpVisitEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IHttpVisitEvents_Event
	{
	}

	internal sealed partial class _IHttpVisitEvents_EventProvider
	{
		/// <summary>
		/// Sinks are unadvised before the connection point is released. After ReleaseComObject
		/// drops the wrapper's count to zero, any call through it throws InvalidComObjectException.
		/// </summary>
		public void Finalize()
		{
			// Without a connection point there is no sink to unadvise and no wrapper to release,
			// so the method returns at once.
			if (m_ConnectionPoint == null)
				return;
			// Each sink helper's m_dwCookie is the token its Advise returned, and Unadvise needs
			// that token to drop that one sink.
			foreach (_IHttpVisitEvents_SinkHelper sink in m_aEventSinkHelpers)
				m_ConnectionPoint.Unadvise(sink.m_dwCookie);
			// Releasing only after the loop keeps the wrapper alive for every Unadvise call.
			Marshal.ReleaseComObject(m_ConnectionPoint);
		}
	}

	[ComImport]
	[Guid("16E0F521-2669-4CE8-89AF-FB81307C9250")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _ISqliteConnectEvents
	{
	}

	/// <summary>
	/// Same hidden event pattern as the HTTP visit events, bound to the SQLite connection event
	/// provider.
	/// </summary>
	[ComEventInterface(typeof(_ISqliteConnectEvents), typeof(_ISqliteConnectEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _ISqliteConnectEvents_Event
	{
	}

	internal sealed partial class _ISqliteConnectEvents_EventProvider
	{
		/// <summary>
		/// Same order as the HTTP visit provider: unadvise every sink, then release the connection
		/// point.
		/// </summary>
		public void Finalize()
		{
			if (m_ConnectionPoint == null)
				return;
			foreach (_ISqliteConnectEvents_SinkHelper sink in m_aEventSinkHelpers)
				m_ConnectionPoint.Unadvise(sink.m_dwCookie);
			Marshal.ReleaseComObject(m_ConnectionPoint);
		}
	}

	[ComImport]
	[Guid("84808CDE-4490-4AB1-9841-D3DC33DFF7C4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _ISafeMgrEvents
	{
	}

	/// <summary>
	/// Same pattern again, with the SafeMgr provider behind it.
	/// </summary>
	[ComEventInterface(typeof(_ISafeMgrEvents), typeof(_ISafeMgrEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _ISafeMgrEvents_Event
	{
	}

	internal sealed partial class _ISafeMgrEvents_EventProvider
	{
		/// <summary>
		/// Unadvise before release here too, since the loop still calls through the connection
		/// point.
		/// </summary>
		public void Finalize()
		{
			if (m_ConnectionPoint == null)
				return;
			foreach (_ISafeMgrEvents_SinkHelper sink in m_aEventSinkHelpers)
				m_ConnectionPoint.Unadvise(sink.m_dwCookie);
			Marshal.ReleaseComObject(m_ConnectionPoint);
		}
	}

	[ComImport]
	[Guid("4749CDF7-8206-456D-8CD3-D1C52DF1FE46")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IServiceControlEvents
	{
	}

	/// <summary>
	/// Hidden event interface for the service control source, with no events declared.
	/// </summary>
	[ComEventInterface(typeof(_IServiceControlEvents), typeof(_IServiceControlEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IServiceControlEvents_Event
	{
	}

	internal sealed partial class _IServiceControlEvents_EventProvider
	{
		/// <summary>
		/// Skips everything when no connection point exists, otherwise unadvises each cookie and
		/// releases.
		/// </summary>
		public void Finalize()
		{
			if (m_ConnectionPoint == null)
				return;
			foreach (_IServiceControlEvents_SinkHelper sink in m_aEventSinkHelpers)
				m_ConnectionPoint.Unadvise(sink.m_dwCookie);
			Marshal.ReleaseComObject(m_ConnectionPoint);
		}
	}

	[ComImport]
	[Guid("BC86AEED-C291-4E47-B134-E310BEED5100")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IStreamDataEvents
	{
	}

	/// <summary>
	/// Hidden event interface for the stream data source, with no events declared.
	/// </summary>
	[ComEventInterface(typeof(_IStreamDataEvents), typeof(_IStreamDataEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IStreamDataEvents_Event
	{
	}

	internal sealed partial class _IStreamDataEvents_EventProvider
	{
		/// <summary>
		/// Same unadvise-then-release teardown for stream data sinks.
		/// </summary>
		public void Finalize()
		{
			if (m_ConnectionPoint == null)
				return;
			foreach (_IStreamDataEvents_SinkHelper sink in m_aEventSinkHelpers)
				m_ConnectionPoint.Unadvise(sink.m_dwCookie);
			Marshal.ReleaseComObject(m_ConnectionPoint);
		}
	}

	[ComImport]
	[Guid("9DE88331-7CC0-47A4-B066-F4E9C61452C5")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IConnectHelperEvents
	{
	}

	/// <summary>
	/// Hidden event interface for the connection helper source, with no events declared.
	/// </summary>
	[ComEventInterface(typeof(_IConnectHelperEvents), typeof(_IConnectHelperEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IConnectHelperEvents_Event
	{
	}

	internal sealed partial class _IConnectHelperEvents_EventProvider
	{
		/// <summary>
		/// Same teardown for connection helper sinks: unadvise each cookie, then release the
		/// connection point.
		/// </summary>
		public void Finalize()
		{
			if (m_ConnectionPoint == null)
				return;
			foreach (_IConnectHelperEvents_SinkHelper sink in m_aEventSinkHelpers)
				m_ConnectionPoint.Unadvise(sink.m_dwCookie);
			Marshal.ReleaseComObject(m_ConnectionPoint);
		}
	}
}
