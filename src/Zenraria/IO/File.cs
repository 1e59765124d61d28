using System;

namespace Zenraria.IO
{
	internal class File
	{
		/// <summary>指定したファイルのサイズを返す</summary>
		public long GetSize( string filePath )
		{
			// A missing, unreadable or invalid path makes the result 0, and callers treat 0 like
			// an empty file.
			long size = 0;
			try
			{
				System.IO.FileInfo fi = new System.IO.FileInfo( filePath );

				size = fi.Length;
			}
			catch( System.Exception )
			{
			}

			return size;
		}

		///	<summary>指定したパスにファイルが存在していればtrueを返す</summary>
		public bool Exist( string file )
		{
			bool exist = false;
			// A backslash is a separator, as on Windows, where the settings' paths come from.
			exist = System.IO.File.Exists( file.Replace( '\\', System.IO.Path.DirectorySeparatorChar ) );
			return exist;
		}
	}
}
