/*
 * Keeps one static list for the whole process: setKinoList replaces it, and getKinoList returns
 * that same instance.
 */
using System;
using System.Collections;

namespace hmscommon
{
	/// <summary>
	/// ログインユーザの権限で使える機能一覧
	/// </summary>
	public class AuthUtil
	{
		private static ArrayList kinoList = new ArrayList();

		public static void setKinoList(ArrayList list)
		{
			kinoList = list;
		}

		public static ArrayList getKinoList()
		{
			return kinoList;
		}
	}
}
