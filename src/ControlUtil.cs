using System;

namespace torrelio
{
	/// <summary>
	/// コントロールの共通定義
	/// </summary>
	public class ControlUtil
	{
		/// <summary>入力文字の種類</summary>
		public enum TextKinds
		{
			半角英数字,
			品目コード
		}

		/// <summary>背景色の保持</summary>
		public enum KeepBGColor
		{
		}
	}
}
