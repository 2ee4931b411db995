/*
 * Form base that turns function keys into clicks on the buttons named btnF1 to btnF12, and shows
 * exceptions in an error box titled with the form's caption.
 */
using System;
using System.Windows.Forms;

namespace torrelio
{
	/// <summary>
	/// 画面の基底クラス
	/// </summary>
	public class BaseForm : Form
	{
		/// <summary>
		/// ファンクションキーで同じ番号のボタン(btnF1～btnF12)を押します。
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode < Keys.F1 || e.KeyCode > Keys.F12) {
				return;
			}
			// F1 to F12 are consecutive key values, so F5 gives 5 and the search looks for
			// "btnF5". The search also looks inside nested controls, and only the first match is
			// used.
			Control[] buttons = this.Controls.Find("btnF" + (e.KeyCode - Keys.F1 + 1), true);
			if (buttons.Length > 0 && buttons[0] is Button) {
				e.Handled = true;
				((Button)buttons[0]).PerformClick();
			}
		}

		/// <summary>
		/// 例外をメッセージボックスに表示します。
		/// </summary>
		protected void parseError(Exception ex)
		{
			MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
