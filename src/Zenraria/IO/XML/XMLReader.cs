/*
 * Reads single values from an XML file under the executable's folder, reopening the file for each
 * query. The constructor checks once that the file opens and is not empty, and records the result
 * in _isOpen; every query returns null while it is false. A query walks forward with MoveToElement
 * through each name in stratum and then the target. It then reads either the target's first
 * attribute or its text.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using Zenraria.IO;
using Zenraria.VarietyBox;

namespace Zenraria.IO.XML
{
	internal class XMLReader
	{
		#region 変数

		/// <summary>
		/// XMLファイルのパス
		/// </summary>
		private string _path;

		/// <summary>
		/// XMLファイルを開いた状態なら true、閉じた状態なら false
		/// </summary>
		private bool _isOpen;

		/// <summary>アノテーションを無視するフラグ（true=無視、false=無視しない）</summary>
		private bool _ignoreAnnotate;

		#endregion 変数

		#region gettersetter

		/// <summary>XMLファイルのパスのプロパティ</summary>
		public string path
		{
			get { return _path; }
			set { _path = value; }
		}

		public bool isOpen
		{
			get { return _isOpen; }
		}

		#endregion gettersetter

		#region 公開メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="path">XMLファイルのパス</param>
		public XMLReader( string path, bool ignoreAnnotate )
		{
			File file = new File();
			XmlReader reader = null;

			_ignoreAnnotate = ignoreAnnotate;

			_path = ZenrariaLibrary.instance.exePath + path;
			reader = OpenXMLFile( _path );
			long size = file.GetSize( _path );
			// GetSize returns 0 when the file cannot be read, so a missing or empty file leaves
			// _isOpen false.
			if( reader != null && size != 0 ) // 開けたか、空のXMLではないか
			{
				_isOpen = true;
			}
			else
			{
				AnnotateReport( "XMLファイルが開けませんでした。\r\n" + "path=" + _path );
			}

			// プロパティが使用できるように、クローズしておく
			CloseXMLFile( reader );
		}

		private XmlReader OpenXMLFile( string path )
		{
			XmlReaderSettings setting = null;
			XmlReader reader = null;

			try
			{
				// XMLファイル読み取りの設定を作成するのに必要なオブジェクトを作成
				setting = new XmlReaderSettings();
				setting.IgnoreWhitespace = true;	// Whitespaceといって、空白や改行を読み飛ばす
				setting.IgnoreComments = true;		// コメントを読み飛ばす

				// If this throws, reader stays null, and callers treat that as not opened.
				reader = XmlReader.Create( path, setting );
			}
			catch( Exception err )
			{
				if( !(_ignoreAnnotate) ) { AnnotateReport( err.Message ); }
			}

			return reader;
		}

		private void CloseXMLFile( XmlReader reader )
		{
			// 開いていたら閉じる
			if( reader != null ) { reader.Close(); }
		}

		private void AnnotateReport( string message )
		{
			if( !(_ignoreAnnotate) )
			{
				Annotate.Show( "XMLReader.AnnotateReport", message, Icon.Error );
			}
		}

		/**
			引数の要素の最初の属性値を返す

			@param factor		ターゲットにする要素（”first”など）
			@param attribute	属性名
			@param stratum	 	ターゲットの要素に至るまでの要素（外側から順に記入）

			@return 属性値（開けていなければ null）
		**/
		public string GetElementAttributeToFactor( string factor, string attribute, params string[] stratum )
		{
			string value = null;
			if( !(_isOpen) ) { return null; }

			XmlReader reader = OpenXMLFile( path );
			// A file that is not well-formed throws while it is read; the file is closed all the same.
			try
			{
				if( reader != null )
				{
					// MoveToElement only reads forward, so names in stratum must come in document
					// order; each search begins where the previous one stopped.
					foreach( string s in stratum )
					{
						MoveToElement( reader, s );
					}
					MoveToElement( reader, factor );
					if( reader.HasAttributes )
					{
						// Index 0 is the element's first attribute in document order.
						value = reader.GetAttribute( 0 );
					}
				}
			}
			finally
			{
				CloseXMLFile( reader );
			}
			return value;
		}

		/**
		  引数の要素の値を返す

			@param factor		ターゲットにする要素（"first"など）
			@param stratum	 	ターゲットの要素に至るまでの要素（外側から順に記入）

			@return 要素の値（開けていなければ null）
			@note <dummy />　のように終了タグを省略して記述されていると機能しない
		**/
		public string GetElementToFactor( string factor, params string[] stratum )
		{
			string value = null;
			if( !(_isOpen) ) { return null; }

			XmlReader reader = OpenXMLFile( path );
			try
			{
				if( reader != null )
				{
					foreach( string s in stratum )
					{
						MoveToElement( reader, s );
					}
					MoveToElement( reader, factor );
					value = reader.ReadString();
				}
			}
			finally
			{
				CloseXMLFile( reader );
			}
			return value;
		}

		#endregion

		#region プライベートメソッド

		/// <summary>指定したファクター(要素)までReaderの読み取りを進める</summary>
		private void MoveToElement( XmlReader reader, string factor )
		{
			// Matching is by local name at any depth. With stratum "a" and factor "b", the first
			// <b> after the first <a> is found even outside it. If nothing matches, the reader
			// runs to the end of the file.
			while( _isOpen && reader.Read() )
			{
				if( reader.NodeType == XmlNodeType.Element && reader.LocalName == factor ) { break; }
			}
		}

		#endregion
	}
}
