/*
 * Chooses and loops background music for the scene the caller reports. Play maps a raw scene
 * number to a PlayScene. When the scene changes or a change is forced, SetUpMusic picks a path and
 * volume from the SoundData list: either a fixed file or a random .mp3/.wav from a folder. A new
 * path is loaded under the single MCI alias "MUSIC", and a missing file stops playback. _oldScene
 * and _oldPlayPath make repeated calls for the same scene do nothing.
 */
using System;
using System.Collections.Generic;
using Zenraria.IO;
using Zenraria.Math;

namespace TouhouProcess2
{
	internal class MusicPlayer : IDisposable
	{
		private MciMusic _mci = new MciMusic();
		private Folder _folder = new Folder();
		private Zenraria.IO.File _file = new Zenraria.IO.File();
		private Zenraria.Math.Random _rand = new Zenraria.Math.Random();
		private PlayScene _oldScene = PlayScene.Tail_Unknown;
		private string _oldPlayPath = string.Empty;
		private string _nowPlayPath = string.Empty;
		private string _playFileName = string.Empty;
		private int _playFileVolume = 50;
		private string _playStage = string.Empty;

		#region Getter&Setter

		public string playFileName
		{
			get { return _playFileName; }
		}

		public int playFileVolume
		{
			get { return _playFileVolume; }
		}

		public string playStage
		{
			get { return _playStage; }
		}

		#endregion Getter&Setter

		#region 再生シーン

		/// <summary>
		/// Values 0 to 2 double as indexes into musicList in SetUpMusic; scenes above Buttle have
		/// no music entry.
		/// </summary>
		private enum PlayScene
		{
			Title_StartMovie = 0,
			CharaSelect = 1,
			Buttle = 2,
			Loading = 3,
			ProgramNoFind = 4,
			Tail_Unknown = 5,
		}

		#endregion 再生シーン

		#region IDisposable メンバ

		public void Dispose()
		{
			Stop();
		}

		#endregion IDisposable メンバ

		#region 公開メソッド

		/// <summary>シーンを元に再生ファイルを決定して再生する</summary>
		public void Play( uint scene, uint stage, SoundData[] musicList, ref bool absoluteChangeFlag )
		{
			PlayScene nowScene = GetNowScene( scene );

			if( nowScene != _oldScene || absoluteChangeFlag )
			{
				// Returning here also skips the _oldScene update and leaves absoluteChangeFlag
				// set, so a load screen between two identical scenes never counts as a change.
				if( nowScene == PlayScene.Loading ) { return; }
				SetUpMusic( musicList, nowScene, stage );

				// The same file reached from a different scene keeps playing without a restart.
				if( _nowPlayPath != _oldPlayPath )
				{
					if( _nowPlayPath != "ファイルがない" )
					{
						_mci.LoadMusic( _nowPlayPath, "MUSIC", _playFileVolume );
						_mci.PlayMusic( "MUSIC", true );// 開始
					}
					else
					{
						Stop();
					}

					_oldPlayPath = _nowPlayPath;
				}

				absoluteChangeFlag = false;
			}

			_oldScene = nowScene; // 再生したシーンの記録
		}

