using System;
using SPLAYERLib;

/// <summary>
/// Plays a recording on the stand-in control, moves to each frame given on the command line
/// (5 when none) and prints every event that the control raises.
/// </summary>
static class Program
{
	static void Main(string[] args)
	{
		SPlayer player = new SPlayerControl();
		_DSPlayerEvents_PlayEventEventHandler played = n => Console.WriteLine("PlayEvent");
		_DSPlayerEvents_MoveToEventEventHandler moved = nPos => Console.WriteLine("MoveToEvent " + nPos);
		_DSPlayerEvents_MoveNextEventEventHandler movedNext = n => Console.WriteLine("MoveNextEvent");
		_DSPlayerEvents_StopEventEventHandler stopped = n => Console.WriteLine("StopEvent");
		player.PlayEvent += played;
		player.MoveToEvent += moved;
		player.MoveNextEvent += movedNext;
		player.StopEvent += stopped;

		player.Play();
		foreach (string frame in args.Length > 0 ? args : new[] { "5" })
		{
			player.MoveTo(int.Parse(frame));
		}
		player.MoveNext();
		player.Stop();

		player.PlayEvent -= played;
		player.MoveToEvent -= moved;
		player.MoveNextEvent -= movedNext;
		player.StopEvent -= stopped;
	}
}
