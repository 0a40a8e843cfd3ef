/*
 * Abstract logging target. Implementers write each message with its level, module and source
 * location, and report their current level through LogLevel().
 */
using N = Nuance.Capture.Internal;

namespace FenmeVioButtonControllerCLI
{
    public abstract class ILogger
    {
        public abstract void Log(LogLevel logLevel,
                         string module,
                         string message,
                         string className,
                         string methodName,
                         int lineNumber);

        public abstract LogLevel LogLevel();
    }
}
