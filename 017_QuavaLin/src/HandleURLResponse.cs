/*
 * Carries a URL-handling outcome: an optional redirect address and an optional redirect bundle, as
 * public fields.
 */
using System;

#nullable enable

namespace QuavaLin
{
    public class HandleURLResponse
    {
        public Uri? RedirectUrl;

        public string? RedirectBundle;

        public HandleURLResponse(Uri? redirectUrl, string? redirectBundle)
        {
            RedirectUrl = redirectUrl;
            RedirectBundle = redirectBundle;
        }
    }
}
