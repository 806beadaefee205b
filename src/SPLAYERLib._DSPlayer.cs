/*
 * Declares the late-bound COM dispatch interface of a player control, through which managed code
 * drives frame navigation and playback, sets a source file, reads header and frame data, and saves
 * to a local path. Every call goes through IDispatch and selects its COM member by DispId, so
 * declaration order does not matter. Parameters typed as object travel as VARIANTs and strings as
 * BSTRs. The COM side decides what those variants hold and what each returned int means.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace SPLAYERLib
{
	/// <summary>
	/// The Guid must equal the COM interface ID for a cast of the control object to this interface
	/// to succeed. FHidden keeps the interface out of type browsers, and InterfaceIsIDispatch makes
	/// every call go through IDispatch::Invoke.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("AA2CE644-592C-11D5-9406-C4CA14C10000")]
	public interface _DSPlayer
	{
		/// <summary>
		/// Renumbering or reusing a DispId would send the call to a different COM member, because
		/// the number alone selects the target.
		/// </summary>
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int MoveFirst();
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int MoveNext();
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SetSerFileName([MarshalAs(UnmanagedType.BStr)] string strSerFilePath);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int MoveEnd();
		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Play();
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetCurrentSubHeadInfo([MarshalAs(UnmanagedType.Struct)] object pSubHeadInfo);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int BufToSerHeadInfo([MarshalAs(UnmanagedType.Struct)] object pBuf, [MarshalAs(UnmanagedType.Struct)] object pSerHeadInfo);
		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int BufToSubHeadInfo([MarshalAs(UnmanagedType.Struct)] object pBuf, [MarshalAs(UnmanagedType.Struct)] object pInfo);
		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetSerHeadInfo([MarshalAs(UnmanagedType.Struct)] object pInfo, int nBufSize);
		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetImageDataPtr();
		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object GetImageBitmapInfoHeaderPtr();
		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Test([MarshalAs(UnmanagedType.Struct)] object pVal);
		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int MoveLast();
		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Stop();
		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SetShowWay(short nShowWayCount, [MarshalAs(UnmanagedType.Struct)] object vtShowWay);
		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SetZoomShowWay(short nZoomShowWayCount, [MarshalAs(UnmanagedType.Struct)] object vtZoomShowWay);
		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetCurrentFrameNo();
		[DispId(21)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int CopyCurrentFrameData(ref int nWidth, ref int nHeight, ref int nInterlace, int nType, [MarshalAs(UnmanagedType.Struct)] object varpD);
		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int MoveTo(int nPos);
		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetSerHeadInfoVB(ref int pInfo, int nBufSize);
		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		short test111([MarshalAs(UnmanagedType.Struct)] object x);
		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void SetPlaySpeed(int nPlaySpeed);
		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetPlaySpeed();
		[DispId(27)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SetDetailWndPosition(int nLeft, int nTop);
		[DispId(28)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int CopyCurrentFrameDataVB(ref int nWidth, ref int nHeight, ref int nInterlace, int nType, [MarshalAs(UnmanagedType.Struct)] object pImg);
		[DispId(29)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SaveToLocal([MarshalAs(UnmanagedType.BStr)] string strFilePath, int fpCallBack);
		[DispId(30)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int GetKeyFrameNo();
		/// <summary>
		/// -552 is the standard DISPID_ABOUTBOX dispatch ID for a control's about box.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void AboutBox();
	}
}
