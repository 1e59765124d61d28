/*
 * Checks the settings path end to end: it runs the start with swapped console streams, loads a
 * written XML file through LoadMusicList, reads and writes files with XMLReader and XMLWritter,
 * and checks the stage-code mapping. Test files are written to ZenrariaLibrary's exePath, because
 * the XML classes resolve file names from that folder.
 */
using System;
using System.IO;
using System.Xml.Linq;
using TouhouProcess2;
using Xunit;
using Zenraria;
using Zenraria.IO.XML;

namespace TouhouProcess2.Tests
{
	/// <summary>
	/// The settings file, as the start loads it, and the XML classes that read and write it.
	/// </summary>
	public class SettingsTests
	{
		#region 補助

		/// <summary>Writes a file beside the program, where XMLReader and XMLWritter look.</summary>
		private static void WriteBesideProgram( string name, string text )
		{
			// exePath already ends with a separator, so the name is appended directly.
			System.IO.File.WriteAllText( ZenrariaLibrary.instance.exePath + name, text );
		}

		#endregion 補助

		#region テスト

		[Fact]
		public void StartPlaysEachReportedLineWithTheShippedSettings()
		{
			// The console streams are saved and restored in finally, so a failing Main cannot
			// leave later tests reading from the fake input.
			TextReader oldIn = Console.In;
			TextWriter oldOut = Console.Out;
			StringWriter output = new StringWriter();
			try
			{
				// Two reports: scene 1 at stage 0, then scene 5 at stage 1, which is battle in the
				// forest.
				Console.SetIn( new StringReader( "1 0\n5 1\n" ) );
				Console.SetOut( output );
				Program.Main();
			}
			finally
			{
				Console.SetIn( oldIn );
				Console.SetOut( oldOut );
			}

			// No music files are beside the tests, so each name is marked as not found.
			string[] lines = output.ToString().Split( new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries );
			// Each line holds name, volume and stage joined by tabs; the names and volume 50 are
			// the values the shipped Music.xml is expected to hold.
			Assert.Equal( new[] { "(未発見)title.mp3\t50\t", "(未発見)stage01.mp3\t50\t魔法の森" }, lines );
		}

		[Fact]
		public void LoadMusicListReadsRulesPathsAndVolumes()
		{
			WriteBesideProgram( "LoadTest.xml", "<Music>" +
				"<タイトル rule=\"Single\"><path>bgm\\title.mp3</path><volume>80</volume></タイトル>" +
				"<キャラ選択 rule=\"Random\"><path>bgm\\select</path><volume>30</volume></キャラ選択>" +
				"<対戦 rule=\"Stage\"><path></path><volume>40</volume></対戦>" +
				"<魔法の森 rule=\"single\"><path>bgm\\stage01.mp3</path></魔法の森>" +
				"</Music>" );

			// ignoreAnnotate is true, so annotations are ignored rather than shown.
			SoundData[] list = Program.LoadMusicList( "LoadTest.xml", true );

			// There is one entry for each MusicType, whether or not the file has it.
			Assert.Equal( ( int )SoundData.MusicType.Enum_Tail, list.Length );
			Assert.Equal( SoundData.PlayRule.Single, list[0].rule );
			Assert.Equal( "bgm\\title.mp3", list[0].path );
			Assert.Equal( 80, list[0].volume );
			Assert.Equal( SoundData.PlayRule.Random, list[1].rule );
			Assert.Equal( "bgm\\select", list[1].path );
			Assert.Equal( 30, list[1].volume );
			Assert.Equal( SoundData.PlayRule.Stage, list[2].rule );
			// The index equals the enum value, here 4.
			Assert.Equal( SoundData.MusicType.魔法の森, list[4].musicType );
			// A misspelled rule and an absent entry are unknown; an absent volume keeps 50.
			Assert.Equal( SoundData.PlayRule.Tail_Unknown, list[4].rule );
			Assert.Equal( 50, list[4].volume );
			// Slot 3 has no element in the file at all.
			Assert.Equal( SoundData.PlayRule.Tail_Unknown, list[3].rule );
		}

