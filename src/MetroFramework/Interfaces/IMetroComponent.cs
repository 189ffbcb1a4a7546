/*
 * Contract for components that get and set a colour style, a theme and a MetroStyleManager.
 */
using MetroFramework.Components;

namespace MetroFramework.Interfaces{
	public interface IMetroComponent {
		MetroColorStyle Style { get; set; }
		MetroThemeStyle Theme { get; set; }
		MetroStyleManager StyleManager { get; set; }
	}
}
