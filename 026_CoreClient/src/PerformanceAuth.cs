using Sentry;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace CoreClient {

public static class PerformanceAuth {
  public static FSharpOption<Performance.PerformanceEvent> currentAuth { get; set; } = null;

  public static void addAuthBreadcrumb(Sentry.Breadcrumb message) {
    var auth = currentAuth;
    // Breadcrumbs are dropped when no sign-in trace exists or its span is not a transaction.
    if (auth != null && auth.Value.span is ITransactionData transaction) {
      transaction.AddBreadcrumb(message);
    }
  }

}
}
