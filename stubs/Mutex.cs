// Stand-in for the machine-wide named System.Threading.Mutex that Program uses to allow one
// instance: Mono keeps named mutexes inside one process. It takes the same name and holds a lock on
// a file of that name in the temporary folder instead. Declared in NixManager, so Program finds it
// before System.Threading.Mutex.
using System.IO;

namespace NixManager
{
	public class Mutex
	{
		FileStream lockFile;

		/// <summary>
		/// createdNew is true when this process holds the lock, false when another process does.
		/// </summary>
		public Mutex(bool initiallyOwned, string name, out bool createdNew)
		{
			lockFile = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			try {
				lockFile.Lock(0, 1);
				createdNew = true;
			}
			catch (IOException) {
				lockFile.Close();
				createdNew = false;
			}
		}
	}
}
