/*
 * Handler delegate whose signature matches StopEvent, used for subscribing to that event.
 */
using System.Runtime.InteropServices;
namespace SPLAYERLib
{
	[ComVisible(false)]
	public delegate void _DSPlayerEvents_StopEventEventHandler(int nReserved);
}
