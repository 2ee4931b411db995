/*
 * Text box that carries many extra settings as plain auto-properties, which default to false, null
 * or 0 and change nothing in this class itself; Value reads and writes Text directly.
 */
using System;
using System.Windows.Forms;

namespace torrelio
{
	/// <summary>
	/// テキストボックスの基底クラス
	/// </summary>
	public class BaseTextBox : TextBox
	{
		public bool AlignManualMode { get; set; }
		public bool AlwaysValidateMode { get; set; }
		public bool AutoDefaultMode { get; set; }
		public bool AutoForwardMode { get; set; }
		public bool BackColorKeepFlg { get; set; }
		public bool ByteMode { get; set; }
		public object ChildObject { get; set; }
		public string ChildValue { get; set; }
		public bool CodeHintMode { get; set; }
		public string CodeKbn { get; set; }
		public bool CustomInputCheck { get; set; }
		public string DefaultValue { get; set; }
		public bool EnterKeyFlg { get; set; }
		public bool EnterValidateMode { get; set; }
		public bool ExceptChanged { get; set; }
		public string GroupId { get; set; }
		public bool ImeManualMode { get; set; }
		public bool IsDynamic { get; set; }
		public ControlUtil.KeepBGColor KeepBackColor { get; set; }
		public bool LockReadOnlyMode { get; set; }
		/// <summary>
		/// Both limits default to 0, and nothing here compares Text with them.
		/// </summary>
		public int MaxValue { get; set; }
		public int MinValue { get; set; }
		public object NameObject { get; set; }
		public string ParentCode { get; set; }
		public string Prefix { get; set; }
		public string SearchId { get; set; }
		public bool SearchMode { get; set; }
		public bool StaticMode { get; set; }
		public ControlUtil.TextKinds TextKind { get; set; }
		public bool ToUpper { get; set; }

		/// <summary>値(入力文字列)</summary>
		public string Value
		{
			// Value and Text share one store, so code such as StdLogic that reads and writes Text
			// through Control sees the same string.
			get { return this.Text; }
			set { this.Text = value; }
		}
	}
}
