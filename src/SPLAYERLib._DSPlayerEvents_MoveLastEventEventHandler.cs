/*
 * Handler delegate whose signature matches MoveLastEvent, used for subscribing to that event.
 */
using System.Runtime.InteropServices;
namespace SPLAYERLib
{
	[ComVisible(false)]
	public delegate void _DSPlayerEvents_MoveLastEventEventHandler(int nReserved);
}
