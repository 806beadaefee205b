// Stand-in for the player control, a Windows ActiveX that these machines lack, and for the COM
// connection point it hands out. It plays no recording: it keeps the sinks advised on its
// connection point and fires the control's events to them, so that the library's event code runs.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace SPLAYERLib
{
	/// <summary>
	/// A plain stand-in for the player control. Its connection point is an IUnknown built in
	/// unmanaged memory and handed out as a COM object, as the real control's is.
	/// </summary>
	public class SPlayerControl : SPlayer, IConnectionPointContainer, IDisposable
	{
		const int E_NOTIMPL = unchecked((int)0x80004001);
		const int E_NOINTERFACE = unchecked((int)0x80004002);
		const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
		static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

		delegate int QueryInterfaceMethod(IntPtr self, ref Guid iid, out IntPtr ppv);
		delegate int CountMethod(IntPtr self);
		delegate int NotImplementedMethod(IntPtr self, IntPtr result);
		delegate int AdviseMethod(IntPtr self, IntPtr sink, out int cookie);
		delegate int UnadviseMethod(IntPtr self, int cookie);

		readonly IntPtr connectionPoint;
		readonly Dictionary<int, _DSPlayerEvents> sinks = new Dictionary<int, _DSPlayerEvents>();
		int references;
		int lastCookie;
		_DSPlayerEvents_Event eventProvider;

		public SPlayerControl()
		{
			NotImplementedMethod notImplemented = (self, result) => E_NOTIMPL;
			// The vtable's delegates stay rooted for the life of the process, like the vtable,
			// because the connection point's RCW calls Release from its finalizer, even once the
			// control itself is gone.
			Delegate[] methods = new Delegate[] {
				new QueryInterfaceMethod(this.QueryInterface),
				new CountMethod(self => ++this.references),
				new CountMethod(self => --this.references),
				notImplemented,
				notImplemented,
				new AdviseMethod(this.Advise),
				new UnadviseMethod(this.Unadvise),
				notImplemented};
			GCHandle.Alloc(methods);
			IntPtr vtable = Marshal.AllocHGlobal(IntPtr.Size * methods.Length);
			for (int i = 0; i < methods.Length; i++)
			{
				Marshal.WriteIntPtr(vtable, i * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(methods[i]));
			}
			this.connectionPoint = Marshal.AllocHGlobal(IntPtr.Size);
			Marshal.WriteIntPtr(this.connectionPoint, vtable);
		}

		int QueryInterface(IntPtr self, ref Guid iid, out IntPtr ppv)
		{
			ppv = IntPtr.Zero;
			if (iid != IID_IUnknown && iid != typeof(IConnectionPoint).GUID)
			{
				return E_NOINTERFACE;
			}
			ppv = self;
			this.references++;
			return 0;
		}

		int Advise(IntPtr self, IntPtr sink, out int cookie)
		{
			cookie = ++this.lastCookie;
			this.sinks.Add(cookie, (_DSPlayerEvents)Marshal.GetObjectForIUnknown(sink));
			return 0;
		}

		int Unadvise(IntPtr self, int cookie)
		{
			this.sinks.Remove(cookie);
			return 0;
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			if (riid != typeof(_DSPlayerEvents).GUID)
			{
				throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
			}
			ppCP = (IConnectionPoint)Marshal.GetObjectForIUnknown(this.connectionPoint);
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

		/// <summary>
		/// As the runtime does for an imported coclass: one provider, of the type that
		/// _DSPlayerEvents_Event names, created with this control as its container.
		/// </summary>
		_DSPlayerEvents_Event Events
		{
			get
			{
				if (this.eventProvider == null)
				{
					ComEventInterfaceAttribute source = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DSPlayerEvents_Event), typeof(ComEventInterfaceAttribute));
					this.eventProvider = (_DSPlayerEvents_Event)Activator.CreateInstance(source.EventProvider, this);
				}
				return this.eventProvider;
			}
		}

		/// <summary>
		/// As the runtime does when an imported control is released: its event provider is disposed.
		/// </summary>
		public void Dispose() => ((IDisposable)this.eventProvider)?.Dispose();

		public event _DSPlayerEvents_MoveFirstEventEventHandler MoveFirstEvent { add { this.Events.MoveFirstEvent += value; } remove { this.Events.MoveFirstEvent -= value; } }
		public event _DSPlayerEvents_MoveEndEventEventHandler MoveEndEvent { add { this.Events.MoveEndEvent += value; } remove { this.Events.MoveEndEvent -= value; } }
		public event _DSPlayerEvents_PlayEventEventHandler PlayEvent { add { this.Events.PlayEvent += value; } remove { this.Events.PlayEvent -= value; } }
		public event _DSPlayerEvents_StopEventEventHandler StopEvent { add { this.Events.StopEvent += value; } remove { this.Events.StopEvent -= value; } }
		public event _DSPlayerEvents_MoveNextEventEventHandler MoveNextEvent { add { this.Events.MoveNextEvent += value; } remove { this.Events.MoveNextEvent -= value; } }
		public event _DSPlayerEvents_MoveLastEventEventHandler MoveLastEvent { add { this.Events.MoveLastEvent += value; } remove { this.Events.MoveLastEvent -= value; } }
		public event _DSPlayerEvents_MoveToEventEventHandler MoveToEvent { add { this.Events.MoveToEvent += value; } remove { this.Events.MoveToEvent -= value; } }

		/// <summary>
		/// Calls every advised sink through _DSPlayerEvents, as the control calls its sinks.
		/// </summary>
		int Fire(Action<_DSPlayerEvents> raise)
		{
			foreach (_DSPlayerEvents sink in new List<_DSPlayerEvents>(this.sinks.Values))
			{
				raise(sink);
			}
			return 0;
		}

		public int Play() => this.Fire(sink => sink.PlayEvent(0));
		public int Stop() => this.Fire(sink => sink.StopEvent(0));
		public int MoveFirst() => this.Fire(sink => sink.MoveFirstEvent(0));
		public int MoveNext() => this.Fire(sink => sink.MoveNextEvent(0));
		public int MoveLast() => this.Fire(sink => sink.MoveLastEvent(0));
		public int MoveEnd() => this.Fire(sink => sink.MoveEndEvent(0));
		public int MoveTo(int nPos) => this.Fire(sink => sink.MoveToEvent(nPos));

		public int SetSerFileName(string strSerFilePath) => throw new NotImplementedException();
		public int GetCurrentSubHeadInfo(object pSubHeadInfo) => throw new NotImplementedException();
		public int BufToSerHeadInfo(object pBuf, object pSerHeadInfo) => throw new NotImplementedException();
		public int BufToSubHeadInfo(object pBuf, object pInfo) => throw new NotImplementedException();
		public int GetSerHeadInfo(object pInfo, int nBufSize) => throw new NotImplementedException();
		public object GetImageDataPtr() => throw new NotImplementedException();
		public object GetImageBitmapInfoHeaderPtr() => throw new NotImplementedException();
		public int Test(object pVal) => throw new NotImplementedException();
		public int SetShowWay(short nShowWayCount, object vtShowWay) => throw new NotImplementedException();
		public int SetZoomShowWay(short nZoomShowWayCount, object vtZoomShowWay) => throw new NotImplementedException();
		public int GetCurrentFrameNo() => throw new NotImplementedException();
		public int CopyCurrentFrameData(ref int nWidth, ref int nHeight, ref int nInterlace, int nType, object varpD) => throw new NotImplementedException();
		public int GetSerHeadInfoVB(ref int pInfo, int nBufSize) => throw new NotImplementedException();
		public short test111(object x) => throw new NotImplementedException();
		public void SetPlaySpeed(int nPlaySpeed) => throw new NotImplementedException();
		public int GetPlaySpeed() => throw new NotImplementedException();
		public int SetDetailWndPosition(int nLeft, int nTop) => throw new NotImplementedException();
		public int CopyCurrentFrameDataVB(ref int nWidth, ref int nHeight, ref int nInterlace, int nType, object pImg) => throw new NotImplementedException();
		public int SaveToLocal(string strFilePath, int fpCallBack) => throw new NotImplementedException();
		public int GetKeyFrameNo() => throw new NotImplementedException();
		public void AboutBox() => throw new NotImplementedException();
	}
}
