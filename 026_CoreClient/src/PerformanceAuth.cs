/*
 * Tracks a single sign-in performance transaction in a static option slot that holds None (null)
 * when no transaction runs. startAuth fills the slot and finishAuth empties it and finishes the
 * transaction. The breadcrumb, data and span-starting methods read the slot into a local first,
 * and do nothing or return None when it is empty. Child spans come back as options, so callers can
 * hand them to the finish and data methods without checking whether tracing ran.
 */
using Sentry;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace CoreClient {

public static class PerformanceAuth {
  public static FSharpOption<Performance.PerformanceEvent> currentAuth { get; set; } = null;

  public static void addAuthBreadcrumb(Sentry.Breadcrumb message) {
    var auth = currentAuth;
    // Breadcrumbs are recorded only when the running span is an ITransactionData; for any other
    // span type they are dropped.
    if (auth != null && auth.Value.span is ITransactionData transaction) {
      transaction.AddBreadcrumb(message);
    }
  }

  /// <summary>
  /// Starts a child span of the running sign-in transaction; None when no transaction runs.
  /// </summary>
  public static FSharpOption<Performance.PerformanceEvent> startAuthSpan(string operation) {
    return startAuthSpanWithDescription(operation, null);
  }

  public static FSharpOption<Performance.PerformanceEvent> startAuthSpanWithDescription(string operation, string description) {
    var auth = currentAuth;
    if (auth == null) return null;
    // The child's event key keeps the transaction's group and takes the operation as its name.
    var span = auth.Value.span.StartChild(operation, description);
    return FSharpOption<Performance.PerformanceEvent>.Some(new Performance.PerformanceEvent(new Performance.EventKey(auth.Value.key.group, operation), span));
  }

  public static void finishAuthSpan(FSharpOption<Performance.PerformanceEvent> span) {
    if (span != null) span.Value.span.Finish();
  }

  public static void finishAuthSpanWithError(string error, FSharpOption<Performance.PerformanceEvent> span) {
    if (span != null) Performance.finishSpanWithError(error, span.Value);
  }

  public static void finishAuthSpanWithException(System.Exception exception, FSharpOption<Performance.PerformanceEvent> span) {
    if (span != null) span.Value.span.Finish(exception);
  }

  /// <summary>Starts the sign-in transaction that later auth spans and data attach to.</summary>
  public static void startAuth() {
    // A second call replaces the slot without finishing the earlier transaction.
    currentAuth = FSharpOption<Performance.PerformanceEvent>.Some(Performance.startTransaction("auth-operation", Performance.EventType.Auth));
  }

  public static void finishAuth() {
    var auth = currentAuth;
    // The slot is cleared before finishing, so isAuthRunning reports false from here on.
    currentAuth = null;
    if (auth != null) auth.Value.span.Finish();
  }

  public static bool isAuthRunning() {
    return currentAuth != null;
  }

  public static void addAuthData(string name, string value) {
    var auth = currentAuth;
    if (auth != null) Performance.setEventData(name, value, auth.Value);
  }

  public static void addAuthSpanData(string name, string value, FSharpOption<Performance.PerformanceEvent> span) {
    if (span != null) Performance.setEventData(name, value, span.Value);
  }
}
}
