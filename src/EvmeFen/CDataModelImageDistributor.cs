using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace EvmeFen
{
	/// <summary>
	/// Holds the image file, network share login data and two device lists: every discovered
	/// device, and the subset chosen as targets.
	/// </summary>
	public class CDataModelImageDistributor
	{
		#region members
		/// <summary>
		/// contains the selected image path
		/// </summary>
		private string m_sSelectedImageFile = string.Empty;

		/// <summary>
		/// Contains the user name for the network login
		/// </summary>
		private string m_sNetworkUserName = string.Empty;
		/// <summary>
		/// contains the password for the network login
		/// </summary>
		private string m_sNetworkPassword = string.Empty;
		/// <summary>
		/// contains the network share
		/// </summary>
		private string m_sNetworkShare = string.Empty;
		/// <summary>
		/// list of all remote devices where the selected image shall be installed
		/// </summary>
		List<stRemoteDevice> m_ListRemoteDevices = new List<stRemoteDevice>();
		/// <summary>
		/// Every discovered device, keyed by deviceIP; entries with the same IP are merged in
		/// AddDeviceToDeviceList rather than added twice.
		/// </summary>
		List<stRemoteDevice> m_ListOfAllRemoteDevices = new List<stRemoteDevice>();
		/// <summary>
		/// indicates if the application was started with "-OnlyScanTool" Switch which is needed for Scan Tool
		/// </summary>
		private bool m_bOnlyScanTool = false;
		/// <summary>
		/// indicates if the application should try to update the image via network drive installation
		/// </summary>
		private bool m_bUpdateFromNetworkDrive = true;

		/// <summary>
		/// Contains an optional default image path set either by XML content and / or user settings.
		/// This default image path is an internal device path on SignalShark.
		/// </summary>
		private string sDefaultImagePathOnSignalSharkDevice = "";
		
		/// <summary>
		/// true, if all remote installations are succesfully closed. Used to skip asking for exit in main window then.
		/// </summary>
		private bool m_bAreAllInstallationsSuccesfullyClosed = true;
		#endregion
		#region properties

		/// <summary>
		/// Starts as true, so the exit prompt is skipped until some code sets it to false.
		/// </summary>
		public bool AreAllInstallationsSuccesfullyClosed
		{
			get
			{
				return m_bAreAllInstallationsSuccesfullyClosed;
			}
			set
			{
				m_bAreAllInstallationsSuccesfullyClosed = value;
			}
		}
		#endregion
		#region public methods


		/// <summary>
		/// Adds a device only if no device with the same deviceIP is already listed. For a known IP
		/// only bLoggingDataValid is copied onto the existing entry; its other fields are kept.
		/// </summary>
		public void AddDeviceToDeviceList(stRemoteDevice NewDevice)
		{
			bool bDeviceIsNotAlreadyInList = true;
			foreach(stRemoteDevice Device in m_ListOfAllRemoteDevices)
			{
				if(NewDevice.deviceIP.Equals(Device.deviceIP))
				{
					bDeviceIsNotAlreadyInList = false;
					// Assigning to the loop variable can only reach the listed entry if
					// stRemoteDevice is a reference type; for a struct this line would not compile
					// inside foreach.
					Device.bLoggingDataValid = NewDevice.bLoggingDataValid;
				}
			}
			// Comparing by deviceIP keeps at most one entry per IP, as long as every add goes
			// through this method.
			if(bDeviceIsNotAlreadyInList)
				m_ListOfAllRemoteDevices.Add(NewDevice);
		}

		/// <summary>
		/// indicates that the application was only started with Scan Tool parameter
		/// </summary>
		public void SetOnlyScanToolToTrue()
		{
			m_bOnlyScanTool = true;
		}
		/// <summary>
		/// returns the status if the application was only started with the Scan Tool parameter
		/// </summary>
		/// <returns></returns>
		public bool OnlyScanToolApp()
		{
			return m_bOnlyScanTool;
		}

		/// <summary>
		/// Clears the list if all discovered devices.
		/// </summary>
		public void ClearListOfAllDevices()
		{
			m_ListOfAllRemoteDevices.Clear();
		}

		/// <summary>
		/// method to set the default image path on SignalShark device.
		/// </summary>
		/// <param name="sFileName"></param>
		public void SetDefaultImagePathOnSignalSharkDevice(string sFileName)
		{
			// The file name is appended to a fixed device folder with no separator check, so
			// "image.bin" becomes D:\SoftwareUpdate\image.bin.
			sDefaultImagePathOnSignalSharkDevice = @"D:\SoftwareUpdate\" + sFileName;
		}

		/// <summary>
		/// method to get the default image path on SignalShark device.
		/// </summary>
		/// <returns></returns>
		public string GetDefaultImagePathOnSignalSharkDevice()
		{
			return sDefaultImagePathOnSignalSharkDevice;
		}

		/// <summary>
		/// method to set the update from network drive status
		/// </summary>
		/// <param name="bUpdateFromNetworkDrive"></param>
		public void SetUpdateFromNetworkDrive(bool bUpdateFromNetworkDrive)
		{
			m_bUpdateFromNetworkDrive = bUpdateFromNetworkDrive;
		}
		/// <summary>
		/// returns the status if image shall be installed via network drive
		/// </summary>
		/// <returns></returns>
		public bool GetUpdateFromNetworkDrive()
		{
			return m_bUpdateFromNetworkDrive;
		}
		/// <summary>
		/// method to get the path to the selected image file
		/// </summary>
		/// <returns></returns>
		public string GetPathToImageFile()
		{
			return m_sSelectedImageFile;
		}
		/// <summary>
		/// method to set the path to the selected image file
		/// </summary>
		/// <param name="sImageFile"></param>
		public void SetPathToImageFile(string sImageFile)
		{
			m_sSelectedImageFile = sImageFile;
		}

		/// <summary>
		/// used to clear network login data before repeating entry
		/// </summary>
		public void SetNetworkLoginDataToDefault()
		{
			m_sNetworkUserName = string.Empty;
			m_sNetworkPassword = string.Empty;
			m_sNetworkShare = string.Empty;
		}

		/// <summary>
		/// method to get the size of the selected image file. The size in bytes is
		/// transformed to megabyte.
		/// </summary>
		/// <returns></returns>
		public long GetSizeOfSelectedImageFileInMegaByte()
		{
			long filesize = 0;

			// A missing file, an empty or invalid path, or an access error all end in the catch,
			// so the method returns 0 and never throws.
			try
			{
				System.IO.FileInfo file = new System.IO.FileInfo(m_sSelectedImageFile);
				filesize = file.Length;

				//file size is calculated in Byte and not in Bit!!!
				filesize = filesize / 1000000;
			}
			catch (Exception)
			{
				
			}
			return filesize;
		}

		/// <summary>
		/// return the list of all selected remote devices
		/// </summary>
		/// <returns></returns>
		public List<stRemoteDevice> GetListRemoteDevices()
		{
			return (m_ListRemoteDevices);
		}

		/// <summary>
		/// return the list of all remote devices
		/// </summary>
		/// <returns></returns>
		public List<stRemoteDevice> GetListOfAllDevices()
		{
			return (m_ListOfAllRemoteDevices);
		}

		/// <summary>
		/// return the count of remote devices where the selected image shall be installed
		/// </summary>
		/// <returns></returns>
		public int GetCountOfRemoteDevices()
		{
			return (m_ListRemoteDevices.Count);
		}


		/// <summary>
		/// Counts only targets whose service is supported; it is never larger than
		/// GetCountOfRemoteDevices.
		/// </summary>
		public int GetCountOfRemoteDevicesWithValidService()
		{
			int iCountOfRemoteDevicesWithValidServices = 0;
			foreach (stRemoteDevice Device in m_ListRemoteDevices)
			{
				if(Device.bIsServiceSupported)
					iCountOfRemoteDevicesWithValidServices++;
			}
			return iCountOfRemoteDevicesWithValidServices;
		}

		/// <summary>
		/// Adds a list of remote devices as target to the data model.
		/// </summary>
		/// <param name="SelectedDevices">List of all devices which shall be updated with the selected image.</param>
		public void SetRemoteDevices(List<stRemoteDevice> SelectedDevices)
		{
			//first clear the list
			m_ListRemoteDevices.Clear();
			
			// The targets are replaced by the matching entries from the list of all devices, so
			// they carry the stored service and login flags rather than the copies passed in by
			// the caller.
			m_ListRemoteDevices = GetSelectedDevicesInfo(SelectedDevices);
		}

		/// <summary>
		/// Search for any targets with valid web service.
		/// </summary>
		/// <param name="SelectedDevices">List of all devices which shall be updated with the selected image.</param>
		public bool SearchForValidServiceIntoSelectedDevices(List<stRemoteDevice> SelectedDevices)
		{
			bool bValid = false;
			List<stRemoteDevice> ScanList = GetSelectedDevicesInfo(SelectedDevices);
			foreach (stRemoteDevice Device in ScanList)
			{
				if (Device.bIsServiceSupported)
				{
					bValid = true;
					break;
				}
			}
			return bValid;
		}

		/// <summary>
		/// get information from all selected devices in the GUI (like valid service connection)
		/// </summary>
		/// <param name="SelectedDevices"></param>
		public List<stRemoteDevice> GetSelectedDevicesInfo(List<stRemoteDevice> SelectedDevices)
		{
			// Selected devices whose IP is not in the list of all devices are silently dropped.
			// The result keeps the order of SelectedDevices, and an IP selected twice appears
			// twice.
			List<stRemoteDevice> SelectedDevicesFromListOfAllDevices = new List<stRemoteDevice>();

			foreach (stRemoteDevice Device in SelectedDevices)
			{
				//get the device from the list of all devices
				foreach (stRemoteDevice DataModelDevice in m_ListOfAllRemoteDevices)
				{
					if (Device.deviceIP.Equals(DataModelDevice.deviceIP))
					{
						SelectedDevicesFromListOfAllDevices.Add(DataModelDevice);
					}
				}
			}
			return (SelectedDevicesFromListOfAllDevices);
		}

		/// <summary>
		/// method to set the network user name
		/// </summary>
		/// <param name="sNetworkUserName"></param>
		public void SetNetworkUserName(string sNetworkUserName)
		{
			m_sNetworkUserName = sNetworkUserName;
		}
		/// <summary>
		/// method to get the network user name
		/// </summary>
		/// <returns></returns>
		public string GetNetworkUserName()
		{
			return m_sNetworkUserName;
		}
		/// <summary>
		/// method to set the network password
		/// </summary>
		/// <param name="sNetworkPassword"></param>
		public void SetNetworkPassword(string sNetworkPassword)
		{
			m_sNetworkPassword = sNetworkPassword;
		}
		/// <summary>
		/// method to get the network password
		/// </summary>
		/// <returns></returns>
		public string GetNetworkPassword()
		{
			return m_sNetworkPassword;
		}
		/// <summary>
		/// method to set the network share
		/// </summary>
		/// <param name="sNetworkShare"></param>
		public void SetNetworkShare(string sNetworkShare)
		{
			// Null or empty input becomes "", and any other value gets a trailing backslash unless
			// it already ends in \ or /. For example, \\srv\share is stored as \\srv\share\, and
			// GetFullNetworkPath relies on that ending.
			if (!string.IsNullOrEmpty(sNetworkShare))
			{
				if (!(sNetworkShare.EndsWith(@"\")) && !sNetworkShare.EndsWith("/"))
				{
					m_sNetworkShare = sNetworkShare + @"\";
				}
				else
				{
					m_sNetworkShare = sNetworkShare;
				}
			}
			else
			{
				m_sNetworkShare = "";
			}
		}
		/// <summary>
		/// method to get the network share
		/// </summary>
		/// <returns></returns>
		public string GetNetworkShare()
		{
			return m_sNetworkShare;
		}

		/// <summary>
		/// Removes slashes from network share (so we can use the share paths directly in commands!)
		/// </summary>
		/// <returns></returns>
		public string GetNetworkShareWithoutSlashAtEnd()
		{	
			string sNetworkShareWithoutEndSlash = m_sNetworkShare;

			// Removes every trailing separator, not just one, so "\\srv\share\/" becomes
			// "\\srv\share". An empty share stays empty.
			while (sNetworkShareWithoutEndSlash.EndsWith("/") || sNetworkShareWithoutEndSlash.EndsWith(@"\"))
			{
				sNetworkShareWithoutEndSlash = sNetworkShareWithoutEndSlash.Substring(0, sNetworkShareWithoutEndSlash.Length - 1);
			}
			return sNetworkShareWithoutEndSlash;
		}

		/// <summary>
		/// method to get the path to the selected image file included the remote share path
		/// </summary>
		/// <returns></returns>
		public string GetFullNetworkPath()
		{
			string sImagePath = GetPathToImageFile();
			string sFullRemotePath = m_sNetworkShare;

			// modify the path - we want to remove the drive letter because we calculate the path from the share path
			if (this.GetUpdateFromNetworkDrive())
			{
				string sImagePathOrig = sImagePath;
				// Paths of three characters or fewer, such as "C:\", are not changed, so the
				// result is the share alone.
				if (sImagePath.Length > 3)
				{
					// Drops the drive letter; if ":\" or ":/" follows, those two characters are
					// removed too. For example, with share \\srv\share\, the image path
					// C:\img\a.bin becomes \\srv\share\img\a.bin.
					sImagePath = sImagePath.Substring(1);
					if ((sImagePath.StartsWith(@":\") == true) ||
						(sImagePath.StartsWith(":/") == true))
					{
						sImagePath = sImagePath.Substring(2);
						// concatenate modified image path to shared path
						sFullRemotePath = sFullRemotePath + sImagePath;
					}
					else if((sImagePathOrig.StartsWith(@"\") == true) ||
											   (sImagePathOrig.StartsWith("//") == true))
					{	//assume this is an UNC path, in this case we also want to keep the full image path
						//additionally to our shared path! so overwrite the share path in that case
						sFullRemotePath = sImagePathOrig;
					}

				}
			}
			return sFullRemotePath;
		}

		/// <summary>
		/// Returns true if network login data are already given by user.
		/// </summary>
		/// <returns></returns>
		public bool IsNetworkLoginDataEntered()
		{
			bool bRet = false;

			// The share is not part of this check; only the user name and password must both be
			// non-empty.
			if (!string.IsNullOrEmpty(m_sNetworkUserName) && !string.IsNullOrEmpty(m_sNetworkPassword))
				bRet = true;

			return bRet;
		}
		/// <summary>
		/// Returns true if all selected devices have a valid login name and password.
		/// </summary>
		/// <param name="SelectedDevices"></param>
		public bool IsLoginDataValid(List<stRemoteDevice> SelectedDevices)
		{
			bool bRet = true;

			foreach (stRemoteDevice Device in GetSelectedDevicesInfo(SelectedDevices))
			{
				// Devices without a supported service are ignored, so an empty selection, or one
				// where no device has a supported service, returns true.
				if ((!Device.bLoggingDataValid) && (Device.bIsServiceSupported))
				{
					bRet = false;
					break;
				}
			}
			return bRet;
		}

		/// <summary>
		/// returns true if a valid image file was selected
		/// </summary>
		/// <returns></returns>
		public bool IsImageSelected()
		{
			bool bRet = false;
			// This only checks that a path was set; it does not check that the file exists.
			if (!string.IsNullOrEmpty(m_sSelectedImageFile))
				bRet = true;
			return bRet;
		}
		#endregion
	}
}
