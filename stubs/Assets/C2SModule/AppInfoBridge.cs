// Stand-in of the platform SDK's device-info bridge (AppInfoBridge): answers from this machine.
// A PC has no phone number and no SIM, so getMdn and getMobileCountryCode answer "".
using System.Globalization;
using System.Net.NetworkInformation;
using UnityEngine;

public class AppInfoBridge
{
	public string getAndroidId () { return SystemInfo.deviceUniqueIdentifier; }

	public string getDeviceId () { return SystemInfo.deviceUniqueIdentifier; }

	/** Two-letter country of this machine's region */
	public string getCountry () {
		try {
			return RegionInfo.CurrentRegion.TwoLetterISORegionName;
		}
		catch (System.ArgumentException) {
			return "";
		}
	}

	/** Two-letter language of this machine */
	public string getLanguage () { return CultureInfo.CurrentCulture.TwoLetterISOLanguageName; }

	/** Address of the first network interface that has one, as AA:BB:...; "" when none */
	public string getMacAddress () {
		foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces ()) {
			byte[] b = ni.GetPhysicalAddress ().GetAddressBytes ();
			if (b.Length == 0 || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
			return System.BitConverter.ToString (b).Replace ('-', ':');
		}
		return "";
	}

	public string getMdn () { return ""; }

	public string getMobileCountryCode () { return ""; }
}
