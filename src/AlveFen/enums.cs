/*
 * Declares EItemTypes and EOperatingSystems with explicit values, so the stored numbers stay fixed
 * even if members are reordered.
 */
namespace AlveFen
{
	public enum EItemTypes
	{
		/// <summary>
		/// Unknown is 0, so default(EItemTypes) is Unknown.
		/// </summary>
		Unknown = 0,
		Text = 1,
		File = 2,
		FileWithoutPath = 3,
		Path = 4,
		PathDoesNotYetExist = 5,
		Figure = 6,
		Boolean = 7,
		VersionNumber = 8,
		LicenseFile = 9,
		ReadmeFile = 10,
		Guid = 11,
		TextCanBeEmpty = 12,
		GuidToRemove = 13,
		ComponentFileList = 14,
		UserInfoFile = 15
	}

	public enum EOperatingSystems
	{
		WindowsAll = 0,
		WindowsAllx32 = 1,
		WindowsAllx64 = 2,
		WindowsXPx32 = 3,
		WindowsXPx32AndYounger = 4,
		Windows7 = 5,
		Windows7AndOlder = 6,
		Windows7AndYounger = 7,
		Windows7x32 = 8,
		Windows7x32AndOlder = 9,
		Windows7x32AndYounger = 10,
		Windows7x64 = 11,
		Windows7x64AndOlder = 12,
		Windows7x64AndYounger = 13,
		Windows8 = 14,
		Windows8AndOlder = 15,
		Windows8AndYounger = 16,
		Windows8x32 = 17,
		Windows8x32AndOlder = 18,
		Windows8x32AndYounger = 19,
		Windows8x64 = 20,
		Windows8x64AndOlder = 21,
		Windows8x64AndYounger = 22,
		Windows10 = 23,
		Windows10AndOlder = 24,
		Windows10x32 = 25,
		Windows10x32AndOlder = 26,
		Windows10x64 = 27,
		Windows10x64AndOlder = 28,
		/// <summary>
		/// Unknown is 29, so default(EOperatingSystems) is WindowsAll rather than Unknown.
		/// </summary>
		Unknown = 29
	}
}
