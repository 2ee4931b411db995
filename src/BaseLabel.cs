/*
 * Label with extra settable properties that this class never reads; Value is just another name for
 * Text, so setting either one changes both.
 */
using System;
using System.Windows.Forms;

namespace torrelio
{
	/// <summary>
	/// ラベルの基底クラス
	/// </summary>
	public class BaseLabel : Label
	{
		public string GroupId { get; set; }
		public bool IsDynamic { get; set; }
		public int MaxLength { get; set; }
		public string Prefix { get; set; }
		public ControlUtil.TextKinds TextKind { get; set; }

		/// <summary>値(表示文字列)</summary>
		public string Value
		{
			get { return this.Text; }
			set { this.Text = value; }
		}
	}
}
