using System.Runtime.InteropServices;
namespace SPLAYERLib
{
	/// <summary>
	/// ComVisible(false) keeps this interface hidden from COM. Its events are added and removed
	/// through the provider named here, which advises one sink helper on _DSPlayerEvents for each
	/// handler.
	/// </summary>
	[ComEventInterface(typeof(_DSPlayerEvents), typeof(_DSPlayerEvents_EventProvider))]
	[ComVisible(false)]
	public interface _DSPlayerEvents_Event
	{
		event _DSPlayerEvents_MoveFirstEventEventHandler MoveFirstEvent;
		event _DSPlayerEvents_MoveEndEventEventHandler MoveEndEvent;
		event _DSPlayerEvents_PlayEventEventHandler PlayEvent;
		event _DSPlayerEvents_StopEventEventHandler StopEvent;
		event _DSPlayerEvents_MoveNextEventEventHandler MoveNextEvent;
		event _DSPlayerEvents_MoveLastEventEventHandler MoveLastEvent;
		event _DSPlayerEvents_MoveToEventEventHandler MoveToEvent;
	}
}
