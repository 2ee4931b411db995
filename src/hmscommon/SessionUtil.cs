/*
 * Holds string values for the whole process in one static table; getGlobal gives null for a key
 * that was never set or was set to null.
 */
using System;
using System.Collections;

namespace hmscommon
{
	/// <summary>
	/// プログラム全体のセッション値
	/// </summary>
	public class SessionUtil
	{
		private static Hashtable globals = new Hashtable();

		public static void setGlobal(string key, string value)
		{
			globals[key] = value;
		}

		public static string getGlobal(string key)
		{
			return (string)globals[key];
		}
	}
}
