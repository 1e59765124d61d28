/*
 * Lists the file names in one folder and filters such a list by extension, for callers that pick
 * files of certain types.
 */
using System;
using System.Collections.Generic;

namespace Zenraria.IO
{
	internal class Folder
	{
		public void GetFolderInFileList( string folderPath, List<string> insertList )
		{
			if( folderPath == string.Empty || folderPath == null ) { return; }

			// A backslash is a separator, as on Windows, where the settings' paths come from.
			System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo( folderPath.Replace( '\\', System.IO.Path.DirectorySeparatorChar ) );
			// A missing folder, like a null or empty path, leaves insertList unchanged.
			if( !dir.Exists ) { return; }

			foreach( System.IO.FileInfo fi in dir.GetFiles() )
			{
				insertList.Add( fi.Name );
			}
		}

		public void SiftExtension( List<string> list, List<string> insert, params string[] extensions )
		{
			foreach( string c in extensions )
			{
				SiftExtension( c, list, insert );
			}
		}

		private void SiftExtension( string extension, List<string> list, List<string> insert )
		{
			foreach( string s in list )
			{
				string ext = System.IO.Path.GetExtension( s );
				// GetExtension keeps the dot and the compare ignores case, so ".mp3" matches
				// "a.MP3".
				if( ext.ToLower() == extension.ToLower() )
				{
					insert.Add( s );
				}
			}
		}
	}
}
