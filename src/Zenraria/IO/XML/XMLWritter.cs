using System;
using System.Text;
using System.Xml;

using Zenraria.IO;
using Zenraria.VarietyBox;

namespace Zenraria.IO.XML
{
	/// <summary>
	/// Opens the root tag at construction and closes any tags still open on Dispose, so the file is
	/// always finished with end tags.
	/// </summary>
	internal class XMLWritter : IDisposable
	{
		#region 変数

		/// <summary>XMLWriter</summary>
		private XmlTextWriter _write;

		/// <summary>クローズ状態ならtrue</summary>
		private bool _isClose;

		/// <summary>現在開いているタグの個数を記録しておく</summary>
		private int _tagCount;

		/// <summary>本システムで発生するアノテーションウィンドウを無視する時はtrue</summary>
		private bool _ignoreAnnotate;

		/// <summary>ファイルのパス</summary>
		private string _filePath=string.Empty;

		/// <summary>親ウィンドウのハンドル</summary>
		private IntPtr _windowHandle=IntPtr.Zero;

		#endregion 変数

		#region Get&Set

		public bool isClose { get { return _isClose; } }

		#endregion

		#region 公開メソッド

		/// <summary>デストラクタ</summary>
		~XMLWritter()
		{
			// The finalizer runs on the GC thread, where the XmlTextWriter's file may already have
			// been finalized and closed, so it writes nothing: only Dispose finishes the file.
			_write = null;
			Dispose();
		}

		#region IDisposable メンバ

		public void Dispose()
		{
			// A writer that failed to open, or is being finalized, leaves _write null, so Dispose
			// only suppresses finalization.
			if( _write != null && !_isClose )
			{
				// UnSetTag decrements _tagCount while the loop compares against it. Only about
				// half of the open tags close here, and WriteEndDocument closes the rest.
				for( int i=0; i < _tagCount; i++ )
				{
					UnSetTag();
				}
				_write.WriteEndDocument();
				_write.Close();
				_isClose = true;
			}

			GC.SuppressFinalize( this );
		}

		#endregion IDisposable メンバ

		/// <summary>コンストラクタ</summary>
		private XMLWritter()
		{
		}

		/// <summary>コンストラクタ（ignoreAnnotateのみ）</summary>
		public XMLWritter( string filePath, string masterTag, bool ignoreAnnotate )
		{
			Init( filePath, masterTag, null, ignoreAnnotate, IntPtr.Zero );
		}

		/// <summary>コンストラクタ（コメント、ignoreAnnotate）</summary>
		public XMLWritter( string filePath, string masterTag, string comment, bool ignoreAnnotate )
		{
			Init( filePath, masterTag, comment, ignoreAnnotate, IntPtr.Zero );
		}

		/// <summary>コンストラクタ(comment,aIgnoreAnnotate,aParent)</summary>
		public XMLWritter( string filePath, string masterTag, string comment, bool ignoreAnnotate, IntPtr windowHandle )
		{
			Init( filePath, masterTag, comment, ignoreAnnotate, windowHandle );
		}

		/// <summary>初期化メソッド</summary>
		private void Init( string filePath, string masterTag, string comment, bool ignoreAnnotate, IntPtr windowHandle )
		{
			_ignoreAnnotate = ignoreAnnotate;
			_windowHandle = windowHandle;
			if( string.IsNullOrEmpty( filePath ) )
			{
				AnnotateReport( "XMLWritter.Init:ファイルのパスを設定してください。" );
				return;
			}

			// 実行ファイルのフォルダからのパスにする
			_filePath = ZenrariaLibrary.instance.exePath + filePath;

			try
			{
				// XML文を生成
				_write = new XmlTextWriter( _filePath, Encoding.UTF8 );
				_write.Formatting = Formatting.Indented;
				_write.WriteStartDocument();
				// The master tag counts toward _tagCount, so Dispose closes it too.
				SetTag( masterTag );
				// コメントがあれば追加する
				if( comment != null )
				{
					_write.WriteComment( comment );
				}
			}
			catch( Exception err )
			{
				AnnotateReport( "XMLWritter.Init:" + err.Message );
			}
		}

		/// <summary>引数のタグを開く</summary>
		public void SetTag( string tagName )
		{
			SetTagWithAttribute( tagName, null, null );
		}

		// 引数のタグを属性付きで開く
		public void SetTagWithAttribute( string tagName, string attributeName, string attributeValue )
		{
			// After Close, or when the file did not open, this call does nothing. SetElement skips
			// only the latter.
			if( _isClose || _write == null ) { return; }

			_write.WriteStartElement( tagName );
			// The attribute is written only when both its name and value are non-empty.
			if( !(string.IsNullOrEmpty( attributeName )) && !(string.IsNullOrEmpty( attributeValue )) )
			{
				_write.WriteAttributeString( attributeName, attributeValue );
			}
			++_tagCount;
		}

		/// <summary>要素の書き込み</summary>
		public void SetElement( string elementName, string elementValue )
		{
			if( _write == null ) { return; }
			_write.WriteStartElement( elementName );	// <elementName>
			_write.WriteValue( elementValue );			// elementValue
			_write.WriteEndElement();					// </elementName>
		}

		/// <summary>要素の書き込み（属性も一緒に）</summary>
		public void SetElementWithAttribute( string elementName, string elementValue, string attributeName, string attributeValue )
		{
			if( _write == null ) { return; }
			_write.WriteStartElement( elementName );	// <elementName>

			// 属性が有効な値なら属性を記入
			if( !(string.IsNullOrEmpty( attributeName )) && !(string.IsNullOrEmpty( attributeValue )) )
			{
				_write.WriteAttributeString( attributeName, attributeValue );
			}

			_write.WriteValue( elementValue );			// elementValue
			_write.WriteEndElement();					// </elementName>
		}

		/// <summary>最後に開いたタグを閉じる</summary>
		public void UnSetTag()
		{
			if( _write != null && _tagCount > 0 )
			{
				_write.WriteEndElement();
				--_tagCount;
			}
		}

		/// <summary>アノテーションを表示する</summary>
		private void AnnotateReport( string message )
		{
			// アノテーションを無視しない設定なら表示する
			if( !(_ignoreAnnotate) )
			{
				Annotate.Show( _windowHandle, "XMLWritter.AnnotateReport", message, Icon.Error );
			}
		}

		#endregion
	}
}