		/// <summary>シーンに応じて再生する曲のパスと音量を決める</summary>
		private void SetUpMusic( SoundData[] musicList, PlayScene scene, uint stage )
		{
			string path = string.Empty; // 再生する曲のパス

			int sceneCode = ( int )scene;
			// Loading, ProgramNoFind and Tail_Unknown return before _nowPlayPath is set, so Play
			// sees the previous path and changes nothing.
			if( scene > PlayScene.Buttle ) { return; }
			_playStage = string.Empty; // ステージの曲でなければ空
			
			int slashIndex = 0;
			int stageCode = 0;

			switch( musicList[sceneCode].rule )
			{
				// 単曲
				case SoundData.PlayRule.Single:
				{
					path = musicList[sceneCode].path;
					_playFileVolume = musicList[sceneCode].volume;
					// With no backslash, LastIndexOf gives -1, so the whole path becomes the name;
					// "C:\bgm\a.mp3" gives "a.mp3".
					slashIndex = path.LastIndexOf( '\\' );
					_playFileName = path.Substring( slashIndex + 1 );
					break;
				}

				// ランダム再生
				case SoundData.PlayRule.Random:
				{
					_playFileName = GetRandomFileName( musicList[sceneCode].path );
					path = musicList[sceneCode].path + "\\" + _playFileName;
					_playFileVolume = musicList[sceneCode].volume;
					break;
				}

				// ステージ
				case SoundData.PlayRule.Stage:
				{
					// The stage entry's own rule is then read; a rule other than Single or Random
					// leaves path empty.
					stageCode = SoundData.ConvertStageCodeToMusicType( stage );
					_playStage = ( ( SoundData.MusicType )stageCode ).ToString();

					switch( musicList[stageCode].rule )
					{
						// 単曲
						case SoundData.PlayRule.Single:
						{
							path = musicList[stageCode].path;
							_playFileVolume = musicList[stageCode].volume;
							slashIndex = path.LastIndexOf( '\\' );
							_playFileName = path.Substring( slashIndex + 1 );
							break;
						}

						// ランダム
						case SoundData.PlayRule.Random:
						{
							_playFileName = GetRandomFileName( musicList[stageCode].path );
							path = musicList[stageCode].path + "\\" + _playFileName;
							_playFileVolume = musicList[stageCode].volume;
							break;
						}
					}
					break;
				}
			}

			if( string.IsNullOrEmpty( path ) ) { path = "ファイルがない"; }
			// A Random folder with no matching files yields the folder plus "\", which is not a
			// file, so it also ends on the "ファイルがない" sentinel, with "(未発見)" before an empty name.
			if( !( _file.Exist( path ) ) )
			{
				path = "ファイルがない";
				_playFileName = "(未発見)" + _playFileName;
			}
			_nowPlayPath = path;
		}

		/// <summary>楽曲再生をやめさせる</summary>
		public void Stop()
		{
			// Clearing the remembered path and scene makes the next Play reload the music even if
			// the scene is unchanged; when nothing is playing they are kept.
			if( _mci.IsPlay() )
			{
				_mci.StopMusic( "MUSIC" );

				_oldPlayPath = string.Empty;
				_oldScene = PlayScene.Tail_Unknown;
			}
		}

		#endregion 公開メソッド

		#region プライベートメソッド

		/// <summary>フォルダー内のファイルからランダムでファイル名を抽出する</summary>
		private string GetRandomFileName( string folderPath )
		{
			List<string> fileAll = new List<string>();
			List<string> fileChoice = new List<string>();
			string fileName = string.Empty;

			if( !( string.IsNullOrEmpty( folderPath ) ) )
			{
				_folder.GetFolderInFileList( folderPath, fileAll );
				// Matches are grouped by extension, with all .mp3 names before .wav names. Only
				// bare file names come back, so SetUpMusic joins them to the folder.
				_folder.SiftExtension( fileAll, fileChoice, ".mp3", ".wav" );
				fileName = GetRandomFilePath( folderPath, fileChoice );
			}

			return fileName;
		}

		/// <summary>フォルダーから再生する曲をランダムで選ぶ</summary>
		private string GetRandomFilePath( string folderPath, List<string> fileList )
		{
			string fileName = string.Empty;

			// An empty folder gives an empty name, which SetUpMusic turns into the not-found path.
			if( fileList.Count == 0 ) { return fileName; }

			int random = _rand.Get( 0, fileList.Count );
			fileName = fileList[random];

			return fileName;
		}

		/// <summary>ゲーム側から通達される時ノードを本バージョンでの独自定義に変換する</summary>
		private PlayScene GetNowScene( uint scene )
		{
			PlayScene nowScene = PlayScene.Tail_Unknown;

			// Codes not listed, such as 4, 7 or anything above 15, map to Tail_Unknown.
			switch( scene )
			{
				case 0: { nowScene = PlayScene.ProgramNoFind; break; } // プロセスが見つからない
				case 1: // オープニング(会社ロゴ)
				case 2: { nowScene = PlayScene.Title_StartMovie; break; }
				case 3: // プレイヤー選択
				case 8: // 繰り返し設定
				case 9: { nowScene = PlayScene.CharaSelect; break; }
				case 5:
				case 13: // スペカ(会話)
				case 14: // スペカ（発動中）
				case 15: { nowScene = PlayScene.Buttle; break; }
				case 6: { nowScene = PlayScene.Loading; break; } // ロード中
			}

			return nowScene;
		}

		#endregion プライベートメソッド
	}
}
