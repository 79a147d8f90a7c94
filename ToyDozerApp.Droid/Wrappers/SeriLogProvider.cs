/*
 * Sets up Serilog to write to the Android log and routes Common.Logging through it, then hands out
 * Common.Logging loggers for each type. GetLogger depends on the adapter that the constructor
 * installs, so the provider must be constructed first.
 */
using System;
using Common.Logging;
using Common.Logging.Serilog;
using Portable.Common.Tools;
using Serilog;
using Serilog.Events;

namespace ToyDozerApp.Droid.Wrappers
{
    public class SeriLogProvider : ILogProvider
    {
        public SeriLogProvider()
        {
            // The logger's Warning minimum applies before the sink's Verbose level, so only
            // warnings and above reach the Android log.
            Log.Logger = new LoggerConfiguration().MinimumLevel.Warning().WriteTo.AndroidLog(LogEventLevel.Verbose, outputTemplate: "[{Level}] {Message:l}{NewLine:l}{Exception:l}").CreateLogger();  //The AndroidLog is an extension provided by Serilog.Sinks.Xamarin
            LogManager.Adapter = new SerilogFactoryAdapter(Log.Logger); //Common.Logging bağlantısı
        }

        public ILog GetLogger<T>()
        {
            return LogManager.GetLogger<T>();
        }

        public void CloseAndFlush()
        {
            // Flushes pending events and disposes the global Serilog logger.
            Log.CloseAndFlush();
        }

    }
}
