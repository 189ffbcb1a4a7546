/*
 * Unknown is -1, so Left is 0 and therefore the default.
 */
namespace MetroFramework.Native {
	public enum TaskbarPosition {
		Unknown = -1,
		Left,
		Top,
		Right,
		Bottom
	}

}
