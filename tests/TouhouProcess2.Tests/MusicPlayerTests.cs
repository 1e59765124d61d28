/*
 * Drives MusicPlayer.Play with the same scene, stage, list and by-ref flag call the start makes,
 * against empty files created in a fresh temporary folder, and checks the reported file name,
 * volume and stage together with the mode MCI reports. xUnit builds a new instance for each test,
 * so every test gets its own player, folder and list, and Dispose tears them down afterwards. The
 * list starts with default entries, and each test sets only the entries it needs through SetEntry.
 * The flag field is shared by every Play call in a test, so a test can force a change beforehand
 * and check afterwards whether Play cleared it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TouhouProcess2;
using Xunit;

namespace TouhouProcess2.Tests
{
	/// <summary>
	/// MusicPlayer.Play as the start calls it, on music files made in a temporary folder.
	/// </summary>
	public class MusicPlayerTests : IDisposable
	{
		#region 補助

		/// <summary>
		/// Lets the tests ask MCI directly, apart from the player, what state the device is in.
		/// </summary>
		[DllImport( "winmm.dll" )]
		private static extern int mciSendString( string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback );

		/// <summary>The temporary folder, joined to file names with a backslash as in the settings.</summary>
		private readonly string _folder = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );

		private readonly MusicPlayer _player = new MusicPlayer();

		/// <summary>
		/// Indexed by MusicType like LoadMusicList's result, so the entry of a type sits at its
		/// enum value.
		/// </summary>
		private readonly SoundData[] _list = new SoundData[ ( int )SoundData.MusicType.Enum_Tail ];

		/// <summary>
		/// Passed by ref on each Play; setting it true forces a change, and its value afterwards
		/// shows whether that change was used up.
		/// </summary>
		private bool _flag;

		public MusicPlayerTests()
		{
			Directory.CreateDirectory( _folder );
			// Every slot gets a default SoundData, so entries a test never sets still exist.
			for( int i = 0; i < _list.Length; i++ ) { _list[i] = new SoundData(); }
		}

		public void Dispose()
		{
			_player.Dispose();
			// Recursive, so the subfolders MakeFiles created go too.
			Directory.Delete( _folder, true );
		}

		/// <summary>Makes the files in the temporary folder, a subfolder when the name has one.</summary>
		private void MakeFiles( params string[] names )
		{
			foreach( string name in names )
			{
				// Names use backslashes as the settings do, so they are turned into the platform
				// separator before the subfolder is created.
				string path = Path.Combine( _folder, name.Replace( '\\', Path.DirectorySeparatorChar ) );
				Directory.CreateDirectory( Path.GetDirectoryName( path ) );
				// The files are empty; the assertions look only at names, volumes and MCI mode.
				System.IO.File.WriteAllText( path, "" );
			}
		}

		private void SetEntry( SoundData.MusicType type, SoundData.PlayRule rule, string name, int volume )
		{
			_list[( int )type].rule = rule;
			// For the Random rule the name is a folder, e.g. "select", not a file.
			_list[( int )type].path = _folder + "\\" + name;
			_list[( int )type].volume = volume;
		}

		private string Play( uint scene, uint stage )
		{
			// Only the bare file name comes back, e.g. "title.mp3" for the folder path joined with
			// title.mp3.
			_player.Play( scene, stage, _list, ref _flag );
			return _player.playFileName;
		}

		/// <summary>What MCI reports of the alias MusicPlayer plays on.</summary>
		private static string MciMode()
		{
			StringBuilder buffer = new StringBuilder( 32 );
			// An empty reply means nothing is open under that alias, which is what the tests
			// expect after Dispose or a missing file.
			mciSendString( "status MUSIC mode", buffer, buffer.Capacity, IntPtr.Zero );
			return buffer.ToString();
		}

		#endregion 補助

		#region テスト

		[Fact]
		public void TitleWithSingleRulePlaysTheFileAtItsVolumeUntilDisposed()
		{
			MakeFiles( "title.mp3" );
			SetEntry( SoundData.MusicType.タイトル, SoundData.PlayRule.Single, "title.mp3", 70 );

			// Scene code 2 is expected to pick the タイトル entry, as scene 1 does in the missing-file
			// test; outside battle playStage stays empty.
			Assert.Equal( "title.mp3", Play( 2, 0 ) );
			Assert.Equal( 70, _player.playFileVolume );
			Assert.Equal( "", _player.playStage );
			Assert.Equal( "playing", MciMode() );

			_player.Dispose();
			Assert.Equal( "", MciMode() );
		}

		[Fact]
		public void RandomRulePlaysOnlyMp3AndWavFilesOfTheFolder()
		{
			MakeFiles( "select\\a.mp3", "select\\b.WAV", "select\\c.txt", "select\\d.ogg", "empty\\e.txt" );
			SetEntry( SoundData.MusicType.キャラ選択, SoundData.PlayRule.Random, "select", 40 );

			HashSet<string> played = new HashSet<string>();
			// The flag is forced before every draw, so each of the 30 calls picks a file again.
			for( int i = 0; i < 30; i++ )
			{
				_flag = true;
				played.Add( Play( 3, 0 ) );
			}
			// Assert.Subset checks that every played name is in the expected set, which shows that
			// .txt and .ogg are never chosen and that .WAV in capitals counts.
			Assert.Subset( new HashSet<string> { "a.mp3", "b.WAV" }, played );
			Assert.Equal( 40, _player.playFileVolume );

			SetEntry( SoundData.MusicType.キャラ選択, SoundData.PlayRule.Random, "empty", 40 );
			_flag = true;
			// A folder holding no .mp3 or .wav gives the bare marker with no name, and playback
			// stops.
			Assert.Equal( "(未発見)", Play( 3, 0 ) );
			Assert.Equal( "", MciMode() );
		}

		[Fact]
		public void BattleWithStageRulePlaysTheEntryOfTheStage()
		{
			MakeFiles( "forest.mp3" );
			// With the Stage rule on 対戦, the stage code picks the entry: stage 1 leads to 魔法の森.
			_list[( int )SoundData.MusicType.対戦].rule = SoundData.PlayRule.Stage;
			SetEntry( SoundData.MusicType.魔法の森, SoundData.PlayRule.Single, "forest.mp3", 60 );

			Assert.Equal( "forest.mp3", Play( 5, 1 ) );
			Assert.Equal( 60, _player.playFileVolume );
			Assert.Equal( "魔法の森", _player.playStage );
			Assert.Equal( "playing", MciMode() );
		}

		[Fact]
		public void MissingFileIsMarkedAndNothingPlays()
		{
			SetEntry( SoundData.MusicType.タイトル, SoundData.PlayRule.Single, "missing.mp3", 50 );

			// The marker is put in front of the missing name, and MCI shows nothing open.
			Assert.Equal( "(未発見)missing.mp3", Play( 1, 0 ) );
			Assert.Equal( "", MciMode() );
		}

		[Fact]
		public void LoadingKeepsTheTrackAndAForcedChangeWaitsForTheNextScene()
		{
			MakeFiles( "forest.mp3", "lake.mp3" );
			_list[( int )SoundData.MusicType.対戦].rule = SoundData.PlayRule.Stage;
			SetEntry( SoundData.MusicType.魔法の森, SoundData.PlayRule.Single, "forest.mp3", 50 );
			SetEntry( SoundData.MusicType.玄武の沢, SoundData.PlayRule.Single, "lake.mp3", 50 );

			Assert.Equal( "forest.mp3", Play( 5, 1 ) );
			_flag = true;
			// Scene 6 is loading: the forced change does not apply, so the forest track keeps
			// playing and the flag stays set.
			Assert.Equal( "forest.mp3", Play( 6, 2 ) );
			Assert.True( _flag );
			Assert.Equal( "playing", MciMode() );

			// Back in battle, the same scene as before loading: only the forced change switches.
			Assert.Equal( "lake.mp3", Play( 5, 2 ) );
			// The pending change is used up once the switch to the stage-2 entry happens.
			Assert.False( _flag );
			Assert.Equal( "玄武の沢", _player.playStage );
		}

		#endregion テスト
	}
}
