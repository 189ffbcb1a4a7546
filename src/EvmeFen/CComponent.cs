using System;
using System.Collections.Generic;

namespace EvmeFen
{
	/// <summary>
	/// This class contains all the informations of one component which is stored in the XML file.
	/// </summary>
	public class CComponent
	{
		#region Members
		/// <summary>
		/// Placeholder text that can stand in a version field in place of a literal version; this
		/// class only defines it and never substitutes it.
		/// </summary>
		public const string c_sInheritVersionPlaceholder = "$Inherit_Version$";
		/// <summary>
		/// Name of the component.
		/// </summary>
		string m_Name;
		/// <summary>
		/// List with all files which are included in the component.
		/// </summary>
		string m_FileList;
		/// <summary>
		/// Version of the component.
		/// </summary>
		string m_Version;
		/// <summary>
		/// Text which is shown in the GUI for selecting the component.
		/// </summary>
		string m_Display;
		/// <summary>
		/// Contains the information if the GUID shall be generated automatically/manual or not for the component.
		/// </summary>
		string m_GenerateType;
		/// <summary>
		/// Contains the information, if the GUID shall be generated automatically 
		/// The GUID will only be recognized if it's format is like this 
		/// XXXX-XXX-XXXX-XXXX-XXXXXXXXXXXX 
		/// or
		/// {XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX}
		/// </summary>
		bool m_bAutoGenerateGuid;
		/// <summary>
		/// Contains the GUID of the component.
		/// </summary>
		string m_GUID;
		/// <summary>
		/// Contains the material number of the component which will be written into INST.lst (still required for installation e.g. ScanTool but not for Image Distributor)
		/// </summary>
		string m_MaterialNumber;
		/// <summary>
		/// Contains the file name of the component which will be written into INST.lst (still required for installation e.g. ScanTool but not for Image Distributor)
		/// </summary>
		string m_Filename;
		/// <summary>
		/// Contains the information for which operating systems the component is created (needed for installation e.g. ScanTool)
		/// </summary>
		string m_OperatingSystem;
		/// <summary>
		/// This comment is shown in the history of the component when selecting the component.
		/// </summary>
		string m_Comment;
		/// <summary>
		/// Command line which is added to the start of the batch file if Image Distributor is switching to image state.
		/// </summary>
		string m_CmdLine;
		/// <summary>
		/// Boolean which is true, if the computer is forced to reboot after the installation of the component.
		/// </summary>
		bool m_bReboot;
		/// <summary>
		/// Boolean which is true, if the component contains 64-bit files.
		/// </summary>
		bool m_bCompiledFor64BitCPU;
		/// <summary>
		/// Contains the information, if the component is selected for installation if editing mode was activated.
		/// </summary>
		bool m_bDefaultSelected;
		/// <summary>
		/// Boolean which is true, if the component supports remote installation via web server.
		/// </summary>
		bool m_bRemoteInstallation;
		/// <summary>
		/// Boolean which is true, if the component is removing an installation instead of installing.
		/// </summary>
		bool m_bRemoveInstallation;
		/// <summary>
		/// Boolean which is true, if the component is forced to be removed.
		/// </summary>
		bool m_bForceRemove;
		/// <summary>
		/// Contains the guid of the component which shall be removed.
		/// </summary>
		string m_GUID2Remove;
		/// <summary>
		/// Contains the driver configuration name of the component (this name is later used to communicate with the XmObserver).
		/// </summary>
		string m_sDriverConfig;
		/// <summary>
		/// Contains the device configuration name of the component (this name is later used to communicate with the XmObserver).
		/// </summary>
		string m_sDeviceConfig;
		#endregion
		#region Properties
			/// <summary>
			/// Property for name.
			/// </summary>
			public string Name
			{
				set
				{
					m_Name = value;
				}
				get
				{
					return m_Name;
				}
			}
			/// <summary>
			/// Property for file list.
			/// </summary>
			public string FileList
			{
				set
				{
					m_FileList = value;
				}
				get
				{
					return m_FileList;
				}
			}
			/// <summary>
			/// Property for version.
			/// </summary>
			public string Version
			{
				set
				{
					m_Version = value;
				}
				get
				{
					return m_Version;
				}
			}
			/// <summary>
			/// Property for display text into GUI.
			/// </summary>
			public string Display
			{
				set
				{
					m_Display = value;
				}
				get
				{
					return m_Display;
				}
			}
			/// <summary>
			/// Property for the GUID type.
			/// </summary>
			public string GenerateType
			{
				set
				{
					m_GenerateType = value;
				}
				get
				{
					return m_GenerateType;
				}
			}
			/// <summary>
			/// Property for auto generation of the GUID.
			/// </summary>
			public bool AutoGenerateGuid
			{
				get
				{
					return m_bAutoGenerateGuid;
				}
				set
				{
					m_bAutoGenerateGuid = value;
				}
			}
			/// <summary>
			/// Property for GUID.
			/// </summary>
			public string Guid
			{
				set
				{
					m_GUID = value;
				}
				get
				{
					return m_GUID;
				}
			}
			/// <summary>
			/// Property for material number.
			/// </summary>
			public string MaterialNumber
			{
				set
				{
					m_MaterialNumber = value;
				}
				get
				{
					return m_MaterialNumber;
				}
			}
			/// <summary>
			/// Property for file name of the component.
			/// </summary>
			public string Filename
			{
				set
				{
					m_Filename = value;
				}
				get
				{
					return m_Filename;
				}
			}
			/// <summary>
			/// Property for operating system.
			/// </summary>
			public string OperatingSystem
			{
				set
				{
					m_OperatingSystem = value;
				}
				get
				{
					return m_OperatingSystem;
				}
			}
			/// <summary>
			/// Property for comment.
			/// </summary>
			public string Comment
			{
				set
				{
					m_Comment = value;
				}
				get
				{
					return m_Comment;
				}
			}
			/// <summary>
			/// Property for command line.
			/// </summary>
			public string CmdLine
			{
				set
				{
					m_CmdLine = value;
				}
				get
				{
					return m_CmdLine;
				}
			}
			/// <summary>
			/// Property to force a reboot.
			/// </summary>
			public bool Reboot
			{
				set
				{
					m_bReboot = value;
				}
				get
				{
					return m_bReboot;
				}
			}
			/// <summary>
			/// Property to enable the information that the component contains 64-bit files.
			/// </summary>
			public bool CompiledFor64BitCPU
			{
				set
				{
					m_bCompiledFor64BitCPU = value;
				}
				get
				{
					return m_bCompiledFor64BitCPU;
				}
			}
			/// <summary>
			/// Property to enable the information that the component shall be default preselected for installation.
			/// </summary>
			public bool DefaultSelected
			{
				set
				{
					m_bDefaultSelected = value;
				}
				get
				{
					return m_bDefaultSelected;
				}
			}
			/// <summary>
			/// Property to set the status of the remote installation.
			/// </summary>
			public bool RemoteInstallation
			{
				get
				{
					return m_bRemoteInstallation;
				}
				set
				{
					m_bRemoteInstallation = value;
				}
			}
			/// <summary>
			/// Property to set the status of the removal state.
			/// </summary>
			public bool RemoveInstallation
			{
				get
				{
					return m_bRemoveInstallation;
				}
				set
				{
					m_bRemoveInstallation = value;
				}
			}
			/// <summary>
			/// Property to set the status of the force removal state.
			/// </summary>
			public bool ForceRemove
			{
				get
				{
					return m_bForceRemove;
				}
				set
				{
					m_bForceRemove = value;
				}
			}
			/// <summary>
			/// Property to set the GUID2Remove.
			/// </summary>
			public string GUID2Remove
			{
				get
				{
					return m_GUID2Remove;
				}
				set
				{
					m_GUID2Remove = value;
				}
			}

			
			/// <summary>
			/// Property for the driver configuration name.
			/// </summary>
			public string DriverConfig
			{
				get
				{
					return m_sDriverConfig;
				}
				set
				{
					m_sDriverConfig = value;
				}
			}
			/// <summary>
			/// Property for the device configuration name.
			/// </summary>
			public string DeviceConfig
			{
				get
				{
					return m_sDeviceConfig;
				}
				set
				{
					m_sDeviceConfig = value;
				}
			}
		#endregion
		#region Public methods
		/// <summary>
		/// The constructor of the component sets the default values.
		/// </summary>
		public CComponent()
		{
			// Every field starts as an empty string or false, so a freshly created component never
			// returns null from any string property.
			this.SetDefaultValues();
		}
		/// <summary>
		/// Sets all properties to default values.
		/// </summary>
		private void SetDefaultValues()
		{
			// Strings are reset to string.Empty rather than null so callers can compare or
			// concatenate them without null checks.
			this.Name = string.Empty;
			this.FileList = string.Empty;
			this.Version = string.Empty;
			this.Display = string.Empty;

			this.GenerateType = string.Empty;
			// Auto generation of the GUID is off by default, so a component keeps whatever Guid is
			// assigned unless this flag is set.
			this.AutoGenerateGuid = false;
			// An empty Guid means no GUID has been assigned yet.
			this.Guid = string.Empty;

			this.MaterialNumber = string.Empty;
			this.Filename = string.Empty;
			this.OperatingSystem = string.Empty;
			this.Comment = string.Empty;
			this.CmdLine = string.Empty;
			// All behaviour flags default to false: no reboot, no 64-bit files, not preselected,
			// no remote installation and no removal.
			this.Reboot = false;
			this.CompiledFor64BitCPU = false;
			this.DefaultSelected = false;
			this.RemoteInstallation = false;
			this.RemoveInstallation = false;
			this.ForceRemove = false;
			// GUID2Remove is only meaningful together with RemoveInstallation; it stays empty for
			// a normal installing component.
			this.GUID2Remove = string.Empty;

			// Driver and device configuration names start empty until they are set from the
			// component data.
			this.DriverConfig = string.Empty;
			this.DeviceConfig = string.Empty;
		}

		/// <summary>
		/// Check if operating system in component is compatible to the environment. Currently every operating system is accepted.
		/// </summary>
		public bool IsOperatingSystemCorrect()
		{
			// This check always returns true, whatever the OperatingSystem value holds.
			bool bIsOk = true;

			return bIsOk;
		}
		#endregion
	}
}