		[Fact]
		public void XMLReaderReadsElementValueAndFirstAttribute()
		{
			WriteBesideProgram( "ReadTest.xml", "<root><a><b y=\"1\" x=\"2\">text</b></a><b>other</b></root>" );
			XMLReader reader = new XMLReader( "ReadTest.xml", true );

			Assert.True( reader.isOpen );
			// Every argument after the first names an ancestor from the root, so the top-level b
			// holding "other" is not matched.
			Assert.Equal( "text", reader.GetElementToFactor( "b", "root", "a" ) );
			// Only the first attribute is read, whatever name is asked for.
			Assert.Equal( "1", reader.GetElementAttributeToFactor( "b", "x", "root", "a" ) );
		}

		[Fact]
		public void XMLReaderOfMissingOrEmptyFileIsClosedAndReturnsNull()
		{
			WriteBesideProgram( "EmptyTest.xml", "" );
			foreach( string name in new[] { "NoSuchFile.xml", "EmptyTest.xml" } )
			{
				XMLReader reader = new XMLReader( name, true );
				// A missing file and an empty one both leave the reader closed, and every lookup
				// returns null instead of throwing.
				Assert.False( reader.isOpen );
				Assert.Null( reader.GetElementToFactor( "b", "root" ) );
				Assert.Null( reader.GetElementAttributeToFactor( "b", "x", "root" ) );
			}
		}

		[Fact]
		public void XMLWritterWritesWhatIsReadBackAfterDispose()
		{
			// The arguments are the file name, the root element, a comment written into the file,
			// and the annotation flag.
			using( XMLWritter writer = new XMLWritter( "WriteTest.xml", "root", "a comment", true ) )
			{
				// The entry and inner tags are opened here and never closed by the test; only
				// Dispose closes them.
				writer.SetTagWithAttribute( "entry", "rule", "Random" );
				writer.SetTag( "inner" );
				writer.SetElement( "path", "bgm\\select" );
				writer.SetElementWithAttribute( "volume", "70", "unit", "percent" );
			}

			// Dispose closed every open tag, so the whole file parses.
			string path = ZenrariaLibrary.instance.exePath + "WriteTest.xml";
			Assert.Equal( "root", XDocument.Load( path ).Root.Name.LocalName );
			Assert.Contains( "<!--a comment-->", System.IO.File.ReadAllText( path ) );

			XMLReader reader = new XMLReader( "WriteTest.xml", true );
			Assert.Equal( "Random", reader.GetElementAttributeToFactor( "entry", "rule", "root" ) );
			// The path root/entry/inner shows that inner was nested inside entry.
			Assert.Equal( "bgm\\select", reader.GetElementToFactor( "path", "root", "entry", "inner" ) );
			Assert.Equal( "70", reader.GetElementToFactor( "volume", "root", "entry", "inner" ) );
			Assert.Equal( "percent", reader.GetElementAttributeToFactor( "volume", "unit", "root", "entry", "inner" ) );
		}

		[Fact]
		public void XMLWritterWithEmptyPathOpensNothing()
		{
			// An empty path opens no file.
			XMLWritter writer = new XMLWritter( "", "root", true );
			writer.Dispose();
			// isClose is still false after Dispose, so there was nothing to close.
			Assert.False( writer.isClose );
		}

		[Fact]
		public void StageCodeMapsToItsMusicType()
		{
			Assert.Equal( ( int )SoundData.MusicType.魔法の森, SoundData.ConvertStageCodeToMusicType( 1 ) );
			// 12 and 13 are the reverse of the enum's order.
			Assert.Equal( ( int )SoundData.MusicType.時計台, SoundData.ConvertStageCodeToMusicType( 12 ) );
			Assert.Equal( ( int )SoundData.MusicType.人形の森, SoundData.ConvertStageCodeToMusicType( 13 ) );
			// An unknown code such as 99 falls back to the value of タイトル.
			Assert.Equal( ( int )SoundData.MusicType.タイトル, SoundData.ConvertStageCodeToMusicType( 99 ) );
		}

		#endregion テスト
	}
}
