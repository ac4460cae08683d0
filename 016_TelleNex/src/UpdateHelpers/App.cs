/*
 * Supplies the update code's program version, deferred manifest and release-note downloads, and
 * the ordering, hashing and equality helpers for TelleNex.ManifestFile and ManifestRelease values,
 * plus the InstallMode enumeration. Each comparer walks the fields in a fixed order and returns
 * the first non-zero result. Each hash function folds the fields into a running value through
 * Combine, with StringHash mapping null strings to zero. The static fields are set once, when
 * ManifestHelpers is first used, and the async values do no work until they are run.
 */
using System;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace UpdateHelpers
{
    internal static class ManifestHelpers
    {
        /// <summary>
        /// When parseVersion yields None for FileVersion, DefaultArg falls back to version
        /// 0.0.10.0.
        /// </summary>
        internal static readonly Version ProgramVersion = Operators.DefaultArg<Version>(TelleNex.Update.parseVersion(DorraFen.EndPointVars.EndPointVars.FileVersion), new Version(0, 0, 10, 0));
        /// <summary>
        /// Delay only wraps the generator, so the Instance generator is invoked each time the async
        /// is started rather than once here.
        /// </summary>
        internal static readonly FSharpAsync<FSharpOption<string>> LatestVersionAsync = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpOption<string>>(TelleNex.Update.DelayedManifestRequest.Instance);
        internal static readonly FSharpAsync<FSharpOption<string>> ReleaseNotesAsync = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<FSharpOption<string>>(TelleNex.Update.DelayedWebViewListDownload.Instance);
        /// <summary>
        /// This field is not readonly, so other code can replace the writer; until then it points
        /// at UnitResultFactory.Invoke.
        /// </summary>
        internal static TelleNex.Update.WriteWebViewListDelagate WebViewListWriter = new TelleNex.Update.WriteWebViewListDelagate(TelleNex.Update.UnitResultFactory.Invoke);
        internal static int PendingCount;

        /// <summary>
        /// Orders two files lexicographically by ba, bb, bc, bd and be, comparing characters by
        /// code. The first non-zero result wins: with equal ba and bb values of "a" and "b", the
        /// result is negative and bc is never read.
        /// </summary>
        internal static int CompareManifestFiles(TelleNex.ManifestFile @this, TelleNex.ManifestFile obj, Unit unitVar)
        {
            int num = string.CompareOrdinal(@this.ba, obj.ba);
            if (num != 0)
            {
                return num;
            }
            int num2 = string.CompareOrdinal(@this.bb, obj.bb);
            if (num2 != 0)
            {
                return num2;
            }
            int num3 = string.CompareOrdinal(@this.bc, obj.bc);
            if (num3 != 0)
            {
                return num3;
            }
            int num4 = string.CompareOrdinal(@this.bd, obj.bd);
            if (num4 != 0)
            {
                return num4;
            }
            return string.CompareOrdinal(@this.be, obj.be);
        }

        /// <summary>
        /// Uses the same field order and ordinal rule as CompareManifestFiles, so both methods give
        /// the same sign for any pair.
        /// </summary>
        internal static int CompareManifestFilesOrdinal(TelleNex.ManifestFile @this, TelleNex.ManifestFile objTemp, Unit unitVar)
        {
            int num = string.CompareOrdinal(@this.ba, objTemp.ba);
            if (num != 0)
            {
                return num;
            }
            int num2 = string.CompareOrdinal(@this.bb, objTemp.bb);
            if (num2 != 0)
            {
                return num2;
            }
            int num3 = string.CompareOrdinal(@this.bc, objTemp.bc);
            if (num3 != 0)
            {
                return num3;
            }
            int num4 = string.CompareOrdinal(@this.bd, objTemp.bd);
            if (num4 != 0)
            {
                return num4;
            }
            return string.CompareOrdinal(@this.be, objTemp.be);
        }

        /// <summary>
        /// Folds be first and ba last, so the running value starts as Combine(0, hash of be). Files
        /// whose strings are equal by value hash alike, because string hashing depends on content.
        /// </summary>
        internal static int HashManifestFile(TelleNex.ManifestFile @this, Unit unitVar)
        {
            int hashCode = 0;
            hashCode = Combine(hashCode, StringHash(@this.be));
            hashCode = Combine(hashCode, StringHash(@this.bd));
            hashCode = Combine(hashCode, StringHash(@this.bc));
            hashCode = Combine(hashCode, StringHash(@this.bb));
            hashCode = Combine(hashCode, StringHash(@this.ba));
            return hashCode;
        }

        /// <summary>
        /// Orders releases by bi, then by the date bj, then by bk and bl. Only when all of these
        /// tie does it compare the bm arrays with the default F# generic comparer; bf, bg and bh
        /// take no part in ordering.
        /// </summary>
        internal static int CompareManifestReleases(TelleNex.ManifestRelease @this, TelleNex.ManifestRelease obj, Unit unitVar)
        {
            int num = string.CompareOrdinal(@this.bi, obj.bi);
            if (num != 0)
            {
                return num;
            }
            int num2 = DateTime.Compare(@this.bj, obj.bj);
            if (num2 != 0)
            {
                return num2;
            }
            int num3 = string.CompareOrdinal(@this.bk, obj.bk);
            if (num3 != 0)
            {
                return num3;
            }
            int num4 = string.CompareOrdinal(@this.bl, obj.bl);
            if (num4 != 0)
            {
                return num4;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<TelleNex.ManifestFile[]>(LanguagePrimitives.GenericComparer, @this.bm, obj.bm);
        }

        /// <summary>
        /// Follows the same chain as CompareManifestReleases, except that the bm arrays are
        /// compared with the caller's comp.
        /// </summary>
        internal static int CompareManifestReleasesWith(System.Collections.IComparer comp, TelleNex.ManifestRelease @this, TelleNex.ManifestRelease objTemp, Unit unitVar)
        {
            int num = string.CompareOrdinal(@this.bi, objTemp.bi);
            if (num != 0)
            {
                return num;
            }
            int num2 = DateTime.Compare(@this.bj, objTemp.bj);
            if (num2 != 0)
            {
                return num2;
            }
            int num3 = string.CompareOrdinal(@this.bk, objTemp.bk);
            if (num3 != 0)
            {
                return num3;
            }
            int num4 = string.CompareOrdinal(@this.bl, objTemp.bl);
            if (num4 != 0)
            {
                return num4;
            }
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<TelleNex.ManifestFile[]>(comp, @this.bm, objTemp.bm);
        }

        /// <summary>
        /// Hashes all eight fields, from bm back to bf. The array and the date are hashed through
        /// comp, so the result agrees with an equality check that uses the same comparer.
        /// </summary>
        internal static int HashManifestRelease(System.Collections.IEqualityComparer comp, TelleNex.ManifestRelease @this, Unit unitVar)
        {
            int hashCode = 0;
            hashCode = Combine(hashCode, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<TelleNex.ManifestFile[]>(comp, @this.bm));
            hashCode = Combine(hashCode, StringHash(@this.bl));
            hashCode = Combine(hashCode, StringHash(@this.bk));
            hashCode = Combine(hashCode, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<DateTime>(comp, @this.bj));
            hashCode = Combine(hashCode, StringHash(@this.bi));
            hashCode = Combine(hashCode, StringHash(@this.bh));
            hashCode = Combine(hashCode, StringHash(@this.bg));
            hashCode = Combine(hashCode, StringHash(@this.bf));
            return hashCode;
        }

        internal static bool ManifestReleasesEqual(TelleNex.ManifestRelease @this, TelleNex.ManifestRelease obj, System.Collections.IEqualityComparer comp, Unit unitVar)
        {
            // A null obj returns false at once. Static string.Equals treats two null strings as
            // equal, and the array check runs only after every scalar field matches.
            if (obj != null && string.Equals(@this.bf, obj.bf) && string.Equals(@this.bg, obj.bg) && string.Equals(@this.bh, obj.bh) && string.Equals(@this.bi, obj.bi) && DateTime.Equals(@this.bj, obj.bj) && string.Equals(@this.bk, obj.bk) && string.Equals(@this.bl, obj.bl))
            {
                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<TelleNex.ManifestFile[]>(comp, @this.bm, obj.bm);
            }
            return false;
        }

        private static int StringHash(string value)
        {
            return value == null ? 0 : value.GetHashCode();
        }

        private static int Combine(int hashCode, int valueHash)
        {
            // Adds the running hash shifted left by 6 and right by 2 (an arithmetic shift) to the
            // new value and a fixed constant, wrapping on overflow. For example, hashCode 0 and
            // valueHash 5 give 5 - 1640531527 = -1640531522.
            return -1640531527 + (valueHash + ((hashCode << 6) + (hashCode >> 2)));
        }
    }
}

namespace TelleNex
{
    /// <summary>
    /// Several names alias the same three values, so parsing any alias yields the same number,
    /// while converting 1 back to text may give System, Machine or Website.
    /// </summary>
    public enum InstallMode
    {
        User = 0,
        System = 1,
        DesktopLogin = 2,
        UserMode = User,
        Machine = System,
        Website = System,
        DesktopAuth = DesktopLogin,
        DeveloperMenu = DesktopLogin,
        http = DesktopLogin,
    }
}
