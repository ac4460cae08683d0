using System.Collections;
using System.Linq;
using System.Reflection;
using Microsoft.FSharp.Core;

namespace CoreClient
{
    /// <summary>
    /// F# structural comparison, equality and hashing over a record's fields in declaration order
    /// (the first <c>skip</c> fields are left to the caller, which has compared them already).
    /// </summary>
    internal static class RecordOps
    {
        /// <summary>
        /// Fields are taken in the order GetFields returns them, and skip drops that many from the
        /// front. With skip at or above the field count, the array is empty.
        /// </summary>
        static object[] Values(object o, int skip) =>
            o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Skip(skip).Select(f => f.GetValue(o)).ToArray();

        /// <summary>
        /// The first field pair that differs decides the result, so field order sets precedence. a
        /// and b must be the same type, so both arrays have the same length. A null comparer falls
        /// back to GenericComparer.
        /// </summary>
        internal static int Compare(IComparer comp, object a, object b, int skip)
        {
            object[] x = Values(a, skip), y = Values(b, skip);
            for (int i = 0; i < x.Length; i++)
            {
                int c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp ?? LanguagePrimitives.GenericComparer, x[i], y[i]);
                if (c != 0) return c;
            }
            return 0;
        }

        /// <summary>
        /// With no fields left after skip, All returns true, so the records count as equal.
        /// </summary>
        internal static bool Equal(IEqualityComparer comp, object a, object b, int skip)
        {
            object[] x = Values(a, skip), y = Values(b, skip);
            return x.Zip(y).All(p => LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp ?? LanguagePrimitives.GenericEqualityComparer, p.First, p.Second));
        }

        /// <summary>
        /// Fields are folded last to first, as acc = -1640531527 + (h + (acc &lt;&lt; 6) + (acc
        /// &gt;&gt; 2)). For one field with hash 5: 0 becomes -1640531527 + 5 = -1640531522. Hash
        /// always covers every field, since skip is 0.
        /// </summary>
        internal static int Hash(IEqualityComparer comp, object a) =>
            Values(a, 0).Reverse().Aggregate(0, (acc, v) => -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp ?? LanguagePrimitives.GenericEqualityComparer, v) + ((acc << 6) + (acc >> 2))));

        /// <summary>Union cases hold their payload in a field named item.</summary>
        internal static object Item(object union) =>
            union.GetType().GetField("item", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.GetValue(union);
    }

    /// <summary>
    /// The comparison and equality helpers are called under the names below by one half of each
    /// type; the helpers themselves stand under readable names beside them.
    /// </summary>
    public static partial class CoreMsg
    {
        internal static int vq(HandleUrl a, HandleUrl b, int n, Unit u) => CompareHandleUrlRest(a, b, n, u);
        internal static int vr(IComparer comp, HandleUrl a, HandleUrl b, Unit u) => CompareHandleUrlWith(comp, a, b, u);
        internal static int CompareCredentialTail(CreateCredentialV2 a, CreateCredentialV2 b, int n, Unit u) => CompareCredentialRest(a, b, n, u);
        internal static int CompareCredentialTailWith(CreateCredentialV2 a, CreateCredentialV2 b, int n, Unit u) => CompareCredentialRestWith(a, b, n, u);
        internal static bool EqualsCredentialTailWith(CreateCredentialV2 a, CreateCredentialV2 b, Unit u) => EqualsCredentialRest(a, b, u);
        internal static bool EqualsCredentialTail(CreateCredentialV2 a, CreateCredentialV2 b, Unit u) => EqualsCredential(a, b, u);
        internal static int vz(ConfigureGit a, ConfigureGit b, Unit u) => CompareConfigureGit(a, b, u);
        internal static int vy(ConfigureGit a, ConfigureGit b, Unit u) => CompareConfigureGitWith(a, b, u);
        internal static int CompareDlEnrollWithComparer(DlEnroll a, DlEnroll b, Unit u) => CompareDlEnrollWith(a, b, u);
        internal static int ClientEnvironmentCompareRest(ClientEnvironment a, ClientEnvironment b, int n, Unit u) => CompareClientEnvironmentRest(a, b, n, u);
        internal static int ClientEnvironmentCompareRestWithComparer(ClientEnvironment a, ClientEnvironment b, int n, Unit u) => CompareClientEnvironmentRestWith(a, b, n, u);
        internal static bool ClientEnvironmentEqualsRestWithComparer(ClientEnvironment a, ClientEnvironment b, Unit u) => EqualsClientEnvironment(a, b, u);
        internal static bool ClientEnvironmentEqualsRest(ClientEnvironment a, ClientEnvironment b, Unit u) => ClientEnvironmentEquals(a, b, u);
        internal static int CompareResponse(CoreMsgResponse a, CoreMsgResponse b, Unit u) => CompareResponses(a, b, u);
        internal static int CompareResponseWith(IComparer comp, CoreMsgResponse a, CoreMsgResponse b, Unit u) => CompareResponsesWith(comp, a, b, u);
        internal static int HashResponse(IEqualityComparer comp, CoreMsgResponse a, Unit u) => ResponseHashCode(comp, a, u);
        /// <summary>
        /// Equals here is object.Equals, which is true when both payloads are null.
        /// </summary>
        internal static bool EqualsResponse(CoreMsgResponse a, CoreMsgResponse b, Unit u) => Equals(RecordOps.Item(a), RecordOps.Item(b));
        internal static bool EqualsResponseWith(CoreMsgResponse a, CoreMsgResponse b, IEqualityComparer comp, Unit u) =>
            LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, RecordOps.Item(a), RecordOps.Item(b));
    }

    public static partial class HostMsg
    {
        /// <summary>
        /// The two leading fields are skipped because the caller has already compared them.
        /// </summary>
        internal static int acu(PgpKey a, PgpKey b, Unit u) => RecordOps.Compare(null, a, b, 2);
        internal static int acv(PgpKey a, PgpKey b, Unit u) => RecordOps.Compare(null, a, b, 2);
        internal static int acw(PgpKey a, Unit u) => RecordOps.Hash(null, a);
        /// <summary>
        /// skip 0 compares every field, while ade skips three.
        /// </summary>
        internal static int ada(CoreCredentialV0 a, CoreCredentialV0 b, Unit u) => RecordOps.Compare(null, a, b, 0);
        internal static int ade(IComparer comp, CoreCredentialV0 a, CoreCredentialV0 b, Unit u) => RecordOps.Compare(comp, a, b, 3);
        internal static int adf(IEqualityComparer comp, CoreCredentialV0 a, Unit u) => HashCoreCredentialV0(comp, a, u);
        internal static bool adh(CoreCredentialV0 a, CoreCredentialV0 b, IEqualityComparer comp, Unit u) => EqualsCoreCredentialV0Structural(a, b, comp, u);
        internal static bool adi(CoreCredentialV0 a, CoreCredentialV0 b, Unit u) => EqualsCoreCredentialV0Tail(a, b, u);
        internal static int adw(SecureFleetCredential a, SecureFleetCredential b, Unit u) => CompareSecureFleetCredentialStructural(a, b, u);
        internal static int adx(SecureFleetCredential a, SecureFleetCredential b, Unit u) => CompareSecureFleetCredential(a, b, u);
        internal static int ady(SecureFleetCredential a, Unit u) => HashSecureFleetCredential(a, u);
        internal static int CompareCredentialRemainder(CoreCredentialV1 a, CoreCredentialV1 b, int n, IComparer comp) => CompareCoreCredentialV1Structural(a, b, n, null);
        internal static int CompareCredentialRemainderWith(CoreCredentialV1 a, CoreCredentialV1 b, int n, IComparer comp) => CompareCoreCredentialV1(a, b, n, null);
        internal static int HashCredential(CoreCredentialV1 a, IEqualityComparer comp) => HashCoreCredentialV1(a, null);
        internal static bool EqualsCredentialRemainder(CoreCredentialV1 a, CoreCredentialV1 b, IEqualityComparer comp) => EqualsCoreCredentialV1Structural(a, b, null);
        internal static bool EqualsCredentialRemainderER(CoreCredentialV1 a, CoreCredentialV1 b, IEqualityComparer comp) => EqualsCoreCredentialV1(a, b, null);
        /// <summary>
        /// A positive n from an earlier comparison is returned as is. Otherwise the fields after
        /// the first two decide.
        /// </summary>
        internal static int CompareProfileFields(Profile a, Profile b, int n, Unit u) => n > 0 ? n : RecordOps.Compare(null, a, b, 2);
        internal static int CompareProfileFieldsWith(IComparer comp, Profile a, Profile b, int n, Unit u) => n > 0 ? n : RecordOps.Compare(comp, a, b, 2);
        internal static int HashProfile(IEqualityComparer comp, Profile a, Unit u) => RecordOps.Hash(comp, a);
        internal static bool EqualsProfileFieldsWith(Profile a, Profile b, IEqualityComparer comp, Unit u) => RecordOps.Equal(comp, a, b, 2);
        internal static bool EqualsProfileFields(Profile a, Profile b, Unit u) => RecordOps.Equal(null, a, b, 2);
        internal static int CompareUserFields(User a, User b, Unit u) => RecordOps.Compare(null, a, b, 0);
        internal static int CompareUserFieldsWith(User a, User b, Unit u) => RecordOps.Compare(null, a, b, 0);
        internal static int HashUser(User a, Unit u) => RecordOps.Hash(null, a);
    }

    public static partial class Callbacks
    {
        internal static bool equalsClientDelegatesWithComparer(ClientDelegates a, ClientDelegates b, IEqualityComparer comp, Unit u) => RecordOps.Equal(comp, a, b, 0);
        /// <summary>
        /// A null b gives false before any field is read.
        /// </summary>
        internal static bool equalsClientDelegates(ClientDelegates a, ClientDelegates b, Unit u) => b != null && RecordOps.Equal(null, a, b, 0);
    }
}
