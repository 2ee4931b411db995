/*
 * Builds the login form and runs it as the main window only when savedLogin returns false.
 */
using System;
using System.Windows.Forms;

namespace torrelio
{
	/// <summary>
	/// ログイン画面を起動します。
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			BASV0010 form = new BASV0010();
			if (!form.savedLogin()) {
				Application.Run(form);
			}
		}
	}
}
