/*
 * Handler delegate for MoveToEvent, receiving the position nPos.
 */
using System.Runtime.InteropServices;
namespace SPLAYERLib
{
	[ComVisible(false)]
	public delegate void _DSPlayerEvents_MoveToEventEventHandler(int nPos);
}
