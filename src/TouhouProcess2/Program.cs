using System;
using Zenraria.IO.XML;

namespace TouhouProcess2
{
	/// <summary>
	/// The start: loads Music.xml, then reads "scene stage" lines from standard input, which stand
	/// in for the codes that the game reports, and plays the music for each.
	/// </summary>
	internal static class Program
	{
		#region 公開メソッド

		/// <summary>エントリポイント</summary>
		[STAThread]
		public static void Main()
		{
			SoundData[] musicList = LoadMusicList( "Music.xml", false );
			// One flag for the whole run, so that a change forced during loading stays pending.
			bool absoluteChangeFlag = false;

			using( MusicPlayer player = new MusicPlayer() )
			{
				string line;
				while( ( line = Console.ReadLine() ) != null )
				{
					// "scene stage", and a third word forces a change
					string[] words = line.Split( ( char[] )null, StringSplitOptions.RemoveEmptyEntries );
					if( words.Length > 2 ) { absoluteChangeFlag = true; }

					player.Play( uint.Parse( words[0] ), uint.Parse( words[1] ), musicList, ref absoluteChangeFlag );
					Console.WriteLine( player.playFileName + "\t" + player.playFileVolume + "\t" + player.playStage );
				}
			}
		}

		/// <summary>
		/// Reads one entry per MusicType, indexed by MusicType: the rule from the element's attribute,
		/// the path and volume from its children. An absent volume keeps SoundData's default, and an
		/// absent entry's rule is Tail_Unknown.
		/// </summary>
		/// <param name="path">実行ファイルのフォルダからの設定ファイルのパス</param>
		/// <param name="ignoreAnnotate">アノテーションを無視するならtrue</param>
		public static SoundData[] LoadMusicList( string path, bool ignoreAnnotate )
		{
			XMLReader reader = new XMLReader( path, ignoreAnnotate );
			SoundData[] musicList = new SoundData[ ( int )SoundData.MusicType.Enum_Tail ];

			for( int i = 0; i < musicList.Length; i++ )
			{
				SoundData data = new SoundData();
				data.soundType = SoundData.SoundType.IsMusic;
				data.musicType = ( SoundData.MusicType )i;

				string name = data.musicType.ToString();
				data.rule = SoundData.ConvertPlayRule( reader.GetElementAttributeToFactor( name, "rule", "Music" ) );
				data.path = reader.GetElementToFactor( "path", "Music", name ) ?? data.path;
				int volume;
				if( int.TryParse( reader.GetElementToFactor( "volume", "Music", name ), out volume ) ) { data.volume = volume; }

				musicList[i] = data;
			}

			return musicList;
		}

		#endregion 公開メソッド
	}
}
