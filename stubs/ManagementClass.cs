// Stand-in for System.Management's WMI class Win32_NetworkAdapterConfiguration, which Mono does not
// implement: the members Cipher calls. It lists this machine's network adapters through
// System.Net.NetworkInformation, with "MacAddress" written as WMI writes it.
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
	public class ManagementClass
	{
		public ManagementClass(string path)
		{
		}

		public ManagementObjectCollection GetInstances()
		{
			ManagementObjectCollection moc = new ManagementObjectCollection();
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces()) {
				byte[] bytes = nic.GetPhysicalAddress().GetAddressBytes();
				string[] pairs = Array.ConvertAll(bytes, b => b.ToString("X2"));
				moc.Add(new ManagementObject(pairs.Length == 0 ? null : string.Join(":", pairs)));
			}
			return moc;
		}
	}

	public class ManagementObjectCollection : List<ManagementObject>
	{
	}

	public class ManagementObject
	{
		string macAddress;

		public ManagementObject(string macAddress)
		{
			this.macAddress = macAddress;
		}

		/// <summary>
		/// Only "MacAddress" is known: null for an adapter without one. Other names give null.
		/// </summary>
		public object this[string name]
		{
			get { return name == "MacAddress" ? macAddress : null; }
		}
	}
}
