// Stand-in for Common.Logging.Serilog (not served by any registry here): Common.Logging calls go
// to the Serilog logger it is given.
using System;
using Common.Logging.Factory;
using Serilog.Events;

namespace Common.Logging.Serilog
{
    public class SerilogFactoryAdapter : ILoggerFactoryAdapter
    {
        private readonly global::Serilog.ILogger _logger;

        public SerilogFactoryAdapter(global::Serilog.ILogger logger)
        {
            _logger = logger;
        }

        public ILog GetLogger(Type type)
        {
            return new SerilogCommonLogger(_logger.ForContext(type));
        }

        public ILog GetLogger(string key)
        {
            return new SerilogCommonLogger(_logger.ForContext("SourceContext", key));
        }

        private class SerilogCommonLogger : AbstractLogger
        {
            private readonly global::Serilog.ILogger _logger;

            public SerilogCommonLogger(global::Serilog.ILogger logger)
            {
                _logger = logger;
            }

            private static LogEventLevel ToSerilog(LogLevel level)
            {
                switch (level)
                {
                    case LogLevel.All:
                    case LogLevel.Trace: return LogEventLevel.Verbose;
                    case LogLevel.Debug: return LogEventLevel.Debug;
                    case LogLevel.Info: return LogEventLevel.Information;
                    case LogLevel.Warn: return LogEventLevel.Warning;
                    case LogLevel.Error: return LogEventLevel.Error;
                    default: return LogEventLevel.Fatal;
                }
            }

            protected override void WriteInternal(LogLevel level, object message, Exception exception)
            {
                _logger.Write(ToSerilog(level), exception, "{Message:l}", message?.ToString());
            }

            public override bool IsTraceEnabled { get { return _logger.IsEnabled(LogEventLevel.Verbose); } }
            public override bool IsDebugEnabled { get { return _logger.IsEnabled(LogEventLevel.Debug); } }
            public override bool IsInfoEnabled { get { return _logger.IsEnabled(LogEventLevel.Information); } }
            public override bool IsWarnEnabled { get { return _logger.IsEnabled(LogEventLevel.Warning); } }
            public override bool IsErrorEnabled { get { return _logger.IsEnabled(LogEventLevel.Error); } }
            public override bool IsFatalEnabled { get { return _logger.IsEnabled(LogEventLevel.Fatal); } }
        }
    }
}
