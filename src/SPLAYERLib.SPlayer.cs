using System.Runtime.InteropServices;
namespace SPLAYERLib
{
	/// <summary>
	/// The coclass interface of the player control. It shares _DSPlayer's IID, and
	/// "new SPlayer()" creates an SPlayerClass.
	/// </summary>
	[ComImport, Guid("AA2CE644-592C-11D5-9406-C4CA14C10000"), CoClass(typeof(SPlayerClass))]
	public interface SPlayer : _DSPlayer, _DSPlayerEvents_Event
	{
	}
}
