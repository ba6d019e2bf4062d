// Stand-in for the native CalneDor COM server's registration: the host's part. Register() hands
// ole32 (here stubs/ole32's libole32.so, loaded beside this assembly) one class factory for each
// coclass, so that `new XxxClass()` activates the stand-in class of this folder.
namespace CalneDorServer
{
	using System;
	using System.Runtime.InteropServices;
	using CalneDor;

	public static class Server
	{
		[ComImport]
		[Guid("00000001-0000-0000-C000-000000000046")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		internal interface IClassFactory
		{
			void CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);

			void LockServer(bool fLock);
		}

		[ClassInterface(ClassInterfaceType.None)]
		private sealed class ClassFactory : IClassFactory
		{
			private readonly Func<object> create;

			public ClassFactory(Func<object> create)
			{
				this.create = create;
			}

			public void CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
			{
				IntPtr unknown = Marshal.GetIUnknownForObject(create());
				try
				{
					Marshal.ThrowExceptionForHR(Marshal.QueryInterface(unknown, ref riid, out ppvObject));
				}
				finally
				{
					Marshal.Release(unknown);
				}
			}

			public void LockServer(bool fLock)
			{
			}
		}

		[DllImport("ole32.dll")]
		private static extern int CoRegisterClassObject([In] ref Guid rclsid, IClassFactory pUnk, uint dwClsContext, uint flags, out uint lpdwRegister);

		/// <summary>
		/// Registers the stand-in classes; call it once before the first `new XxxClass()`.
		/// </summary>
		public static void Register()
		{
			Register(typeof(JsonServiceClass), () => new JsonServiceServer());
			Register(typeof(ParaServiceClass), () => new ParaServiceServer());
			Register(typeof(OpenEncryClass), () => new OpenEncryServer());
			Register(typeof(CxImgClass), () => new CxImgServer());
			Register(typeof(WmiDeviceClass), () => new WmiDeviceServer());
			Register(typeof(ConnectHelperClass), () => new ConnectHelperServer());
		}

		private static void Register(Type coclass, Func<object> create)
		{
			Guid clsid = coclass.GUID;
			// CLSCTX_INPROC_SERVER, REGCLS_MULTIPLEUSE
			Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, new ClassFactory(create), 1, 1, out _));
		}
	}
}
