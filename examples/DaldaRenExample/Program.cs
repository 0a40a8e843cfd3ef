// Subscribes to the audio decoder's and the editor's COM events through DaldaRen, the way a .NET
// caller does, with stubs/ComHost playing the COM objects and the COM runtime.
// Usage: DaldaRenExample <requested bytes> <offset> <header size> <key code>
using System;
using DaldaRen;
using Stubs.ComHost;

if (args.Length != 4)
{
    Console.Error.WriteLine("Usage: DaldaRenExample <requested bytes> <offset> <header size> <key code>");
    return 1;
}
// int.Parse and long.Parse throw FormatException on text that is not a number and
// OverflowException on a number out of range. short.Parse accepts only -32768 to 32767, so a key
// code of 40000 throws before anything is bound.
int bytes = int.Parse(args[0]), offset = int.Parse(args[1]);
long header = long.Parse(args[2]);
short key = short.Parse(args[3]);

// The decoder offers one connection point, keyed by the GUID of _IAudioSegmentDecoderEvents.
// SinkCount and Raise look that GUID up with the dictionary indexer, so asking them for any other
// source interface throws KeyNotFoundException.
var decoder = new ConnectionPointObject(typeof(_IAudioSegmentDecoderEvents));
// BindEvents reads the ComEventInterface attribute of _IAudioSegmentDecoderEvents_Event. It
// creates the event provider named there with the decoder as its container and returns that
// provider, which is why the provider is disposed through IDisposable below.
var decoderEvents = ComRuntime.BindEvents<_IAudioSegmentDecoderEvents_Event>(decoder);
_IAudioSegmentDecoderEvents_requestAudioBytesEventHandler onRequest = (a, b) => Console.WriteLine($"handler: requestAudioBytes({a}, {b})");
_IAudioSegmentDecoderEvents_headerProcessedEventHandler onHeader = a => Console.WriteLine($"handler: headerProcessed({a})");
decoderEvents.requestAudioBytes += onRequest;
decoderEvents.headerProcessed += onHeader;
Console.WriteLine($"sinks advised on the decoder: {decoder.SinkCount<_IAudioSegmentDecoderEvents>()}");

void RaiseDecoder()
{
    Console.WriteLine($"decoder raises requestAudioBytes({bytes}, {offset}) and headerProcessed({header})");
    // Raise takes a snapshot of the advised sinks and calls each one in cookie order, which is
    // advise order. Both events go to every sink that is advised at that moment.
    decoder.Raise<_IAudioSegmentDecoderEvents>(sink => sink.requestAudioBytes(bytes, offset));
    decoder.Raise<_IAudioSegmentDecoderEvents>(sink => sink.headerProcessed(header));
}
RaiseDecoder();
// The second RaiseDecoder and the count printed before it show what the provider still forwards
// once only the headerProcessed handler is left.
decoderEvents.requestAudioBytes -= onRequest;
Console.WriteLine($"requestAudioBytes handler removed; sinks advised: {decoder.SinkCount<_IAudioSegmentDecoderEvents>()}");
RaiseDecoder();
((IDisposable)decoderEvents).Dispose();
Console.WriteLine($"disposed; sinks advised: {decoder.SinkCount<_IAudioSegmentDecoderEvents>()}");

var editor = new ConnectionPointObject(typeof(_ICdsEditorEvents));
var editorEvents = ComRuntime.BindEvents<_ICdsEditorEvents_Event>(editor);
// keyCode is a ref parameter, so the handler can write to it. The value printed after the raise
// shows whether the 0 came back to the caller.
editorEvents.KeyDown += (ref short keyCode, short shift) =>
{
    Console.WriteLine($"handler: KeyDown({keyCode}, {shift}), replacing the key with 0");
    keyCode = 0;
};
editorEvents.ShortcutKeyPressed += shortcut => Console.WriteLine($"handler: ShortcutKeyPressed({shortcut})");
Console.WriteLine($"editor raises KeyDown({key}, 0) and ShortcutKeyPressed(Ctrl+S)");
// ref key passes the local variable itself to the sink, so a change the sink writes through the
// ref lands in key.
editor.Raise<_ICdsEditorEvents>(sink => sink.KeyDown(ref key, 0));
editor.Raise<_ICdsEditorEvents>(sink => sink.ShortcutKeyPressed("Ctrl+S"));
Console.WriteLine($"editor sees key {key}");
((IDisposable)editorEvents).Dispose();
Console.WriteLine($"editor events disposed; sinks advised: {editor.SinkCount<_ICdsEditorEvents>()}");

return 0;
