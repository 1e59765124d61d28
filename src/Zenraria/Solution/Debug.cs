using System.Diagnostics;

namespace Zenraria.Solution
{
	/// <summary>
	/// 「デバッグビルド」をしたときだけ書き出しをする
	/// </summary>
	internal class Debug
	{
		#region 変数

		// インスタンス
		static readonly Debug _debug = new Debug();

		#endregion

		#region gettersetter

		public static Debug instance
		{
			get{ return _debug; }
		}

		#endregion

		#region 公開メソッド

		/// <summary>
		///		デストラクタ
		/// </summary>
		~Debug(){}

		/// <summary>
		/// Because of Conditional("DEBUG"), calls to this method and to Write are removed in
		/// non-debug builds, so their arguments are not evaluated.
		/// </summary>
		[Conditional("DEBUG")]
		public void Dispose(){}

		#region コンストラクタ・書き出し

		/// <summary>
		///		コンストラクタ
		/// </summary>
		private Debug(){}

		/// <summary>
		/// デバッグ用の書き出し
		/// </summary>
		/// <param name="text">書き出すテキスト</param>
		[Conditional("DEBUG")]
		public void Write( string text ){}

		/// <summary>
		/// デバッグ用の書き出し
		/// </summary>
		/// <param name="text">書き出すテキスト</param>
		/// <param name="isNewLine">改行する場合はtrue、ただ上書きする場合はfalse</param>
		[Conditional("DEBUG")]
		public void Write( string text, bool isNewLine ){}

		#endregion

		#endregion
	}
}
