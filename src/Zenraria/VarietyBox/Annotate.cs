using System;
using System.Windows.Forms;

namespace Zenraria.VarietyBox
{
	/// <summary>
	/// アノテーション（メッセージボックス）を表示する
	/// </summary>
	internal static class Annotate
	{
		#region 公開メソッド

		/// <summary>親ウィンドウなしでアノテーションを表示する</summary>
		public static void Show( string title, string message, Icon icon )
		{
			Show( IntPtr.Zero, title, message, icon );
		}

		/// <summary>
		/// Shows the message, owned by the window of the handle; a handle that names no window of this
		/// program, such as IntPtr.Zero, shows it with no owner.
		/// </summary>
		public static void Show( IntPtr windowHandle, string title, string message, Icon icon )
		{
			MessageBox.Show( Control.FromHandle( windowHandle ), message, title, MessageBoxButtons.OK, ConvertIcon( icon ) );
		}

		#endregion 公開メソッド

		#region プライベートメソッド

		/// <summary>Icon を MessageBoxIcon に変換する</summary>
		private static MessageBoxIcon ConvertIcon( Icon icon )
		{
			switch( icon )
			{
				case Icon.Error: return MessageBoxIcon.Error;
				case Icon.Question: return MessageBoxIcon.Question;
				case Icon.Warning: return MessageBoxIcon.Warning;
			}
			return MessageBoxIcon.None;
		}

		#endregion プライベートメソッド
	}
}
