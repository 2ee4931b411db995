/*
 * Check box with three extra settable properties that nothing in this class reads or checks.
 */
using System;
using System.Windows.Forms;

namespace torrelio
{
	/// <summary>
	/// チェックボックスの基底クラス
	/// </summary>
	public class BaseCheckBox : CheckBox
	{
		public bool BackColorKeepFlg { get; set; }
		public string GroupId { get; set; }
		public ControlUtil.KeepBGColor KeepBackColor { get; set; }
	}
}
