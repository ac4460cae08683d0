/*
 * Hosted background service that does no work of its own: ExecuteAsync waits in one-second steps
 * until the stopping token is cancelled, and the lifecycle overrides pass through to
 * BackgroundService.
 */
using BILogging;
using SyroFen.Events;
using SyroFen.PipeMessages;
using ZendaLix.ServiceMessages;
using CaltaBex;
using BIDB;
using TelroRel;
using VelraNix;
using DorraFen.EndPointVars;
using DalriLio;
using TelleNex;
using Newtonsoft.Json;
using TalveLio;
using System.Net.NetworkInformation;

namespace SyroFen
{
    public class Worker : BackgroundService
    {
        private readonly ILogger<Worker> _logger;
        public Worker(ILogger<Worker> logger)
        {
            _logger = logger;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
                await Task.Delay(1000, stoppingToken);
        }

        public override Task StartAsync(CancellationToken cancellationToken)
        {
            // ContinueWith with an empty body gives a task that completes once the base start
            // finishes, whatever its outcome, so a faulted or cancelled start does not fault the
            // returned task.
            return base
                .StartAsync(cancellationToken)
                .ContinueWith(t => { });
        }

        public override Task StopAsync(CancellationToken cancellationToken)
        {
            return base.StopAsync(cancellationToken);
        }

        public override void Dispose()
        {
            base.Dispose();
        }
    }
}
