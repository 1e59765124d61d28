/*
 * Declares Win32 functions, constants and structures from User32 and kernel32 for thread hooks,
 * window and cursor positions, and moving windows.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenraria.Window
{
	internal class API32
	{
		#region 定数

		public const int GWL_HINSTANCE = (-6);

		/// <summary>
		/// WH_CBT installs a computer-based-training hook; HCBT_ACTIVATE is the nCode the hook
		/// receives when a window is about to be activated.
		/// </summary>
		public const int WH_CBT = 5;
		public const int HCBT_ACTIVATE = 5;

		/// <summary>
		/// These flags are OR-ed into SetWindowPos's uFlags; SWP_NOSIZE | SWP_NOZORDER |
		/// SWP_NOACTIVATE = 0x15 moves a window without resizing, reordering or activating it.
		/// </summary>
		public const int SWP_NOSIZE		 = 0x0001;
		public const int SWP_NOZORDER	 = 0x0004;
		public const int SWP_NOACTIVATE = 0x0010;

		#endregion

		#region 構造体

		public struct Point
		{
			public int x;
			public int y;

			public Point( int x , int y )
			{
				this.x = x;
				this.y = y;
			}
		}

		/// <summary>
		/// Field order matches the Win32 RECT that GetWindowRect fills in screen coordinates; the
		/// width is right - left.
		/// </summary>
		public struct Rect
		{
			public int left;
			public int top;
			public int right;
			public int bottom;

			public Rect( int left, int top, int right, int bottom )
			{
				this.left = left;
				this.top = top;
				this.right = right;
				this.bottom = bottom;
			}
		}

		#endregion

		#region デリゲート

		/// <summary>
		/// A delegate passed to SetWindowsHookEx must stay referenced until UnhookWindowsHookEx, or
		/// the garbage collector can free it while the hook still calls it.
		/// </summary>
		public delegate IntPtr HookProcedureDelegate( int nCode, IntPtr wParam, IntPtr lParam );

		#endregion

		#region 外部メソッド

		[DllImport( "User32.dll" )]
		public static extern IntPtr GetWindowLong( IntPtr hWnd, int nIndex );

		[DllImport( "kernel32.dll" )]
		public static extern IntPtr GetCurrentThreadId();

		[DllImport( "User32.dll" )]
		public static extern IntPtr SetWindowsHookEx( int idHook, HookProcedureDelegate lpfn, IntPtr hInstance, IntPtr threadId );

		[DllImport( "User32.dll" )]
		public static extern bool UnhookWindowsHookEx( IntPtr hHook );

		[DllImport( "User32.dll" )]
		public static extern IntPtr CallNextHookEx( IntPtr hHook, int nCode, IntPtr wParam, IntPtr lParam );

		[DllImport( "User32.dll" )]
		public static extern bool SetWindowPos( IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags );

		[DllImport( "User32.dll" )]
		public static extern bool GetWindowRect( IntPtr hWnd, out Rect lpRect );

		[DllImport( "User32.dll" )]
		public static extern bool ScreenToClient( IntPtr hWnd, out Point lpPoint );

		[DllImport( "User32.dll" )]
		public static extern bool GetCursorPos( out Point lpPoint );


		#endregion
	}
}
