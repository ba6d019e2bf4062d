namespace CalneDor
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// 类 CalneDor.JsonServiceClass
	///
	/// Json服务接口对象
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("14EF2C97-EE45-47B2-8EA0-A78759D71B5C")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class JsonServiceClass : IJsonService, JsonService
	{
		/// <summary>
		/// 解析字符串
		/// </summary>
		/// <param name="bstrContent">输入需要解析的字符串</param>
		/// <returns>
		/// bool
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern bool ParseString([In][MarshalAs(UnmanagedType.BStr)] string bstrContent);

		/// <summary>
		/// 解析Json文件
		/// </summary>
		/// <param name="bstrFilePath">输入, 需要解析的Json文件名</param>
		/// <returns>
		/// bool
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern bool ParseFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFilePath);


		/// <summary>
		/// 设置属性 信息。
		/// </summary>
		/// <remarks>
		/// set_StringValue(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] 输入Key名称
		/// </param>
		/// <param name="p1">
		/// [in] 输入Value值
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(8)]
		public virtual extern void set_StringValue( [In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName, [In][MarshalAs(UnmanagedType.BStr)] string p1);

		/// <summary>
		/// 设置属性 信息。
		/// </summary>
		/// <remarks>
		/// set_ChildValue(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// Key名称
		/// </param>
		/// <param name="p1">
		/// [in] Value值
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(9)]
		public virtual extern void set_ChildValue([MarshalAs(UnmanagedType.BStr)] string bstrKeyName, [In][MarshalAs(UnmanagedType.Struct)] object p1);

		/// <summary>
		/// 指定的属性值是否存在 信息。
		/// </summary>
		/// <remarks>
		/// get_IsExist(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Key名称
		/// </param>
		/// <returns>
		/// bool
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[DispId(11)]
		public virtual extern bool get_IsExist( [In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);


		/// <summary>
		/// 获取属性类型 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] EWrlJsonType
		/// GetValueType(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Json名称
		/// </param>
		/// <returns>
		/// EWrlJsonType
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		public virtual extern EWrlJsonType GetValueType([In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);


		/// <summary>
		/// 获得字符串值 格式：BStr
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// GetStringValue(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Json名称
		/// </param>
		/// <returns>
		/// @string
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetStringValue( [In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);


		/// <summary>
		/// 获得布尔值 格式：bool
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// GetBoolValue(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Json名称
		/// </param>
		/// <returns>
		/// bool
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		public virtual extern bool GetBoolValue( [In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);


		/// <summary>
		/// 获得整型值 格式：int64
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// GetIntValue(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Json名称
		/// </param>
		/// <returns>
		/// int64
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		public virtual extern long GetIntValue( [In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);


		/// <summary>
		/// 获得整型值 格式：uint64
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// GetUIntValue(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Json名称
		/// </param>
		/// <returns>
		/// uint64
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		public virtual extern ulong GetUIntValue([In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);


		/// <summary>
		/// 获得浮点值 格式：double
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// GetDoubleValue(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Json名称
		/// </param>
		/// <returns>
		/// double
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		public virtual extern double GetDoubleValue([In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);


		/// <summary>
		/// 获得通明值 格式：VARIANT
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// GetVariantValue(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Json名称
		/// </param>
		/// <returns>
		/// VARIANT
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(28)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetVariantValue([In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);


		/// <summary>
		/// 获得数组的第nIndex个值
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// GetArrayValue(uint sIndex, BSTR* pKey) 
		/// </remarks>
		/// <param name="sIndex">
		/// [in] Value数组索引
		/// </param>
		/// <param name="pKey">
		/// [out] 索引字段
		/// </param>
		/// <returns>
		/// 对应数组索引的Value值
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object GetArrayValue([In] uint sIndex, [MarshalAs(UnmanagedType.BStr)] out string pKey);


		/// <summary>
		/// 获得数组的第nIndex个值（字符串）
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// GetArrayString(uint sIndex) 
		/// </remarks>
		/// <param name="sIndex">
		/// [in] 索引字段
		/// </param>
		/// <returns>
		/// @string BStr
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetArrayString([In] uint sIndex);


		
		/// <summary>
		/// 设置子节点 信息。
		/// </summary>
		/// <remarks>
		/// HRESULT PutChild(@string bstrKeyName, IJsonService* pVal) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Json节点名称
		/// </param>
		/// <param name="pVal">
		/// [in] 子节点Value值
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		public virtual extern void PutChild([In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName, [In][MarshalAs(UnmanagedType.Interface)] JsonService pVal);


		/// <summary>
		/// 获得子节点 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] IJsonService*
		/// GetChildByName(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Json名称
		/// </param>
		/// <returns>
		/// IJsonService
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(51)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern JsonService GetChildByName([In][MarshalAs(UnmanagedType.BStr)] string bstrKeyName);


		/// <summary>
		/// 获得数组的第nIndex个值
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// GetChildByIndex(uint nIndex) 
		/// </remarks>
		/// <param name="nIndex">
		/// [in] 数组索引
		/// </param>
		/// <returns>
		/// 对应数组索引的Value值
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(52)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern JsonService GetChildByIndex([In] uint nIndex);


		/// <summary>
		/// 获得字符串
		/// </summary>
		/// <remarks>
		/// HRESULT GetString([out, retval] IParaService** ppVal) 
		/// </remarks>
		/// <returns>
		/// ParaService实例化对象
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(53)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern ParaService GetString();


		/// <summary>
		/// 添加Json 数组节点。
		/// </summary>
		/// <remarks>
		/// HRESULT AddNode(@JsonService* pVal) 
		/// </remarks>
		/// <param name="pVal">
		/// [in] JsonService实例化对象
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(54)]
		public virtual extern void AddNode([In][MarshalAs(UnmanagedType.Interface)] JsonService pVal);


		/// <summary>
		/// 删除数组的第nIndex个值
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// RemoveAt(uint nIndex) 
		/// </remarks>
		/// <param name="nIndex">
		/// [in] 数组索引
		/// </param>
		/// <returns>
		/// Json节点对象
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(55)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern JsonService RemoveAt([In] uint nIndex);


		/// <summary>
		/// 删除指定Key的Json节点
		/// </summary>
		/// <remarks>
		/// [out, retval]
		/// Remove(@string bstrKeyName) 
		/// </remarks>
		/// <param name="bstrKeyName">
		/// [in] Json名称
		/// </param>
		/// <returns>
		/// Json节点对象
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(56)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern JsonService Remove([In] [MarshalAs(UnmanagedType.BStr)] string bstrKeyName);


		
		/// <summary>
		/// 序列化JSON内容到文件 信息。
		/// </summary>
		/// <remarks>
		/// Save([in] VARIANT_BOOL bTransFlag) 
		/// </remarks>
		/// <param name="bTransFlag">
		/// [in] 是否转换JSON的关键字
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(61)]
		public virtual extern void Save([In] bool bTransFlag);

	
		/// <summary>
		/// 清除当前JSON 信息。
		/// </summary>
		/// <remarks>
		/// HRESULT Clear() 
		/// </remarks>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(62)]
		public virtual extern void Clear();
	}

	/// <summary>
	/// 类 CalneDor.OpenEncryClass
	///
	/// 加解密接口对象
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("3EA7DD29-918D-4095-8F26-6527825EA8CE")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComConversionLoss]
	public class OpenEncryClass : IOpenEncry, OpenEncry
	{
		/// <summary>
		/// AES模式的ECB加密 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BYTE*
		/// AesEcbEnc(BYTE* szIn, UINT32 nInLen, BYTE* szKey, UINT* pnOutLen) 
		/// </remarks>
		/// <param name="szIn">
		/// [in] 输入, 待加密源码
		/// </param>
		/// <param name="nInLen">
		/// [in] 输入, 待加密源码长度
		/// </param>
		/// <param name="szKey">
		/// [in] 输入, 密钥
		/// </param>
		/// <param name="pnOutLen">
		/// [out] 加密完成后的密文长度
		/// </param>
		/// <returns>
		/// BYTE 加密完成后的密文
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern nint AesEcbEnc([In] ref byte szIn, [In] uint nInLen, [In] ref byte szKey, out uint pnOutLen);

		/// <summary>
		/// AES模式的ECB解密 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BYTE*
		/// AesEcbDes(BYTE* szIn, UINT32 nInLen, BYTE* szKey, UINT* pnOutLen) 
		/// </remarks>
		/// <param name="szIn">
		/// [in] 输入, 待解密源码
		/// </param>
		/// <param name="nInLen">
		/// [in] 输入, 待解密源码长度
		/// </param>
		/// <param name="szKey">
		/// [in] 输入, 密钥
		/// </param>
		/// <param name="pnOutLen">
		/// [out] 解密完成后的原文长度
		/// </param>
		/// <returns>
		/// BYTE 解密完成后的原文
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern nint AesEcbDes([In] ref byte szIn, [In] uint nInLen, [In] ref byte szKey, out uint pnOutLen);


		/// <summary>
		/// AES模式的CBC加密 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BYTE*
		/// AesCbcEnc(BYTE* szIn, UINT32 nInLen, BYTE* szKey, BYTE* szIV, UINT* pnOutLen) 
		/// </remarks>
		/// <param name="szIn">
		/// [in] 输入, 待加密源码
		/// </param>
		/// <param name="nInLen">
		/// [in] 输入, 待加密源码长度
		/// </param>
		/// <param name="szKey">
		/// [in] 输入, 密钥
		/// </param>
		/// <param name="szIV">
		/// [in] 输入, 初始向量IV
		/// </param>
		/// <param name="pnOutLen">
		/// [out] 加密完成后的密文长度
		/// </param>
		/// <returns>
		/// BYTE 加密完成后的密文
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern nint AesCbcEnc([In] ref byte szIn, [In] uint nInLen, [In] ref byte szKey, [In] ref byte szIV, out uint pnOutLen);


		/// <summary>
		/// AES模式的CBC解密 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BYTE*
		/// AesCbcDes(BYTE* szIn, UINT32 nInLen, BYTE* szKey, BYTE* szIV, UINT* pnOutLen) 
		/// </remarks>
		/// <param name="szIn">
		/// [in] 输入, 待解密源码
		/// </param>
		/// <param name="nInLen">
		/// [in] 输入, 待解密源码长度
		/// </param>
		/// <param name="szKey">
		/// [in] 输入, 密钥
		/// </param>
		/// <param name="szIV">
		/// [in] 输入, 初始向量IV
		/// </param>
		/// <param name="pnOutLen">
		/// [out] 解密完成后的原文长度
		/// </param>
		/// <returns>
		/// BYTE 解密完成后的原文
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern nint AesCbcDes([In] ref byte szIn, [In] uint nInLen, [In] ref byte szKey, [In] ref byte szIV, out uint pnOutLen);


		
		/// <summary>
		/// 释放指定的buf区域 信息。
		/// </summary>
		/// <remarks>
		/// void ReleaseBuf([in, out] BYTE* pBuf) 
		/// </remarks>
		/// <param name="pBuf">
		/// [in, out] 释放指定的buf区域
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void ReleaseBuf([In][Out] ref byte pBuf);

		/// <summary>
		/// 获得指定文件的SHA1运算结果 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BSTR
		/// FileSha1(@string bstrFilePath) 
		/// </remarks>
		/// <param name="bstrFilePath">
		/// [in] 输入, 文件全路径
		/// </param>
		/// <returns>
		/// BSTR SHA1结果字符串
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FileSha1([In][MarshalAs(UnmanagedType.BStr)] string bstrFilePath);

		
		/// <summary>
		/// 获得指定字符串的SHA1运算结果 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BSTR
		/// StringSha1(BYTE* pbSource, UINT16 nSrcLen) 
		/// </remarks>
		/// <param name="pbSource">
		/// [in] 输入, 待比较源
		/// </param>
		/// <param name="nSrcLen">
		/// [in] 输入, 待比较源长度
		/// </param>
		/// <returns>
		/// BSTR SHA1结果字符串
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(21)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string StringSha1([In] ref byte pbSource, [In] ushort nSrcLen);

		/// <summary>
		/// 获得指定文件的MD5运算结果 信息。
		/// </summary>
		/// <remarks>
		/// FileMD5(@string bstrFilePath, BYTE* ppBuf) 
		/// </remarks>
		/// <param name="bstrFilePath">
		/// [in] 输入, 文件全路径
		/// </param>
		/// <param name="ppBuf">
		/// [in, out] 指定为16个字节长度的缓冲区
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		public virtual extern void FileMD5([In][MarshalAs(UnmanagedType.BStr)] string bstrFilePath, [In][Out] ref byte ppBuf);

		
		/// <summary>
		/// 获得指定字符串的MD5运算结果 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BSTR
		/// StringMD5(BYTE* pbSource, UINT16 nSrcLen) 
		/// </remarks>
		/// <param name="pbSource">
		/// [in] 输入, 待比较源
		/// </param>
		/// <param name="nSrcLen">
		/// [in] 输入, 待比较源长度
		/// </param>
		/// <returns>
		/// BSTR MD5结果字符串
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string StringMD5([In] ref byte pbSource, [In] ushort nSrcLen);

		/// <summary>
		/// 读取指定文件，返回其全部内容的MD5值：Base64编码字符串 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BSTR
		/// FileMD5String(@string bstrFilePath) 
		/// </remarks>
		/// <param name="bstrFilePath">
		/// [in] 输入, 文件全路径
		/// </param>
		/// <returns>
		/// BSTR MD5结果字符串
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FileMD5String([In][MarshalAs(UnmanagedType.BStr)] string bstrFilePath);




		/// <summary>
		/// 将二进制转换为：Base64编码字符串 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BSTR
		/// TransToString(BYTE* pSrc, UINT16 nLen) 
		/// </remarks>
		/// <param name="pSrc">
		/// [in] 待转换缓冲区
		/// </param>
		/// <param name="nLen">
		/// [in] 待转换长度
		/// </param>
		/// <returns>
		/// BSTR 转换结果的Base64编码字符串
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string TransToString([In] ref byte pSrc, [In] ushort nLen);


		/// <summary>
		/// 将Base64编码字符串转换为：二进制数据 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BYTE*
		/// TransToByte(@string bstrSrc, UINT16* pnLen) 
		/// </remarks>
		/// <param name="bstrSrc">
		/// [in] 待转换的Base64编码字符串
		/// </param>
		/// <param name="pnLen">
		/// [in, out] 转换后的数据长度
		/// </param>
		/// <returns>
		/// BYTE* 转换后的二进制数据
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		public virtual extern nint TransToByte([In][MarshalAs(UnmanagedType.BStr)] string bstrSrc, [In][Out] ref ushort pnLen);


		/// <summary>
		/// 使用SHA256摘要算法的RSA加密 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] VARIANT_BOOL
		/// FileRsaEnc(@string bstrSrcFile, @string bstrDescFile, @string bstrPubKey, VARIANT_BOOL bFileFlag) 
		/// </remarks>
		/// <param name="bstrSrcFile">
		/// [in] 输入, FileFlag为true时, 待加密源文件路径; FileFlag为false时, 待加密源码(字符串格式)
		/// </param>
		/// <param name="bstrDescFile">
		/// [in] 输入, FileFlag为true时, 加密后目标文件路径; FileFlag为false时, 加密后目标文件路径, 可以为NULL, 结果用字符串返回
		/// </param>
		/// <param name="bstrPubKey">
		/// [in] FileFlag时true: RSA公钥文件路径, FileFlag时false: RSA公钥内容
		/// </param>
		/// <param name="bFileFlag">
		/// [in] False: 表示加密的源码是以字符串表示, True: 源码以文件表示
		/// </param>
		/// <returns>
		/// VARIANT_BOOL
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		public virtual extern bool FileRsaEnc([In][MarshalAs(UnmanagedType.BStr)] string bstrSrcFile, [In][MarshalAs(UnmanagedType.BStr)] string bstrDescFile, [In][MarshalAs(UnmanagedType.BStr)] string bstrPubKey, [In] bool bFileFlag);


		/// <summary>
		/// 使用SHA256摘要算法的RSA解密 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] @string
		/// FileRsaDes(@string bstrSrcFile, @string bstrPriKey, VARIANT_BOOL bFileFlag, UINT16 nType, @string bstrPriKeyPW) 
		/// </remarks>
		/// <param name="bstrSrcFile">
		/// [in] FileFlag为true时, 待解密源文件路径; FileFlag为false时, 待解密源码(字符串格式)
		/// </param>
		/// <param name="bstrPriKey">
		/// [in] FileFlag时true: RSA私钥文件路径, FileFlag时false: RSA私钥内容
		/// </param>
		/// <param name="bFileFlag">
		/// [in] False: 表示加密的源码是以字符串表示, True: 源码以文件表示
		/// </param>
		/// <param name="nType">
		/// [in] Type: 0为私钥文件指针, 1为私钥数据的十六进制字符串, 2为私钥文件路径
		/// </param>
		/// <param name="bstrPriKeyPW">
		/// [in] 私钥加密校验码
		/// </param>
		/// <returns>
		/// BSTR 返回解密后的数据
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(31)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FileRsaDes([In][MarshalAs(UnmanagedType.BStr)] string bstrSrcFile, [In][MarshalAs(UnmanagedType.BStr)] string bstrPriKey, [In] bool bFileFlag, [In] ushort nType, [In][MarshalAs(UnmanagedType.BStr)] string bstrPriKeyPW);

		/// <summary>
		/// 使用SHA256摘要算法的RSA加密 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] UINT16
		/// StringRsaEnc(BYTE* pbSource, UINT16 nSrcLen, @string bstrPubKey, VARIANT_BOOL bFileFlag, [out] BYTE** ppBuf) 
		/// </remarks>
		/// <param name="pbSource">
		/// [in] 输入, 待加密源码源码(字符串格式)
		/// </param>
		/// <param name="nSrcLen">
		/// [in] 输入, 待加密源码源码长度
		/// </param>
		/// <param name="bstrPubKey">
		/// [in] FileFlag时true: RSA公钥文件路径, FileFlag时false: RSA公钥内容
		/// </param>
		/// <param name="bFileFlag">
		/// [in] False: 表示加密的源码是以字符串表示, True: 源码以文件表示
		/// </param>
		/// <param name="ppBuf">
		/// [out] 返回加密后的数据
		/// </param>
		/// <returns>
		/// UINT16 返回ppBuf长度
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(32)]
		public virtual extern ushort StringRsaEnc([In] ref byte pbSource, [In] ushort nSrcLen, [In][MarshalAs(UnmanagedType.BStr)] string bstrPubKey, [In] bool bFileFlag, [Out] nint ppBuf);

		
		/// <summary>
		/// 使用SHA256摘要算法的RSA解密 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] @string
		/// StringRsaDes(BYTE* pbSource, UINT16 nSrcLen, @string bstrPriKey, VARIANT_BOOL bFileFlag, UINT16 nType, @string bstrPriKeyPW) 
		/// </remarks>
		/// <param name="pbSource">
		/// [in] 输入, 待解密源码源码(字符串格式)
		/// </param>
		/// <param name="nSrcLen">
		/// [in] 输入, 待解密源码源码长度
		/// </param>
		/// <param name="bstrPriKey">
		/// [in] FileFlag时true: RSA私钥文件路径, FileFlag时false: RSA私钥内容
		/// </param>
		/// <param name="bFileFlag">
		/// [in] False: 表示加密的源码是以字符串表示, True: 源码以文件表示
		/// </param>
		/// <param name="nType">
		/// [in] Type: 0为私钥文件指针, 1为私钥数据的十六进制字符串, 2为私钥文件路径
		/// </param>
		/// <param name="bstrPriKeyPW">
		/// [in] 私钥加密校验码
		/// </param>
		/// <returns>
		/// @string 返回解密后的数据
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(33)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string StringRsaDes([In] ref byte pbSource, [In] ushort nSrcLen, [In][MarshalAs(UnmanagedType.BStr)] string bstrPriKey, [In] bool bFileFlag, [In] ushort nType, [In][MarshalAs(UnmanagedType.BStr)] string bstrPriKeyPW);

		/// <summary>
		/// 将R库提供的新RSA公钥存储到指定的文件中 信息。
		/// </summary>
		/// <remarks>
		/// ChangeRsaPubKey(@string bstrPubKey, @string bstrNewPubKeyFile, VARIANT_BOOL* pVal) 
		/// </remarks>
		/// <param name="bstrPubKey">
		/// [in] R库提供的新RSA公钥
		/// </param>
		/// <param name="bstrNewPubKeyFile">
		/// [in] 存储路径文件
		/// </param>
		/// <param name="pVal">
		/// [in, out] 返回是否更新成功
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		public virtual extern void ChangeRsaPubKey([In][MarshalAs(UnmanagedType.BStr)] string bstrPubKey, [In][MarshalAs(UnmanagedType.BStr)] string bstrNewPubKeyFile, [In][Out] ref bool pVal);


		/// <summary>
		/// 生成指定长度的公私RSA型密钥对 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] @string
		/// CreateRsaKey(UINT16 nLength, @string bstrPriPW, [out, retval] @string* pPriKey) 
		/// </remarks>
		/// <param name="nLength">
		/// [in] 生成指定长度的密钥对(字节) 格式
		/// </param>
		/// <param name="bstrPriPW">
		/// [in] 私钥加密校验码
		/// </param>
		/// <param name="pPriKey">
		/// [out] 有效返回私钥
		/// </param>
		/// <returns>
		/// @string 公钥
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(50)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string CreateRsaKey([In] ushort nLength, [In][MarshalAs(UnmanagedType.BStr)] string bstrPriPW, [MarshalAs(UnmanagedType.BStr)] out string pPriKey);
	}

	/// <summary>
	/// 类 CalneDor.ParaServiceClass
	///
	/// 参数服务接口对象
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("C8384FBE-077F-4D33-BD2D-EF860409D1A3")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class ParaServiceClass : IParaService, ParaService
	{
		
		/// <summary>
		/// 添加数值类型的参数 信息。
		/// </summary>
		/// <remarks>
		/// HRESULT AddNumber(BSTR bstrName, UINT32 nValue) 
		/// </remarks>
		/// <param name="bstrName">
		/// [in] 参数名称
		/// </param>
		/// <param name="nValue">
		/// [in] 参数值
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void AddNumber([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In] uint nValue);


		/// <summary>
		/// 添加字符串类型的参数 信息。
		/// </summary>
		/// <remarks>
		/// HRESULT AddString(BSTR bstrName, BSTR bstrValue) 
		/// </remarks>
		/// <param name="bstrName">
		/// [in] 参数名称
		/// </param>
		/// <param name="bstrValue">
		/// [in] 参数值
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void AddString([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.BStr)] string bstrValue);


		/// <summary>
		/// 添加任意类型的参数。
		/// </summary>
		/// <remarks>
		/// HRESULT Add(BSTR bstrName, VARIANT varValue) 
		/// </remarks>
		/// <param name="bstrName">
		/// [in] 参数名称
		/// </param>
		/// <param name="varValue">
		/// [in] 参数值
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void Add([In][MarshalAs(UnmanagedType.BStr)] string bstrName, [In][MarshalAs(UnmanagedType.Struct)] object varValue);

		/// <summary>
		/// 判断参数是否已经存在 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] VARIANT_BOOL
		/// IsExist(BSTR bstrName) 
		/// </remarks>
		/// <param name="bstrName">
		/// [in] 参数名
		/// </param>
		/// <returns>
		/// VARIANT_BOOL true: 存在, 反之不存在
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern bool IsExist([In][MarshalAs(UnmanagedType.BStr)] string bstrName);


		/// <summary>
		/// 获得数值类型的参数值 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] UINT32
		/// GetNumber(BSTR bstrName) 
		/// </remarks>
		/// <param name="bstrName">
		/// [in] 参数名
		/// </param>
		/// <returns>
		/// UINT32 参数值
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern uint GetNumber([In][MarshalAs(UnmanagedType.BStr)] string bstrName);


		/// <summary>
		/// 获得字符串类型的参数值 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] BSTR
		/// GetString(BSTR bstrName) 
		/// </remarks>
		/// <param name="bstrName">
		/// [in] 参数名
		/// </param>
		/// <returns>
		/// BSTR 参数值
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetString([In][MarshalAs(UnmanagedType.BStr)] string bstrName);


		/// <summary>
		/// 获得当前对象已存在的参数个数 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] UINT16
		/// GetCount() 
		/// </remarks>
		/// <returns>
		/// UINT16 参数个数
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern ushort GetCount();


		/// <summary>
		/// 删除指定的参数 信息。
		/// </summary>
		/// <remarks>
		/// HRESULT RemovePara(BSTR bstrName) 
		/// </remarks>
		/// <param name="bstrName">
		/// [in] 参数名
		/// </param>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void RemovePara([In][MarshalAs(UnmanagedType.BStr)] string bstrName);


		/// <summary>
		/// 获得当前对象转换为Json功能的对象 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] IJsonService*
		/// GetJson() 
		/// </remarks>
		/// <returns>
		/// IJsonService 转换后的Json功能对象
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(11)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern JsonService GetJson();

	
		/// <summary>
		/// 开始一个遍历的操作 信息。
		/// </summary>
		/// <remarks>
		/// Begin() 
		/// </remarks>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(12)]
		public virtual extern void Begin();

	
		/// <summary>
		/// 获取遍历的下一个 信息。
		/// </summary>
		/// <remarks>
		/// [out, retval] VARIANT
		/// Next(BSTR* pKey) 
		/// </remarks>
		/// <param name="pKey">
		/// [out] 当前遍历的参数名
		/// </param>
		/// <returns>
		/// VARIANT 当前遍历参数的对象对象
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(13)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object Next([MarshalAs(UnmanagedType.BStr)] out string pKey);

	
		/// <summary>
		/// 清除当前对象中所有参数 信息。
		/// </summary>
		/// <remarks>
		/// HRESULT Clear() 
		/// </remarks>
		/// <returns>
		/// void
		/// </returns>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(20)]
		public virtual extern void Clear();
	}
}
