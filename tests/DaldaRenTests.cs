/*
 * Checks the event wiring that ComRuntime.BindEvents puts over a ConnectionPointObject. Each += on
 * the bound object connects one sink to the source's connection point for that events interface,
 * Raise calls every connected sink, and SinkCount tells how many stay connected. The tests run
 * adds, removes and Dispose in set orders, then compare the handler calls they saw with the sinks
 * left. The audio, wav and editor interfaces are covered, including a by-ref argument, a handler
 * added twice, a second Dispose and an events interface the source has no connection point for.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DaldaRen;
using Stubs.ComHost;
using Xunit;

public class DaldaRenTests
{
    [Fact]
    public void AudioDecoderEventsReachHandlersUntilRemovedOrDisposed()
    {
        var decoder = new ConnectionPointObject(typeof(_IAudioSegmentDecoderEvents));
        var events = ComRuntime.BindEvents<_IAudioSegmentDecoderEvents_Event>(decoder);
        var seen = new List<string>();
        // Keeping the delegate in a variable lets the later -= pass the same instance that was
        // added.
        _IAudioSegmentDecoderEvents_onAudioDecodedEventHandler decoded = (a, b) => seen.Add($"decoded {a} {b}");
        events.onAudioDecoded += decoded;
        events.requestAudioBytes2 += (a, b) => seen.Add($"request2 {a} {b}");

        decoder.Raise<_IAudioSegmentDecoderEvents>(sink => sink.onAudioDecoded(7, 8));
        // 1L << 40 checks that a 64-bit argument passes through intact: 2^40 is 1099511627776, the
        // figure asserted below.
        decoder.Raise<_IAudioSegmentDecoderEvents>(sink => sink.requestAudioBytes2(1L << 40, 3));
        events.onAudioDecoded -= decoded;
        // Raised after the removal, so it must not show up in seen.
        decoder.Raise<_IAudioSegmentDecoderEvents>(sink => sink.onAudioDecoded(9, 9));

        Assert.Equal(new[] { "decoded 7 8", "request2 1099511627776 3" }, seen);
        // One sink remains, the requestAudioBytes2 handler, after the onAudioDecoded one was
        // removed, and Dispose must then disconnect it.
        Assert.Equal(1, decoder.SinkCount<_IAudioSegmentDecoderEvents>());
        ((IDisposable)events).Dispose();
        Assert.Equal(0, decoder.SinkCount<_IAudioSegmentDecoderEvents>());
    }

    [Fact]
    public void WavDecoderEventsReachHandlersUntilRemovedOrDisposed()
    {
        var decoder = new ConnectionPointObject(typeof(_IWavSegmentDecoderEvents));
        var events = ComRuntime.BindEvents<_IWavSegmentDecoderEvents_Event>(decoder);
        var seen = new List<string>();
        _IWavSegmentDecoderEvents_requestAudioBytesEventHandler request = (a, b) => seen.Add($"request {a} {b}");
        events.requestAudioBytes += request;
        events.headerProcessed += a => seen.Add($"header {a}");

        decoder.Raise<_IWavSegmentDecoderEvents>(sink => sink.requestAudioBytes(512, 64));
        decoder.Raise<_IWavSegmentDecoderEvents>(sink => sink.headerProcessed(44));
        events.requestAudioBytes -= request;
        decoder.Raise<_IWavSegmentDecoderEvents>(sink => sink.requestAudioBytes(1, 1));

        Assert.Equal(new[] { "request 512 64", "header 44" }, seen);
        ((IDisposable)events).Dispose();
        Assert.Equal(0, decoder.SinkCount<_IWavSegmentDecoderEvents>());
    }

    [Fact]
    public void EditorKeyDownHandlerChangesTheRaisersKeyUntilRemoved()
    {
        var editor = new ConnectionPointObject(typeof(_ICdsEditorEvents));
        var events = ComRuntime.BindEvents<_ICdsEditorEvents_Event>(editor);
        // The handler writes through its ref parameter, so the change reaches the key the raiser
        // passed in: 65 + 2 gives 67.
        _ICdsEditorEvents_KeyDownEventHandler keyDown = (ref short a, short b) => a = (short)(a + b);
        events.KeyDown += keyDown;
        events.Click += () => { };

        short key = 65;
        editor.Raise<_ICdsEditorEvents>(sink => sink.KeyDown(ref key, 2));
        Assert.Equal(67, key);
        events.KeyDown -= keyDown;
        editor.Raise<_ICdsEditorEvents>(sink => sink.KeyDown(ref key, 2));
        // Still 67 because the removed handler no longer runs, and the count of 1 below is the
        // Click sink.
        Assert.Equal(67, key);
        Assert.Equal(1, editor.SinkCount<_ICdsEditorEvents>());
        ((IDisposable)events).Dispose();
        Assert.Equal(0, editor.SinkCount<_ICdsEditorEvents>());
    }

    [Fact]
    public void SameHandlerAddedTwiceFiresTwiceAndOneRemoveTakesOneSink()
    {
        var decoder = new ConnectionPointObject(typeof(_IAudioSegmentDecoderEvents));
        var events = ComRuntime.BindEvents<_IAudioSegmentDecoderEvents_Event>(decoder);
        int calls = 0;
        _IAudioSegmentDecoderEvents_headerProcessedEventHandler header = a => calls++;
        // Removing a handler that was never added must not throw or disturb the adds that follow.
        events.headerProcessed -= header;
        events.headerProcessed += header;
        events.headerProcessed += header;
        events.requestAudioBytes += (a, b) => { };
        events.requestAudioBytes2 -= (a, b) => { };

        decoder.Raise<_IAudioSegmentDecoderEvents>(sink => sink.headerProcessed(1));
        events.headerProcessed -= header;
        decoder.Raise<_IAudioSegmentDecoderEvents>(sink => sink.headerProcessed(2));

        // The first raise runs the twice-added handler twice, and the second raise runs it once
        // after one removal: 2 + 1 = 3.
        Assert.Equal(3, calls);
        // One header sink plus the requestAudioBytes sink remain, and the -= of a never-added
        // lambda on requestAudioBytes2 left the count unchanged.
        Assert.Equal(2, decoder.SinkCount<_IAudioSegmentDecoderEvents>());
    }

    [Fact]
    public void DisposeThenAddConnectsAgainAndAMissingConnectionPointThrows()
    {
        var decoder = new ConnectionPointObject(typeof(_IWavSegmentDecoderEvents));
        var events = ComRuntime.BindEvents<_IWavSegmentDecoderEvents_Event>(decoder);
        events.onAudioDecoded += (a, b) => { };
        ((IDisposable)events).Dispose();
        ((IDisposable)events).Dispose();
        int calls = 0;
        // Adding after Dispose connects a fresh sink, which the raise below reaches once.
        events.onAudioDecoded += (a, b) => calls++;
        decoder.Raise<_IWavSegmentDecoderEvents>(sink => sink.onAudioDecoded(1, 2));
        Assert.Equal(1, calls);

        var audioEvents = ComRuntime.BindEvents<_IAudioSegmentDecoderEvents_Event>(decoder);
        // The wav decoder has no connection point for the audio decoder events, so adding a
        // handler throws COMException, and a second add throws again.
        Assert.Throws<COMException>(() => audioEvents.onAudioDecoded += (a, b) => { });
        Assert.Throws<COMException>(() => audioEvents.onAudioDecoded += (a, b) => { });
    }
}
