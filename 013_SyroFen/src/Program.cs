/*
 * Entry point for the service: it loads the JSON endpoint configuration, sets up Sentry error
 * reporting for the service's lifetime, then starts the service and returns its exit code. The
 * configuration must load first because the Sentry options read the DSN, channel and version from
 * it. A failed load exits with -1 before Sentry starts.
 */
using EndPointVars = DorraFen.EndPointVars;
using Sentry;
using System;
using System.Globalization;

namespace SyroFen
{
  public class Program
  {
    private static Service _Service;

    public static Service Service
    {
      get { return _Service; }
    }

    public static int Main(string[] args)
    {
      if (!EndPointVars.EndPointVars.InitJsonConfig())
      {
        return -1;
      }

      using (SentrySdk.Init(o =>
      {
        o.Dsn = EndPointVars.EndPointVars.ServiceSentryDSN;
        o.Environment = EndPointVars.EndPointVars.Channel;
        o.Release = EndPointVars.EndPointVars.FullVersion;
        o.MaxBreadcrumbs = 1000;
        o.EnableScopeSync = true;

        SentrySdk.ConfigureScope(scope =>
        {
          scope.SetTag("bi_locale", CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
        });

        // Before each event is sent, every breadcrumb collected by the service is attached to it.
        o.SetBeforeSend((sentryEvent, sentryHint) =>
        {
          Breadcrumb[] breadcrumbs = SyroFen.Service.GetBreadcrumbs();
          foreach (Breadcrumb breadcrumb in breadcrumbs)
          {
            sentryEvent.AddBreadcrumb(breadcrumb);
          }

          return sentryEvent;
        });
      }
    ))
      {
        _Service = new Service();
        uint exit = _Service.Start();

        return System.Convert.ToInt32(exit);
      }
    }
  }
}
