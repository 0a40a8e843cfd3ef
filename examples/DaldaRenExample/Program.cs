// Subscribes to the audio decoder's COM events through DaldaRen, the way a .NET
// caller does, with stubs/ComHost playing the COM object and the COM runtime.
// Usage: DaldaRenExample <requested bytes> <offset> <header size>
using System;
using DaldaRen;
using Stubs.ComHost;

if (args.Length != 3)
{
    Console.Error.WriteLine("Usage: DaldaRenExample <requested bytes> <offset> <header size>");
    return 1;
}
int bytes = int.Parse(args[0]), offset = int.Parse(args[1]);
long header = long.Parse(args[2]);

var decoder = new ConnectionPointObject(typeof(_IAudioSegmentDecoderEvents));
var decoderEvents = ComRuntime.BindEvents<_IAudioSegmentDecoderEvents_Event>(decoder);
_IAudioSegmentDecoderEvents_requestAudioBytesEventHandler onRequest = (a, b) => Console.WriteLine($"handler: requestAudioBytes({a}, {b})");
_IAudioSegmentDecoderEvents_headerProcessedEventHandler onHeader = a => Console.WriteLine($"handler: headerProcessed({a})");
decoderEvents.requestAudioBytes += onRequest;
decoderEvents.headerProcessed += onHeader;
Console.WriteLine($"sinks advised on the decoder: {decoder.SinkCount<_IAudioSegmentDecoderEvents>()}");

void RaiseDecoder()
{
    Console.WriteLine($"decoder raises requestAudioBytes({bytes}, {offset}) and headerProcessed({header})");
    decoder.Raise<_IAudioSegmentDecoderEvents>(sink => sink.requestAudioBytes(bytes, offset));
    decoder.Raise<_IAudioSegmentDecoderEvents>(sink => sink.headerProcessed(header));
}
RaiseDecoder();
decoderEvents.requestAudioBytes -= onRequest;
Console.WriteLine($"requestAudioBytes handler removed; sinks advised: {decoder.SinkCount<_IAudioSegmentDecoderEvents>()}");
RaiseDecoder();
((IDisposable)decoderEvents).Dispose();
Console.WriteLine($"disposed; sinks advised: {decoder.SinkCount<_IAudioSegmentDecoderEvents>()}");

return 0;
