// Stand-in for Serilog.Sinks.Xamarin (not served by any registry here): AndroidLog writes each
// event, formatted by the output template, to the host's log (standard error).
using System;
using System.IO;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Formatting.Display;

namespace Serilog
{
    public static class LoggerConfigurationXamarinExtensions
    {
        public static LoggerConfiguration AndroidLog(this LoggerSinkConfiguration sinkConfiguration,
            LogEventLevel restrictedToMinimumLevel = LogEventLevel.Verbose,
            string outputTemplate = "{Message:l}{NewLine:l}{Exception:l}")
        {
            return sinkConfiguration.Sink(new AndroidLogSink(new MessageTemplateTextFormatter(outputTemplate)), restrictedToMinimumLevel);
        }

        private class AndroidLogSink : ILogEventSink
        {
            private readonly ITextFormatter _formatter;

            public AndroidLogSink(ITextFormatter formatter)
            {
                _formatter = formatter;
            }

            public void Emit(LogEvent logEvent)
            {
                var text = new StringWriter();
                _formatter.Format(logEvent, text);
                Console.Error.Write(text.ToString());
            }
        }
    }
}
