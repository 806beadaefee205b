/*
 * Exercises SPlayerControl's events through the SPlayer interface, with each handler appending a
 * string to received so the test can assert which events arrived and in what order. xUnit builds a
 * new instance for each test, so player and received start empty every time.
 */
using System;
using System.Collections.Generic;
using SPLAYERLib;
using Xunit;

/// <summary>
/// Adding, receiving and removing handlers through SPlayer, on the stand-in control.
/// </summary>
public class EventTests
{
	readonly SPlayer player = new SPlayerControl();
	readonly List<string> received = new List<string>();

	[Fact]
	public void EachHandlerReceivesOnlyItsOwnEvent()
	{
		this.player.PlayEvent += n => this.received.Add("play");
		this.player.StopEvent += n => this.received.Add("stop");
		this.player.MoveToEvent += nPos => this.received.Add("first at " + nPos);
		this.player.MoveToEvent += nPos => this.received.Add("second at " + nPos);

		this.player.Play();
		this.player.MoveTo(7);
		this.player.Stop();

		// The expected list requires handlers of one event to run in the order they were added,
		// and each event to reach only its own handlers.
		Assert.Equal(new[] { "play", "first at 7", "second at 7", "stop" }, this.received);
	}

	[Fact]
	public void RemovingAHandlerDropsOneSubscriptionOfItAndLeavesTheOthers()
	{
		_DSPlayerEvents_PlayEventEventHandler first = n => this.received.Add("first");
		_DSPlayerEvents_PlayEventEventHandler twice = n => this.received.Add("twice");
		this.player.PlayEvent += first;
		this.player.PlayEvent += twice;
		this.player.PlayEvent += twice;

		this.player.PlayEvent -= n => this.received.Add("never added");
		this.player.PlayEvent -= first;
		this.player.PlayEvent -= twice;
		this.player.Play();

		// Removing a delegate never added changes nothing, and removing twice once drops only one
		// of its two subscriptions, so Play yields one entry.
		Assert.Equal(new[] { "twice" }, this.received);
	}

	[Fact]
	public void AfterTheLastHandlerIsRemovedALaterAddReceivesAgain()
	{
		_DSPlayerEvents_StopEventEventHandler stopped = n => this.received.Add("stopped");
		this.player.StopEvent += stopped;
		this.player.StopEvent -= stopped;
		this.player.Stop();
		Assert.Empty(this.received);

		this.player.StopEvent += stopped;
		this.player.Stop();
		Assert.Equal(new[] { "stopped" }, this.received);
	}

	[Fact]
	public void ReleasingThePlayerDisconnectsHandlersThatWereNotRemoved()
	{
		this.player.PlayEvent += n => this.received.Add("play");
		this.player.StopEvent += n => this.received.Add("stop");

		((IDisposable)this.player).Dispose();
		this.player.Play();
		this.player.Stop();

		Assert.Empty(this.received);
	}
}
