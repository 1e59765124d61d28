namespace Zenraria.Math
{
	/// <summary>
	/// 乱数を返す（System.Random を使う）
	/// </summary>
	internal class Random
	{
		#region 変数

		/// <summary>乱数の生成元</summary>
		private System.Random _random = new System.Random();

		#endregion 変数

		#region 公開メソッド

		/// <summary>min 以上 max 未満の乱数を返す</summary>
		/// <param name="min">下限（含む）</param>
		/// <param name="max">上限（含まない）</param>
		public int Get( int min, int max )
		{
			return _random.Next( min, max );
		}

		#endregion 公開メソッド
	}
}
