/*
 * Plays one audio file at a time through the Windows MCI string interface in winmm.dll, addressing
 * it by an alias. LoadMusic opens the file and sets its volume, PlayMusic starts it, and StopMusic
 * stops and closes it. Each one first asks the device for its mode through GetCondition.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace TouhouProcess2
{
	internal class MciMusic
	{
		[DllImport("winmm.dll")]
		private static extern int mciSendString( string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback );

		/// <summary>楽曲再生中ならtrueを返す</summary>
		public bool IsPlay() { return _isPlay; }

		/// <summary>楽曲のロード</summary>
		public void LoadMusic( string filePath, string aliasName, int volume )
		{
			// ロード時、楽曲が再生中や、停止中なら一旦停止させてから実行する
			if( GetCondition( aliasName ) == "playing" || GetCondition( aliasName ) == "stopped" )
			{
				StopMusic( aliasName );
			}

			string command = "open \"" + filePath + "\" type mpegvideo alias " + aliasName;
			// mciSendString returns 0 on success; any error code abandons the load before _isLoad
			// is set or the volume is applied.
			if( mciSendString( command, null, 0, IntPtr.Zero ) != 0 )
			{
				return;
			}
			_isLoad = true;

			SetVolume( aliasName, volume );
		}

		/// <summary>楽曲の開始</summary>
		public void PlayMusic( string aliasName, bool isLoop )
		{
			// Any reply other than "stopped", including "playing", makes this call do nothing.
			if( GetCondition( aliasName ) != "stopped" ) { return; }

			string command = "play " + aliasName + (( isLoop == true ) ? ( " REPEAT" ): ( "" ));
			mciSendString( command, null, 0, IntPtr.Zero );
			_isPlay = true;
		}

		public void SetVolume( string aliasName, int volume )
		{
			if( volume <  0 ) { volume = 0; }
			else if( volume > 100 ) { volume = 100; }
			// MCI volume runs from 0 to 1000, so the clamped 0-100 value is scaled: 50 becomes
			// 500.
			volume *= 10;
			
			string command = "setaudio " + aliasName + " volume to " + volume.ToString();
			mciSendString ( command, null, 0, IntPtr.Zero );
		}

		/// <summary>楽曲を停止</summary>
		public void StopMusic( string aliasName ) 
		{
			// Without a successful load there is no alias to stop or close.
			if( !_isLoad ) { return; }
			string command;

			// 曲が再生中でなければ処理する必要はない
			if( GetCondition( aliasName ) == "playing" )
			{
				command = "stop " + aliasName;
				mciSendString( command, null, 0, IntPtr.Zero );

				_isPlay = false;
			}

			// 曲をアンロードする
			command = "close " + aliasName;
			// Close runs whether or not the device was playing, so a loaded file that was not
			// playing is unloaded too.
			mciSendString( command, null, 0, IntPtr.Zero );

			_isLoad = false;
		}

		/// <summary>楽曲の状態を返す</summary>
		private string GetCondition( string aliasName )
		{
			StringBuilder retbuff = new StringBuilder( 32 );
			string command = "status " + aliasName + " mode";
			// The device writes its mode, such as "playing" or "stopped", into the 32-character
			// buffer, and that text is returned.
			mciSendString( command, retbuff, retbuff.Capacity, IntPtr.Zero );

			return retbuff.ToString();
		}
		
		// 初期化時にbool型はfalse
		private bool _isLoad;
		private bool _isPlay;
	}
}
