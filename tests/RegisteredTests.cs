namespace CalneDor.Tests
{
	/// <summary>
	/// The host's part, done once before the first test's `new XxxClass()`: registers the stand-in server.
	/// </summary>
	public abstract class RegisteredTests
	{
		static RegisteredTests()
		{
			CalneDorServer.Server.Register();
		}
	}
}
