/*
 * Declares the outgoing event interface through which the player control notifies sinks of
 * navigation and playback actions, one dispatch method per action. Each method is matched to its
 * event by DispId. The handler delegates of the same names share these signatures so that managed
 * code can subscribe to each event.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
namespace SPLAYERLib
{
	/// <summary>
	/// The Guid must match the control's source interface for event sinks to connect. DispIds 1–7
	/// here are numbered apart from those of _DSPlayer.
	/// </summary>
	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("AA2CE645-592C-11D5-9406-C4CA14C10000"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _DSPlayerEvents
	{
		/// <summary>
		/// The nReserved argument carries no data that this library uses.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MoveFirstEvent(int nReserved);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MoveEndEvent(int nReserved);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void PlayEvent(int nReserved);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void StopEvent(int nReserved);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MoveNextEvent(int nReserved);
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MoveLastEvent(int nReserved);
		/// <summary>
		/// This is the only event that carries a frame position (nPos) instead of nReserved.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void MoveToEvent(int nPos);
	}
}
