namespace Zenraria
{
	/// <summary>
	/// ライブラリ全体で使う値を持つ
	/// </summary>
	internal class ZenrariaLibrary
	{
		#region 変数

		// インスタンス
		static readonly ZenrariaLibrary _library = new ZenrariaLibrary();

		/// <summary>実行ファイルのフォルダ（末尾に区切り文字つき）</summary>
		private string _exePath;

		#endregion

		#region gettersetter

		public static ZenrariaLibrary instance
		{
			get{ return _library; }
		}

		/// <summary>
		/// The folder of the program's assembly with a trailing separator, so that a file name can
		/// be appended to it directly. It is taken from the code base, which stays the original
		/// folder when a test runner runs a shadow copy.
		/// </summary>
		public string exePath
		{
			get{ return _exePath; }
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		///		コンストラクタ
		/// </summary>
		private ZenrariaLibrary()
		{
			_exePath = System.IO.Path.GetDirectoryName( new System.Uri( typeof( ZenrariaLibrary ).Assembly.CodeBase ).LocalPath ) + System.IO.Path.DirectorySeparatorChar;
		}

		#endregion
	}
}
