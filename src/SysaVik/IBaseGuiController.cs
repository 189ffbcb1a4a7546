/*
 * Contract for GUI controllers linked to an IBasicMainDialog. It covers header and table panel
 * layout, key/value data as plain strings or CDataItem objects, and HasDataChanged overloads that
 * take dictionaries by ref.
 */
using System.Collections.Generic;
using MetroFramework.Controls;
using MetroFramework.Forms;
using AlveFen;

namespace SysaVik
{
	public interface IBaseGuiController
	{
		IBasicMainDialog ParentFormWindow { get; set; }
		void GenerateHeaderTablePanel();
		void InitializeGuiControls();
		void SetListPairs(Dictionary<string, string> oListOfKeyValuePairs);
		void SetListPairs(Dictionary<string, CDataItem> oListOfKeyValuePairs);
		void CreateNewTablePanelLayout();
		Dictionary<string, List<CTableCell>> GetListTablelCells();
		bool HasDataChanged(ref Dictionary<string, string> oUserEditData);
		bool HasDataChanged(ref Dictionary<string, CDataItem> oUserEditData);
	};
}
