/*
 * Describes the signed-in Windows user for enrollment: how the machine is joined to a directory,
 * who the user is, and which Azure identifiers apply. Raw join flags are reduced to a
 * DirectoryUserJoinType, and that value then steers every lookup. Domain and hybrid users are read
 * through UserPrincipal and Active Directory, while hybrid and Azure-joined users are read through
 * CaltaBex.AzureADUtils for device, tenant and UPN. Checks and lookups return F# Result values,
 * stop at the first Error, and write a prefixed log line next to a localized message for the user.
 * GatherUserInfo and BuildDirectoryUser assemble a DirectoryUser record, and UserEnvironment
 * bundles these operations as deferred effects so live and mock versions can be swapped.
 */
namespace KmEnvironment
{
    using VelraNix;
    using EltaRio;
    using DalriLio;
    using BILogging;
    using static DaldaBex.Effect;
    using Microsoft.FSharp.Core;
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.DirectoryServices.AccountManagement;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using Localization = KmLocalization.Localization;
    using DirectoryJoinType = TelroRel.DirectoryJoinType;
    using DaldaBex;

    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class User
    {
        /// <summary>
        /// Mask of the two join bits that JoinResultToJoinType examines; 36 is 4 | 32, so a masked
        /// value of 36 means both bits are set and maps to HybridADJoined.
        /// </summary>
        public const DirectoryJoinType BothJoin = (DirectoryJoinType)36;
        public const string azureADGraphClientId = "YOUR-AZURE-AD-GRAPH-CLIENT-ID";
        public const string redirectUriForInteractive = "ms-appx-web://Microsoft.AAD.BrokerPlugin/DRS";
        public const int azureADUiTimeout = 600000;
        public const int azureApiVersion = 1;
        public const string azureADBrokerClientId = "YOUR-AZURE-AD-BROKER-CLIENT-ID";
        public const string azureADInteractiveScopes = "openid";
        public const string azureADResource = "urn:ms-drs:enterpriseregistration.windows.net";
        
        /// <summary>
        /// Case-insensitive ordinal match shaped like an F# partial active pattern. It returns
        /// Some(()) when the strings match, with the unit value passed as null, and otherwise
        /// returns null, which F# reads as None. Example: "Domain" against "DOMAIN" gives Some;
        /// "domain" against "domains" gives None.
        /// </summary>
        public static FSharpOption<Unit> StringEqualsOption(string str, string arg) =>
            (0 == string.Compare(str, arg, StringComparison.OrdinalIgnoreCase))
            ? FSharpOption<Unit>.Some(null)
            : null;

        /// <summary>
        /// Writes through Log.Write with the same "DL Enrollment: " prefix that the other methods
        /// here add inline, so all enrollment log lines share one searchable marker.
        /// </summary>
        public static void log(string msg) => Log.Write("DL Enrollment: " + msg);

        /// <summary>
        /// Logs the technical text and returns only the user-facing value as the Error. Type
        /// parameter a is the error type and b is the success type, so the result is Result&lt;b,
        /// a&gt;. Because b appears only in the return type, C# callers must give it explicitly.
        /// </summary>
        public static FSharpResult<b, a> ErrorResult<a, b>(a userMsg, string logMsg)
        {
            Log.Write("DL Enrollment: " + logMsg);
            return FSharpResult<b, a>.NewError(userMsg);
        }

        /// <summary>
        /// Ensures a trailing separator and reuses whichever style the path already has. On Windows
        /// the main separator is a backslash and the alternate is a forward slash. So "C:\dir"
        /// becomes "C:\dir\", "C:/dir" becomes "C:/dir/", and "C:\dir\" is returned unchanged. A
        /// path that contains both kinds gets a forward slash appended. A null path throws in
        /// EndsWith.
        /// </summary>
        public static string PathAddBackslash(string path)
        {
            string str1 = Path.DirectorySeparatorChar.ToString();
            string str2 = Path.AltDirectorySeparatorChar.ToString();
            return path.EndsWith(str1) || path.EndsWith(str2)
                ? path
                : path.Contains(str2)
                    ? path + str2
                    : path + str1;
        }

        /// <summary>
        /// Second half of the DirectoryUser ordering. It compares domain, hostDomain, deviceId,
        /// tenantId and azureToken in that order with the default F# generic comparer and returns
        /// the first non-zero result. Options order None before Some, and the plain string deviceId
        /// is compared ordinally.
        /// </summary>
        internal static int CompareUsersInternal(DirectoryUser @this, DirectoryUser obj, Unit unitVar)
        {
            int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericComparer, @this.domainValue, obj.domainValue);
            if (result != 0) return result;
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericComparer, @this.hostDomainValue, obj.hostDomainValue);
            if (result != 0) return result;
            result = string.CompareOrdinal(@this.deviceIdValue, obj.deviceIdValue);
            if (result != 0) return result;
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericComparer, @this.tenantIdValue, obj.tenantIdValue);
            if (result != 0) return result;
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<AzureToken>>(LanguagePrimitives.GenericComparer, @this.azureTokenValue, obj.azureTokenValue);
        }

        /// <summary>
        /// First half of the field ordering, entered after the join types have been compared. n is
        /// that join-type result: a positive value is returned at once, and CompareTo has already
        /// returned any negative one. So only n == 0 reaches the fields userName, upn, dName and
        /// sid, and then CompareUsersInternal. The unit argument is unused.
        /// </summary>
        internal static int CompareUsersFrom(DirectoryUser @this, DirectoryUser obj, int n, Unit unitVar)
        {
            if (n > 0) return n;
            int result = string.CompareOrdinal(@this.userNameValue, obj.userNameValue);
            if (result != 0) return result;
            result = string.CompareOrdinal(@this.upnValue, obj.upnValue);
            if (result != 0) return result;
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericComparer, @this.dNameValue, obj.dNameValue);
            if (result != 0) return result;
            result = string.CompareOrdinal(@this.sidValue, obj.sidValue);
            if (result != 0) return result;
            return CompareUsersInternal(@this, obj, null);
        }

        /// <summary>
        /// Uses the same field order as CompareUsersInternal, but the option and token fields go
        /// through the caller's comparer, as IStructuralComparable.CompareTo(object, IComparer)
        /// expects. The string deviceId is still compared ordinally.
        /// </summary>
        internal static int CompareUsersWithComparer(IComparer comp, DirectoryUser @this, DirectoryUser objTemp, Unit unitVar)
        {
            int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp, @this.domainValue, objTemp.domainValue);
            if (result != 0) return result;
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp, @this.hostDomainValue, objTemp.hostDomainValue);
            if (result != 0) return result;
            result = string.CompareOrdinal(@this.deviceIdValue, objTemp.deviceIdValue);
            if (result != 0) return result;
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp, @this.tenantIdValue, objTemp.tenantIdValue);
            if (result != 0) return result;
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<AzureToken>>(comp, @this.azureTokenValue, objTemp.azureTokenValue);
        }

        /// <summary>
        /// Comparer-aware counterpart of CompareUsersFrom, with the same early return on a positive
        /// n and the same field order before handing off to CompareUsersWithComparer.
        /// </summary>
        internal static int CompareUsersFromWithComparer(IComparer comp, DirectoryUser @this, DirectoryUser objTemp, int n, Unit unitVar)
        {
            if (n > 0) return n;
            int result = string.CompareOrdinal(@this.userNameValue, objTemp.userNameValue);
            if (result != 0) return result;
            result = string.CompareOrdinal(@this.upnValue, objTemp.upnValue);
            if (result != 0) return result;
            result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp, @this.dNameValue, objTemp.dNameValue);
            if (result != 0) return result;
            result = string.CompareOrdinal(@this.sidValue, objTemp.sidValue);
            if (result != 0) return result;
            return CompareUsersWithComparer(comp, @this, objTemp, null);
        }

        /// <summary>
        /// Field-by-field equality for everything after the join type, which DirectoryUser.Equals
        /// checks first. Strings use ordinal string.Equals, and options and the token go through
        /// the supplied comparer. The &amp;&amp; chain stops at the first differing field, so later
        /// fields are not inspected once one differs.
        /// </summary>
        internal static bool UsersEqualWithComparer(DirectoryUser @this, DirectoryUser obj, IEqualityComparer comp, Unit unitVar)
        {
            return string.Equals(@this.userNameValue, obj.userNameValue)
                && string.Equals(@this.upnValue, obj.upnValue)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, @this.dNameValue, obj.dNameValue)
                && string.Equals(@this.sidValue, obj.sidValue)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, @this.domainValue, obj.domainValue)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, @this.hostDomainValue, obj.hostDomainValue)
                && string.Equals(@this.deviceIdValue, obj.deviceIdValue)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<string>>(comp, @this.tenantIdValue, obj.tenantIdValue)
                && LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<AzureToken>>(comp, @this.azureTokenValue, obj.azureTokenValue);
        }

        /// <summary>
        /// These fixture properties forward to AuthPerformance.DirectoryFixtures and are evaluated
        /// on every access. The mock and domain_mock environments use DomainDirectoryUserMock,
        /// hybrid_mock uses HybridDirectoryUserMock, and azure_mock uses
        /// AzureOnlyDirectoryUserMock.
        /// </summary>
        public static DirectoryUser DomainDirectoryUserMock => AuthPerformance.DirectoryFixtures.DomainJoinedUser;

        public static DirectoryUser HybridDirectoryUserMock => AuthPerformance.DirectoryFixtures.HybridJoinedUser;

        /// <summary>
        /// Individual hybrid fixture values, exposed separately from the assembled hybrid user
        /// record so tests can check single fields.
        /// </summary>
        internal static DirectoryUserJoinType MockJoinType => AuthPerformance.DirectoryFixtures.HybridJoinType;

        internal static FSharpOption<string> MockDName => AuthPerformance.DirectoryFixtures.HybridDistinguishedName;

        internal static FSharpOption<string> MockDomain => AuthPerformance.DirectoryFixtures.HybridNetBiosName;

        internal static FSharpOption<string> MockHostDomain => AuthPerformance.DirectoryFixtures.HybridDnsName;

        internal static FSharpOption<string> MockTenantId => AuthPerformance.DirectoryFixtures.HybridTenantId;

        internal static AzureToken MockAzureToken => AuthPerformance.DirectoryFixtures.HybridAzureToken;

        /// <summary>
        /// Azure-only counterparts of the hybrid fixture values above, read from the same fixture
        /// class.
        /// </summary>
        public static DirectoryUser AzureOnlyDirectoryUserMock => AuthPerformance.DirectoryFixtures.AzureJoinedUser;

        internal static DirectoryUserJoinType AzureMockJoinType => AuthPerformance.DirectoryFixtures.AzureJoinType;

        internal static FSharpOption<string> AzureMockDName => AuthPerformance.DirectoryFixtures.AzureDistinguishedName;

        internal static FSharpOption<string> AzureMockDomain => AuthPerformance.DirectoryFixtures.AzureNetBiosName;

        internal static FSharpOption<string> AzureMockHostDomain => AuthPerformance.DirectoryFixtures.AzureDnsName;

        internal static FSharpOption<string> AzureMockTenantId => AuthPerformance.DirectoryFixtures.AzureTenantId;

        internal static AzureToken AzureMockAzureToken => AuthPerformance.DirectoryFixtures.AzureJoinedToken;

        /// <summary>
        /// Closed set of join kinds, stored as a tag from 0 to 4 with one shared instance per case.
        /// Values obtained through the static case properties are therefore reference-equal
        /// whenever their tags match. JoinResultToJoinType never yields Unknown; it maps
        /// unrecognized flags to NotJoined instead.
        /// </summary>
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public sealed class DirectoryUserJoinType : IEquatable<DirectoryUserJoinType>, IStructuralEquatable, IComparable<DirectoryUserJoinType>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Case number: 0 Unknown, 1 NotJoined, 2 DomainJoined, 3 HybridADJoined, 4
            /// AzureADJoined. Ordering, hashing and equality all use this value alone.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly DirectoryUserJoinType _unique_Unknown = new DirectoryUserJoinType(0);
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly DirectoryUserJoinType _unique_NotJoined = new DirectoryUserJoinType(1);
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly DirectoryUserJoinType _unique_DomainJoined = new DirectoryUserJoinType(2);
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly DirectoryUserJoinType _unique_HybridADJoined = new DirectoryUserJoinType(3);
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly DirectoryUserJoinType _unique_AzureADJoined = new DirectoryUserJoinType(4);

            /// <summary>
            /// Internal, so code outside the assembly cannot create new instances. Callers use the
            /// static case properties, which return the cached singletons.
            /// </summary>
            [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(DirectoryUserJoinType))]
            [DebuggerNonUserCode]
            internal DirectoryUserJoinType(int _tag) { this._tag = _tag; }

            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static DirectoryUserJoinType Unknown { [DebuggerNonUserCode] get => _unique_Unknown; }

            /// <summary>
            /// The Is* properties test Tag instead of reference identity, so they give the right
            /// answer even for an instance created directly with the internal constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsUnknown { [DebuggerNonUserCode] get => Tag == 0; }

            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static DirectoryUserJoinType NotJoined { [DebuggerNonUserCode] get => _unique_NotJoined; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsNotJoined { [DebuggerNonUserCode] get => Tag == 1; }

            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static DirectoryUserJoinType DomainJoined { [DebuggerNonUserCode] get => _unique_DomainJoined; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsDomainJoined { [DebuggerNonUserCode] get => Tag == 2; }

            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static DirectoryUserJoinType HybridADJoined { [DebuggerNonUserCode] get => _unique_HybridADJoined; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsHybridADJoined { [DebuggerNonUserCode] get => Tag == 3; }

            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static DirectoryUserJoinType AzureADJoined { [DebuggerNonUserCode] get => _unique_AzureADJoined; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsAzureADJoined { [DebuggerNonUserCode] get => Tag == 4; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag { [DebuggerNonUserCode] get => _tag; }

            /// <summary>
            /// Debugger text through F# structured formatting with a print-width option; for a case
            /// with no fields it shows the case name.
            /// </summary>
            [CompilerGenerated]
            [DebuggerNonUserCode]
            internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DirectoryUserJoinType, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

            /// <summary>
            /// Uses the %+A formatter, which for these field-less cases prints the case name, such
            /// as DomainJoined. The log line in GatherUserInfo relies on this output.
            /// </summary>
            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DirectoryUserJoinType, string>, Unit, string, string, DirectoryUserJoinType>("%+A")).Invoke(this);

            /// <summary>
            /// Orders by tag difference, so DomainJoined (2) against AzureADJoined (4) gives -2.
            /// Only the sign is meaningful to callers. A null argument returns 1, so null sorts
            /// before any instance.
            /// </summary>
            public int CompareTo(DirectoryUserJoinType obj)
            {
                return this == null ? (obj == null ? 0 : -1) : (obj == null ? 1 : _tag - obj._tag);
            }

            /// <summary>
            /// Casts the argument, so an object of another type throws InvalidCastException, while
            /// null passes through and is handled by the typed overload.
            /// </summary>
            public int CompareTo(object obj) => CompareTo((DirectoryUserJoinType)obj);

            /// <summary>
            /// The comparer is ignored because the payload is a plain int tag.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                var objTemp = (DirectoryUserJoinType)obj;
                return this == null ? (obj == null ? 0 : -1) : (obj == null ? 1 : _tag - objTemp._tag);
            }

            /// <summary>
            /// The tag is the hash, so the cases hash to 0 through 4 and equal values always hash
            /// equally.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                return this == null ? 0 : _tag;
            }

            [DebuggerNonUserCode]
            public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

            /// <summary>
            /// Two values are equal exactly when their tags match; the comparer plays no part.
            /// </summary>
            public bool Equals(DirectoryUserJoinType obj, System.Collections.IEqualityComparer comp)
            {
                return (this != null) 
                    ? (obj != null) ? (_tag == obj._tag) : false 
                    : (obj == null);
            }

            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                return (obj is DirectoryUserJoinType other) ? Equals(other, comp) : false;
            }

            public bool Equals(DirectoryUserJoinType obj)
            {
                return (this != null) ? (obj != null) ? (_tag == obj._tag) : false : (obj == null);
            }

            public sealed override bool Equals(object obj)
            {
                return (obj is DirectoryUserJoinType other) ? Equals(other) : false;
            }

        }

        /// <summary>
        /// Keeps only the bits in BothJoin and maps the masked value: 4 gives DomainJoined, 32
        /// gives AzureADJoined, 36 gives HybridADJoined, and anything else, including 0, gives
        /// NotJoined. Bits outside the mask are ignored, so 12 (4 | 8) masks to 4 and still gives
        /// DomainJoined, while 8 alone masks to 0 and gives NotJoined. Unknown is never returned.
        /// </summary>
        public static DirectoryUserJoinType JoinResultToJoinType(DirectoryJoinType result)
        {
            var statusFlags = result & BothJoin;

            switch (statusFlags)
            {
                case var _ when statusFlags == (DirectoryJoinType)4:
                    return DirectoryUserJoinType.DomainJoined;

                case var _ when statusFlags == (DirectoryJoinType)32:
                    return DirectoryUserJoinType.AzureADJoined;

                case var _ when statusFlags == BothJoin:
                    return DirectoryUserJoinType.HybridADJoined;

                default:
                    return DirectoryUserJoinType.NotJoined;
            }
        }

        /// <summary>
        /// Runs fn for domain or hybrid join and def otherwise. Only one of the two thunks is
        /// invoked, and it receives the unit value as null. Hybrid counts as in-domain here and
        /// also counts as Azure in IsInAzure.
        /// </summary>
        public static a IsInDomain<a>(DirectoryUserJoinType joinType, FSharpFunc<Unit, a> fn, FSharpFunc<Unit, a> def) =>
            (joinType.IsDomainJoined) || (joinType.IsHybridADJoined)
            ? fn.Invoke(null)
            : def.Invoke(null);

        /// <summary>
        /// Azure-side twin of IsInDomain: fn runs for AzureADJoined or HybridADJoined, and def runs
        /// for every other case.
        /// </summary>
        public static a IsInAzure<a>(DirectoryUserJoinType joinType, FSharpFunc<Unit, a> fn, FSharpFunc<Unit, a> def) =>
            (joinType.IsAzureADJoined) || (joinType.IsHybridADJoined)
            ? fn.Invoke(null)
            : def.Invoke(null);

        /// <summary>
        /// Chooses the localized message shown when a user lookup fails, based on where the user
        /// would be looked up. Domain and hybrid get the AD text, Azure-only gets the Azure text,
        /// and Unknown and NotJoined get the none text.
        /// </summary>
        public static string GetDomainSpecificOutput(DirectoryUserJoinType joinType)
        {
            return joinType.IsDomainJoined || joinType.IsHybridADJoined
                ? Localization.errorDLJoinAD
                : joinType.IsAzureADJoined
                    ? Localization.errorDLJoinAzure
                    : Localization.errorDLJoinNone;
        }

        /// <summary>
        /// Fetches the current Windows identity of the process. joinType is used only to pick the
        /// error text if GetCurrent returns null. Exceptions from GetCurrent are not caught here
        /// and reach the caller.
        /// </summary>
        public static FSharpResult<WindowsIdentity, string> GetCurrentWindowsIdentity(DirectoryUserJoinType joinType)
        {
            var user = WindowsIdentity.GetCurrent();
            if (user == null)
            {
                var errorMsg = GetDomainSpecificOutput(joinType);
                Log.Write("DL Enrollment: " + "System.Security.Principal.WindowsIdentity.GetCurrent() returned null");
                return FSharpResult<WindowsIdentity, string>.NewError(errorMsg);
            }
            else
            {
                return FSharpResult<WindowsIdentity, string>.NewOk(user);
            }
        }

        /// <summary>
        /// The argument is ignored. A null from UserPrincipal.Current and any exception it throws
        /// both become the domain-join error message; the log shows which of the two happened and
        /// includes the exception text.
        /// </summary>
        public static FSharpResult<UserPrincipal, string> GetDomainUserPrincipal<a>(a unit)
        {
            try
            {
                var upn = UserPrincipal.Current;
                if (upn == null)
                {
                    var errorMsg = GetDomainSpecificOutput(DirectoryUserJoinType.DomainJoined);
                    Log.Write("DL Enrollment: " + "System.DirectoryServices.AccountManagement.UserPrincipal.Current returned null");
                    return FSharpResult<UserPrincipal, string>.NewError(errorMsg);
                }
                else
                {
                    return FSharpResult<UserPrincipal, string>.NewOk(upn);
                }
            }
            catch (Exception exc)
            {
                var errorMsg = GetDomainSpecificOutput(DirectoryUserJoinType.DomainJoined);
                var logMsg = "System.DirectoryServices.AccountManagement.UserPrincipal.Current returned Exception:" + exc.Message;
                Log.Write("DL Enrollment: " + logMsg);
                return FSharpResult<UserPrincipal, string>.NewError(errorMsg);
            }
        }

        /// <summary>
        /// Returns an unlocalized literal as the user message, unlike the neighbouring checks. The
        /// user must be non-null; CanEnrollDL calls this only after GetCurrentWindowsIdentity
        /// returned Ok.
        /// </summary>
        public static FSharpResult<Unit, string> IsUserAuthenticated(WindowsIdentity user)
        {
            if (!user.IsAuthenticated)
            {
                Log.Write("DL Enrollment: " + "User is not authenticated");
                return FSharpResult<Unit, string>.NewError("User is not authenticated");
            }
            else
                return FSharpResult<Unit, string>.NewOk(null);
        }

        /// <summary>
        /// Rejects the two join kinds that cannot enroll, each with its own localized message.
        /// DomainJoined, HybridADJoined and AzureADJoined all pass with Ok(()).
        /// </summary>
        public static FSharpResult<Unit, string> ValidateJoinType(DirectoryUserJoinType joinType)
        {
            switch (joinType)
            {
                case var _ when joinType.IsUnknown:
                    {
                        var errorMsg = Localization.errorDLUnknownJoinType;
                        Log.Write("DL Enrollment: " + "joinType = DirectoryUserJoinType.Unknown");
                        return FSharpResult<Unit, string>.NewError(errorMsg);
                    }

                case var _ when joinType.IsNotJoined:
                    {
                        var errorMsg = Localization.errorDLNotJoined;
                        Log.Write("DL Enrollment: " + "joinType = DirectoryUserJoinType.NotJoined");
                        return FSharpResult<Unit, string>.NewError(errorMsg);
                    }

                default:
                    return FSharpResult<Unit, string>.NewOk(null);
            }
        }

        /// <summary>
        /// Reads user.AuthenticationType and passes it to ValidAuthenticationType. A rejected type
        /// and an exception while reading or checking it both yield the localized
        /// errorDLInvalidAuthType message. The log records which case occurred, together with the
        /// type name or the exception text.
        /// </summary>
        public static FSharpResult<Unit, string> ValidateAuthenticationType(WindowsIdentity user)
        {
            try
            {
                var authType = user.AuthenticationType;
                if (!ValidAuthenticationType(authType))
                {
                    var errorMsg = Localization.errorDLInvalidAuthType;
                    var logMsg = "Authentication type is not valid for this User AuthenticationType:" + authType;
                    Log.Write("DL Enrollment: " + logMsg);
                    return FSharpResult<Unit, string>.NewError(errorMsg);
                }
                else
                    return FSharpResult<Unit, string>.NewOk(null);

            }
            catch (Exception exc)
            {
                var errorMsg = Localization.errorDLInvalidAuthType;
                var logMsg = "Authentication is not valid for this user Exception:" + exc.Message;
                Log.Write("DL Enrollment: " + logMsg);
                return FSharpResult<Unit, string>.NewError(errorMsg);
            }
        }

        /// <summary>
        /// Picks the source of the user principal name from the join type. Unknown and NotJoined
        /// fail at once with a fixed literal message. Domain and hybrid users read
        /// UserPrincipal.Current.UserPrincipalName, and Azure-only users ask CaltaBex.AzureADUtils.
        /// Both lookups are built as lambdas, but only the one selected at the end runs.
        /// </summary>
        public static FSharpResult<string, string> GetUpn(DirectoryUserJoinType joinType)
        {
            switch (joinType)
            {
                case var _ when joinType.IsNotJoined:
                case var _ when joinType.IsUnknown:
                    return FSharpResult<string, string>.NewError("Unable to obtain user principle name Error: user is not in a domain");

                default:
                    // Passes the Error from GetDomainUserPrincipal through unchanged, already
                    // localized and logged, and otherwise returns the principal's
                    // UserPrincipalName.
                    Func<Unit, FSharpResult<string, string>> domainResult = _ =>
                    {
                        var result = GetDomainUserPrincipal(_);
                        return (result.IsError)
                            ? FSharpResult<string, string>.NewError(result.ErrorValue)
                            : FSharpResult<string, string>.NewOk(result.ResultValue.UserPrincipalName);
                    };

                    // GetUpn fills the out parameter with the UPN. Any return code other than
                    // RC_Ok is logged by name and mapped through GetDomainSpecificOutput; since
                    // this branch runs only for AzureADJoined, that gives errorDLJoinAzure.
                    Func<Unit, FSharpResult<string, string>> azureResult = _ =>
                    {
                        var upn = "";
                        var result = CaltaBex.AzureADUtils.GetUpn(out upn);
                        if (result == CaltaBex.AzureADUtils.ReturnCode.RC_Ok)
                            return FSharpResult<string, string>.NewOk(upn);
                        else
                        {
                            var errorMsg = GetDomainSpecificOutput(joinType);
                            var tempLogMsg = "Unable to obtain user principal name Error:" + result.ToString();
                            Log.Write("DL Enrollment: " + tempLogMsg);
                            return FSharpResult<string, string>.NewError(errorMsg);
                        }
                    };

                    // Hybrid takes the domain branch, so a hybrid user's UPN comes from
                    // UserPrincipal.Current and not from the Azure helper.
                    return (joinType.IsDomainJoined || joinType.IsHybridADJoined)
                        ? domainResult.Invoke(null)
                        : azureResult.Invoke(null);

            }
        }

        /// <summary>
        /// Only hybrid and Azure-joined machines have a device id to fetch; for them a code other
        /// than RC_Ok becomes the localized errorDLDeviceId. Every other join kind, including
        /// Unknown, gets Ok with an empty string, which is what DirectoryUser.DeviceId then holds
        /// for domain-only users.
        /// </summary>
        public static FSharpResult<string, string> GetDeviceId(DirectoryUserJoinType joinType)
        {
            switch (joinType)
            {
                case var _ when (joinType.IsHybridADJoined || joinType.IsAzureADJoined):
                    {
                        var deviceId = "";
                        var result = CaltaBex.AzureADUtils.GetDeviceId(out deviceId);
                        if (result == CaltaBex.AzureADUtils.ReturnCode.RC_Ok)
                            return FSharpResult<string, string>.NewOk(deviceId);
                        else
                        {
                            var errorMsg = Localization.errorDLDeviceId;
                            var logMsg = "Unable to obtain device id Error:" + result.ToString();
                            Log.Write("DL Enrollment: " + logMsg);
                            return FSharpResult<string, string>.NewError(errorMsg);
                        }
                    }

                default:
                    return FSharpResult<string, string>.NewOk("");
            }
        }

        /// <summary>
        /// Works like GetDeviceId, but the tenant is optional. Hybrid and Azure-joined users get
        /// Some(tenantId), or errorDLTenantId when the code is not RC_Ok. All other join kinds get
        /// Ok(None), written here as null.
        /// </summary>
        public static FSharpResult<FSharpOption<string>, string> GetTenantId(DirectoryUserJoinType joinType)
        {
            switch (joinType)
            {
                case var _ when joinType.IsHybridADJoined:
                case var _ when joinType.IsAzureADJoined:
                    {
                        var tenantId = "";
                        var result = CaltaBex.AzureADUtils.GetTenantId(out tenantId);
                        if (result == CaltaBex.AzureADUtils.ReturnCode.RC_Ok)
                            return FSharpResult<FSharpOption<string>, string>.NewOk(FSharpOption<string>.Some(tenantId));
                        else
                        {
                            var errorMsg = Localization.errorDLTenantId;
                            var logMsg = "Unable to obtain Azure AD tenant id Error:" + result.ToString();
                            Log.Write("DL Enrollment: " + logMsg);
                            return FSharpResult<FSharpOption<string>, string>.NewError(errorMsg);
                        }
                    }

                default:
                    return FSharpResult<FSharpOption<string>, string>.NewOk(null);
            }
        }

        /// <summary>
        /// Returns the window produced by ApplicationDelegates.mainWindow, or null if invoking it
        /// throws for any reason, so callers must accept a missing owner window.
        /// </summary>
        public static System.Windows.Window GetParentWindow<a>(a unit)
        {
            try
            {
                System.Windows.Window parentWindow = ApplicationDelegates.mainWindow.Invoke();
                return parentWindow;
            } 
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Forwards tenantId and upn to GetAzureAccessTokenInteractively and rebuilds its outcome
        /// as a new Result holding the same token or AzureTokenError. The live environment calls
        /// this only after checking that the join type is hybrid or Azure.
        /// </summary>
        public static FSharpResult<AzureToken, AzureTokenError> GetAzureAccessToken(string tenantId, string upn)
        {
            var result = GetAzureAccessTokenInteractively(tenantId, upn);
            return result.IsError
                ? FSharpResult<AzureToken, AzureTokenError>.NewError(result.ErrorValue)
                : FSharpResult<AzureToken, AzureTokenError>.NewOk(result.ResultValue);
        }

        /// <summary>
        /// Runs the enrollment gates in order and stops at the first failure: join type, current
        /// identity, authentication, then authentication type. Checking the join type first means
        /// unjoined machines fail without touching the Windows identity. The success value is
        /// always true; a refusal is expressed only as an Error carrying the failing step's
        /// message.
        /// </summary>
        public static FSharpResult<bool, string> CanEnrollDL(DirectoryUserJoinType joinType)
        {
            var joinTypeResult = ValidateJoinType(joinType);
            if (joinTypeResult.IsError)
                return FSharpResult<bool, string>.NewError(joinTypeResult.ErrorValue);

            var identityResult = GetCurrentWindowsIdentity(joinType);
            if (identityResult.IsError)
                return FSharpResult<bool, string>.NewError(identityResult.ErrorValue);

            var user = identityResult.ResultValue;
            var authenticatedResult = IsUserAuthenticated(user);
            if (authenticatedResult.IsError)
                return FSharpResult<bool, string>.NewError(authenticatedResult.ErrorValue);

            var authTypeResult = ValidateAuthenticationType(user);
            if (authTypeResult.IsError)
                return FSharpResult<bool, string>.NewError(authTypeResult.ErrorValue);

            return FSharpResult<bool, string>.NewOk(true);
        }
        
        /// <summary>
        /// Failure of an Azure token request: either the shared Canceled case with tag 0, or
        /// ErrorMsg carrying text with tag 1. Ordering puts Canceled before every ErrorMsg and
        /// compares two messages ordinally, so "a" sorts before "b".
        /// </summary>
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract class AzureTokenError : IEquatable<AzureTokenError>, IStructuralEquatable, IComparable<AzureTokenError>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Single shared instance, so every Canceled value obtained through the property is the
            /// same object.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly AzureTokenError _unique_Canceled = new _Canceled();

            [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(AzureTokenError))]
            [DebuggerNonUserCode]
            internal AzureTokenError() { }

            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static AzureTokenError Canceled { [DebuggerNonUserCode] get => _unique_Canceled; }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsCanceled { [DebuggerNonUserCode] get => this is _Canceled; }

            /// <summary>
            /// Each call allocates a new ErrorMsg; equality and hashing compare the text, not the
            /// instance.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            public static AzureTokenError NewErrorMsg(string item) => new ErrorMsg(item);

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsErrorMsg { [DebuggerNonUserCode] get => this is ErrorMsg; }

            /// <summary>
            /// Derived from the runtime subtype instead of a stored field: 1 for ErrorMsg, 0 for
            /// Canceled.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag { [DebuggerNonUserCode] get => (this is ErrorMsg) ? 1 : 0; }

            [CompilerGenerated]
            [DebuggerNonUserCode]
            internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<AzureTokenError, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<AzureTokenError, string>, Unit, string, string, AzureTokenError>("%+A")).Invoke(this);

            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [CompilerGenerated]
            [DebuggerTypeProxy(typeof(CanceledDebugView))]
            internal class _Canceled : AzureTokenError
            {
                [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(AzureTokenError))]
                [DebuggerNonUserCode]
                internal _Canceled() { }
            }

            [Serializable]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [CompilerGenerated]
            [DebuggerTypeProxy(typeof(ErrorMsgDebugView))]
            public class ErrorMsg : AzureTokenError
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item;
                [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(AzureTokenError))]
                [DebuggerNonUserCode]
                internal ErrorMsg(string item) { this.item = item; }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [DebuggerNonUserCode]
                public string Item { [DebuggerNonUserCode] get => item; }
            }

            [CompilerGenerated]
            internal class CanceledDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal _Canceled _obj;
                [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(AzureTokenError))]
                [DebuggerNonUserCode]
                public CanceledDebugView(_Canceled obj) { _obj = obj; }
            }

            [CompilerGenerated]
            internal class ErrorMsgDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal ErrorMsg _obj;
                [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(AzureTokenError))]
                [DebuggerNonUserCode]
                public ErrorMsgDebugView(ErrorMsg obj) { _obj = obj; }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [DebuggerNonUserCode]
                public string Item { [DebuggerNonUserCode] get => _obj.item; }
            }

            /// <summary>
            /// Compares tags first, so Canceled (0) against ErrorMsg (1) gives -1. Two ErrorMsg
            /// values are compared with string.CompareOrdinal on their texts, and two Canceled
            /// values compare as 0.
            /// </summary>
            public int CompareTo(AzureTokenError obj)
            {
                if (this == null) return obj == null ? 0 : -1;
                if (obj == null) return 1;
                int thisTag = (this is ErrorMsg) ? 1 : 0;
                int objTag = (obj is ErrorMsg) ? 1 : 0;
                if (thisTag != objTag) return thisTag - objTag;
                return (this is ErrorMsg thisMsg) ? string.CompareOrdinal(thisMsg.item, ((ErrorMsg)obj).item) : 0;
            }

            public int CompareTo(object obj) => CompareTo((AzureTokenError)obj);

            /// <summary>
            /// Same ordering as the typed overload; the comparer is not consulted because the only
            /// payload is a string.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                var objTemp = (AzureTokenError)obj;
                if (this == null) return objTemp == null ? 0 : -1;
                if (objTemp == null) return 1;
                int thisTag = (this is ErrorMsg) ? 1 : 0;
                int objTag = (objTemp is ErrorMsg) ? 1 : 0;
                if (thisTag != objTag) return thisTag - objTag;
                return (this is ErrorMsg thisMsg) ? string.CompareOrdinal(thisMsg.item, ((ErrorMsg)objTemp).item) : 0;
            }

            /// <summary>
            /// Canceled hashes to 0 through the final line. For ErrorMsg, the seed 1 is mixed with
            /// the hash of the text, with a null text counting as 0, so equal messages give equal
            /// hashes.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null) return 0;
                if (this is ErrorMsg msg)
                {
                    int hash = 1;
                    hash = -1640531527 + ((msg.item == null ? 0 : msg.item.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                    return hash;
                }
                return (this is ErrorMsg) ? 1 : 0;
            }

            [DebuggerNonUserCode]
            public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

            public bool Equals(AzureTokenError obj, System.Collections.IEqualityComparer comp)
            {
                // True when both values are Canceled, or both are ErrorMsg with ordinally equal
                // text. The cast of obj is reached only after the tags have matched as ErrorMsg,
                // so it yields a non-null value there.
                return this == null ? (obj == null) : (obj != null) && ((this is ErrorMsg) ? 1 : 0) == ((obj is ErrorMsg) ? 1 : 0) && ((!(this is ErrorMsg)) || (string.Equals((this as ErrorMsg).item, (obj as ErrorMsg).item)));
            }

            public bool Equals(object obj, System.Collections.IEqualityComparer comp) => (obj is AzureTokenError other) ? Equals(other, comp) : false;

            public bool Equals(AzureTokenError obj)
            {
                return this == null ? (obj == null) : (obj != null) && ((this is ErrorMsg) ? 1 : 0) == ((obj is ErrorMsg) ? 1 : 0) && ((!(this is ErrorMsg)) || (string.Equals((this as ErrorMsg).item, (obj as ErrorMsg).item)));
            }

            public sealed override bool Equals(object obj) { return (obj is AzureTokenError other) ? Equals(other) : false; }
        }

        /// <summary>
        /// Token pair returned by the Azure token functions, plus a flag telling whether the token
        /// came from an interactive request. The fields are set once in the constructor, and the
        /// class exposes only getters.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class AzureToken : IEquatable<AzureToken>, IStructuralEquatable, IComparable<AzureToken>, IComparable, IStructuralComparable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string accessTokenValue;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string refreshTokenValue;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool obtainedInteractivelyValue;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            [DebuggerNonUserCode]
            public string AccessToken { [DebuggerNonUserCode] get => accessTokenValue; }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            [DebuggerNonUserCode]
            public string RefreshToken { [DebuggerNonUserCode] get => refreshTokenValue; }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            [DebuggerNonUserCode]
            public bool ObtainedInteractively { [DebuggerNonUserCode] get => obtainedInteractivelyValue; }

            [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(AzureToken))]
            public AzureToken(string accessToken, string refreshToken, bool obtainedInteractively)
            {
                this.accessTokenValue = accessToken;
                this.refreshTokenValue = refreshToken;
                this.obtainedInteractivelyValue = obtainedInteractively;
            }

            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<AzureToken, string>, Unit, string, string, AzureToken>("%+A")).Invoke(this);

            /// <summary>
            /// Orders by access token, then by refresh token, both ordinally, and then by the flag
            /// with false before true.
            /// </summary>
            public int CompareTo(AzureToken obj)
            {
                if (this == null) return obj == null ? 0 : -1;
                if (obj == null) return 1;
                int result = string.CompareOrdinal(accessTokenValue, obj.accessTokenValue);
                if (result != 0) return result;
                result = string.CompareOrdinal(refreshTokenValue, obj.refreshTokenValue);
                if (result != 0) return result;
                return (obtainedInteractivelyValue ? 1 : 0) - (obj.obtainedInteractivelyValue ? 1 : 0);
            }

            public int CompareTo(object obj) => CompareTo((AzureToken)obj);

            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                var objTemp = (AzureToken)obj;
                if (this == null) return objTemp == null ? 0 : -1;
                if (objTemp == null) return 1;
                int result = string.CompareOrdinal(accessTokenValue, objTemp.accessTokenValue);
                if (result != 0) return result;
                result = string.CompareOrdinal(refreshTokenValue, objTemp.refreshTokenValue);
                if (result != 0) return result;
                return (obtainedInteractivelyValue ? 1 : 0) - (objTemp.obtainedInteractivelyValue ? 1 : 0);
            }

            /// <summary>
            /// Mixes the fields in reverse declaration order, starting from 0: the flag as 0 or 1,
            /// then the refresh token, then the access token, with each null string counting as 0.
            /// The comparer argument is not used.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null) return 0;
                int hash = 0;
                hash = -1640531527 + ((obtainedInteractivelyValue ? 1 : 0) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((refreshTokenValue == null ? 0 : refreshTokenValue.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((accessTokenValue == null ? 0 : accessTokenValue.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            [DebuggerNonUserCode]
            public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

            /// <summary>
            /// Read the nested conditionals as: both values are null, or both are non-null with an
            /// equal access token, an equal refresh token and an equal flag.
            /// </summary>
            public bool Equals(AzureToken obj, System.Collections.IEqualityComparer comp)
            {
                return (this != null) ? (obj != null) ? (string.Equals(accessTokenValue, obj.accessTokenValue)) ? (string.Equals(refreshTokenValue, obj.refreshTokenValue)) ? obtainedInteractivelyValue == obj.obtainedInteractivelyValue : false : false : false : (obj == null);
            }

            public bool Equals(object obj, System.Collections.IEqualityComparer comp) => (obj is AzureToken other) ? Equals(other, comp) : false;

            public bool Equals(AzureToken obj)
            {
                return (this != null) ? (obj != null) ? (string.Equals(accessTokenValue, obj.accessTokenValue)) ? (string.Equals(refreshTokenValue, obj.refreshTokenValue)) ? obtainedInteractivelyValue == obj.obtainedInteractivelyValue : false : false : false : (obj == null);
            }

            public sealed override bool Equals(object obj) => (obj is AzureToken other) ? Equals(other) : false;

        }

        /// <summary>
        /// Snapshot of the current user as built by BuildDirectoryUser: join type, names, SID,
        /// optional domain data and Azure identifiers. Optional members are F# options, where null
        /// means None. DeviceId is a plain string that is empty for users without Azure join.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class DirectoryUser : IEquatable<DirectoryUser>, IStructuralEquatable, IComparable<DirectoryUser>, IComparable, IStructuralComparable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal DirectoryUserJoinType joinTypeValue;
            /// <summary>
            /// Account name without the domain prefix, taken from the part after the backslash in
            /// the DOMAIN\name form.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string userNameValue;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string upnValue;
            /// <summary>
            /// Some for domain and hybrid users, read from UserPrincipal.Current; None otherwise.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<string> dNameValue;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string sidValue;
            /// <summary>
            /// Lower-cased Environment.UserDomainName for domain and hybrid users; None otherwise.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<string> domainValue;
            /// <summary>
            /// Lower-cased name of the current Active Directory domain; None when the user is not
            /// in a domain or when the lookup threw.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<string> hostDomainValue;
            /// <summary>
            /// Empty string, not null, for domain-only and unjoined users when built by
            /// BuildDirectoryUser.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string deviceIdValue;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<string> tenantIdValue;
            /// <summary>
            /// BuildDirectoryUser always passes None here, so a token is present only when a
            /// DirectoryUser is constructed with one directly.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<AzureToken> azureTokenValue;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            [DebuggerNonUserCode]
            public DirectoryUserJoinType JoinType { [DebuggerNonUserCode] get => joinTypeValue; }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            [DebuggerNonUserCode]
            public string UserName { [DebuggerNonUserCode] get => userNameValue; }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            [DebuggerNonUserCode]
            public string Upn { [DebuggerNonUserCode] get => upnValue; }

            /// <summary>
            /// Distinguished name of the user
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            [DebuggerNonUserCode]
            public FSharpOption<string> DName { [DebuggerNonUserCode] get => dNameValue; }

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            [DebuggerNonUserCode]
            public string Sid { [DebuggerNonUserCode] get => sidValue; }

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            [DebuggerNonUserCode]
            public FSharpOption<string> Domain { [DebuggerNonUserCode] get => domainValue; }

            [CompilationMapping(SourceConstructFlags.Field, 6)]
            [DebuggerNonUserCode]
            public FSharpOption<string> HostDomain { [DebuggerNonUserCode] get => hostDomainValue; }

            [CompilationMapping(SourceConstructFlags.Field, 7)]
            [DebuggerNonUserCode]
            public string DeviceId { [DebuggerNonUserCode] get => deviceIdValue; }

            [CompilationMapping(SourceConstructFlags.Field, 8)]
            [DebuggerNonUserCode]
            public FSharpOption<string> TenantId { [DebuggerNonUserCode] get => tenantIdValue; }

            [CompilationMapping(SourceConstructFlags.Field, 9)]
            [DebuggerNonUserCode]
            public FSharpOption<AzureToken> AzureToken { [DebuggerNonUserCode] get => azureTokenValue; }

            [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(DirectoryUser))]
            public DirectoryUser(DirectoryUserJoinType joinType, string userName, string upn, FSharpOption<string> dName, string sid, FSharpOption<string> domain, FSharpOption<string> hostDomain, string deviceId, FSharpOption<string> tenantId, FSharpOption<AzureToken> azureToken)
            {
                this.joinTypeValue = joinType;
                this.userNameValue = userName;
                this.upnValue = upn;
                this.dNameValue = dName;
                this.sidValue = sid;
                this.domainValue = domain;
                this.hostDomainValue = hostDomain;
                this.deviceIdValue = deviceId;
                this.tenantIdValue = tenantId;
                this.azureTokenValue = azureToken;
            }

            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DirectoryUser, string>, Unit, string, string, DirectoryUser>("%+A")).Invoke(this);

            /// <summary>
            /// The join type decides first. A negative result returns here, and a positive one is
            /// returned unchanged by CompareUsersFrom, so only equal join types go on to compare
            /// the other fields. Example: HybridADJoined (3) against DomainJoined (2) gives 1
            /// without looking at the names.
            /// </summary>
            public int CompareTo(DirectoryUser obj)
            {
                if (this == null) return obj == null ? 0 : -1;
                if (obj == null) return 1;
                int result = joinTypeValue.CompareTo((object)obj.joinTypeValue, LanguagePrimitives.GenericComparer);
                if (result < 0) return result;
                return CompareUsersFrom(this, obj, result, null);
            }

            public int CompareTo(object obj) => CompareTo((DirectoryUser)obj);

            /// <summary>
            /// Comparer-aware version that passes the caller's comparer to the join type and then
            /// on to the option and token fields.
            /// </summary>
            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                var objTemp = (DirectoryUser)obj;
                if (this == null) return objTemp == null ? 0 : -1;
                if (objTemp == null) return 1;
                int result = joinTypeValue.CompareTo((object)objTemp.joinTypeValue, comp);
                if (result < 0) return result;
                return CompareUsersFromWithComparer(comp, this, objTemp, result, null);
            }

            /// <summary>
            /// Folds all ten fields from last to first, azureToken through joinType, with the same
            /// mixing step as the other records. Options and the token are hashed through the
            /// comparer, and strings use their own GetHashCode with null counting as 0.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this == null) return 0;
                int hash = 0;
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<AzureToken>>(comp, azureTokenValue) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, tenantIdValue) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((deviceIdValue == null ? 0 : deviceIdValue.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, hostDomainValue) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, domainValue) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((sidValue == null ? 0 : sidValue.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, dNameValue) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((upnValue == null ? 0 : upnValue.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + ((userNameValue == null ? 0 : userNameValue.GetHashCode()) + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (joinTypeValue.GetHashCode(comp) + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            [DebuggerNonUserCode]
            public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

            /// <summary>
            /// Checks the join type first, then UsersEqualWithComparer for the other nine fields in
            /// declaration order.
            /// </summary>
            public bool Equals(DirectoryUser obj, System.Collections.IEqualityComparer comp)
            {
                return (this != null) 
                    ? (obj != null) && joinTypeValue.Equals(obj.joinTypeValue, comp) && UsersEqualWithComparer(this, obj, comp, null)
                    : (obj == null);
            }

            public bool Equals(object obj, System.Collections.IEqualityComparer comp) => (obj is DirectoryUser other) ? Equals(other, comp) : false;

            /// <summary>
            /// Equality without a comparer: the same fields in the same order, but the options use
            /// F# generic equality directly.
            /// </summary>
            public bool Equals(DirectoryUser obj)
            {
                return (this != null) 
                    ? (obj != null)
                        && joinTypeValue.Equals(obj.joinTypeValue)
                        && string.Equals(userNameValue, obj.userNameValue)
                        && string.Equals(upnValue, obj.upnValue)
                        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(dNameValue, obj.dNameValue)
                        && string.Equals(sidValue, obj.sidValue)
                        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(domainValue, obj.domainValue)
                        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(hostDomainValue, obj.hostDomainValue)
                        && string.Equals(deviceIdValue, obj.deviceIdValue)
                        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<string>>(tenantIdValue, obj.tenantIdValue)
                        && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<AzureToken>>(azureTokenValue, obj.azureTokenValue)
                    : (obj == null);
            }

            public sealed override bool Equals(object obj) => (obj is DirectoryUser other) ? Equals(other) : false;

        }

        /// <summary>
        /// Bundles every user-environment operation as an Effect, or as a function returning one,
        /// so callers can run against the real system (live) or fixed data (the mock variants).
        /// Building an environment runs nothing; each operation does its work only when its effect
        /// is run. Unlike the records above, it defines no structural equality or comparison.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class UserEnvironment
        {
            /// <summary>
            /// Produces the machine's join kind; live derives it from GetDirectoryUserJoinType.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Effect<DirectoryUserJoinType> joinTypeEffect;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<DirectoryUserJoinType, Effect<FSharpResult<bool, string>>> canEnrollDLFunc;
            /// <summary>
            /// Produces the DirectoryUser for a join kind; live forwards to GatherUserInfo.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<DirectoryUserJoinType, Effect<FSharpResult<DirectoryUser, string>>> userInfoFunc;
            /// <summary>
            /// Arguments are (join type, tenant id, UPN); live checks Item1 and forwards Item2 and
            /// Item3 to the token call in that order.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Tuple<DirectoryUserJoinType, string, string>, Effect<FSharpResult<AzureToken, AzureTokenError>>> azureTokenFunc;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<Tuple<DirectoryUserJoinType, string, string>, Effect<FSharpResult<AzureToken, AzureTokenError>>> azureTokenInteractiveFunc;
            /// <summary>
            /// Takes a UPN and yields whether it belongs to the signed-in user; live uses
            /// MatchesCurrentUser.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<string, Effect<bool>> matchesUserFunc;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Effect<FSharpResult<WTSSession, string>> currentSessionInfoEffect;
            /// <summary>
            /// Yields whether the session is remote; live falls back to false when the query fails.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Effect<bool> sessionRemoteStateEffect;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Effect<FSharpResult<string, string>> sidEffect;
            /// <summary>
            /// live reads this from CaltaBex.UserConsent.CheckAvailability.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal Effect<FSharpResult<bool, string>> windowsHelloEffect;
            /// <summary>
            /// Takes a SID; live passes it to Biometric.QueryEnrollment.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpFunc<string, Effect<FSharpResult<bool, string>>> queryEnrollmentFunc;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            [DebuggerNonUserCode]
            public Effect<DirectoryUserJoinType> getJoinType { [DebuggerNonUserCode] get => joinTypeEffect; }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            [DebuggerNonUserCode]
            public FSharpFunc<DirectoryUserJoinType, Effect<FSharpResult<bool, string>>> canDLEnroll { [DebuggerNonUserCode] get => canEnrollDLFunc; }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            [DebuggerNonUserCode]
            public FSharpFunc<DirectoryUserJoinType, Effect<FSharpResult<DirectoryUser, string>>> getUserInfo { [DebuggerNonUserCode] get => userInfoFunc; }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            [DebuggerNonUserCode]
            public FSharpFunc<Tuple<DirectoryUserJoinType, string, string>, Effect<FSharpResult<AzureToken, AzureTokenError>>> getAzureAccessToken { [DebuggerNonUserCode] get => azureTokenFunc; }

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            [DebuggerNonUserCode]
            public FSharpFunc<Tuple<DirectoryUserJoinType, string, string>, Effect<FSharpResult<AzureToken, AzureTokenError>>> getAzureAccessTokenInteractively { [DebuggerNonUserCode] get => azureTokenInteractiveFunc; }

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            [DebuggerNonUserCode]
            public FSharpFunc<string, Effect<bool>> matchesCurrentUser { [DebuggerNonUserCode] get => matchesUserFunc; }

            [CompilationMapping(SourceConstructFlags.Field, 6)]
            [DebuggerNonUserCode]
            public Effect<FSharpResult<WTSSession, string>> getCurrentSessionInfo { [DebuggerNonUserCode] get => currentSessionInfoEffect; }

            [CompilationMapping(SourceConstructFlags.Field, 7)]
            [DebuggerNonUserCode]
            public Effect<bool> getCurrentSessionRemoteState { [DebuggerNonUserCode] get => sessionRemoteStateEffect; }

            [CompilationMapping(SourceConstructFlags.Field, 8)]
            [DebuggerNonUserCode]
            public Effect<FSharpResult<string, string>> getSID { [DebuggerNonUserCode] get => sidEffect; }

            [CompilationMapping(SourceConstructFlags.Field, 9)]
            [DebuggerNonUserCode]
            public Effect<FSharpResult<bool, string>> getWindowsHelloEnrollment { [DebuggerNonUserCode] get => windowsHelloEffect; }

            [CompilationMapping(SourceConstructFlags.Field, 10)]
            [DebuggerNonUserCode]
            public FSharpFunc<string, Effect<FSharpResult<bool, string>>> queryEnrollment { [DebuggerNonUserCode] get => queryEnrollmentFunc; }

            [DynamicDependency(DynamicallyAccessedMemberTypes.All, typeof(UserEnvironment))]
            public UserEnvironment(Effect<DirectoryUserJoinType> getJoinType, FSharpFunc<DirectoryUserJoinType, Effect<FSharpResult<bool, string>>> canDLEnroll, FSharpFunc<DirectoryUserJoinType, Effect<FSharpResult<DirectoryUser, string>>> getUserInfo, FSharpFunc<Tuple<DirectoryUserJoinType, string, string>, Effect<FSharpResult<AzureToken, AzureTokenError>>> getAzureAccessToken, FSharpFunc<Tuple<DirectoryUserJoinType, string, string>, Effect<FSharpResult<AzureToken, AzureTokenError>>> getAzureAccessTokenInteractively, FSharpFunc<string, Effect<bool>> matchesCurrentUser, Effect<FSharpResult<WTSSession, string>> getCurrentSessionInfo, Effect<bool> getCurrentSessionRemoteState, Effect<FSharpResult<string, string>> getSID, Effect<FSharpResult<bool, string>> getWindowsHelloEnrollment, FSharpFunc<string, Effect<FSharpResult<bool, string>>> queryEnrollment)
            {
                this.joinTypeEffect = getJoinType;
                this.canEnrollDLFunc = canDLEnroll;
                this.userInfoFunc = getUserInfo;
                this.azureTokenFunc = getAzureAccessToken;
                this.azureTokenInteractiveFunc = getAzureAccessTokenInteractively;
                this.matchesUserFunc = matchesCurrentUser;
                this.currentSessionInfoEffect = getCurrentSessionInfo;
                this.sessionRemoteStateEffect = getCurrentSessionRemoteState;
                this.sidEffect = getSID;
                this.windowsHelloEffect = getWindowsHelloEnrollment;
                this.queryEnrollmentFunc = queryEnrollment;
            }

            public override string ToString() => ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<UserEnvironment, string>, Unit, string, string, UserEnvironment>("%+A")).Invoke(this);

            /// <summary>
            /// Lifts a reference that may be null into an F# option: null gives None (null), and
            /// anything else gives Some(s).
            /// </summary>
            public static FSharpOption<a> valueToOption<a>(a s) where a : class => (s == null) ? null : FSharpOption<a>.Some(s);

            /// <summary>
            /// Wraps a producer as an Effect whose body calls produce and hands the value to the
            /// callback it receives. produce therefore runs on every execution of the effect, not
            /// when the effect is created, and any exception it throws escapes from that run.
            /// </summary>
            internal static Effect<T> effectOf<T>(Func<T> produce) =>
                new Effect<T>(FSharpFunc<FSharpFunc<T, Unit>, Unit>.FromConverter(cb => cb.Invoke(produce())));

            /// <summary>
            /// Function form of effectOf: applying it to an argument builds a fresh deferred effect
            /// that captures the argument, so nothing runs until that effect is run.
            /// </summary>
            internal static FSharpFunc<TArg, Effect<T>> effectFunc<TArg, T>(Func<TArg, T> produce) =>
                FSharpFunc<TArg, Effect<T>>.FromConverter(arg => effectOf(() => produce(arg)));

            /// <summary>
            /// Real implementation, built anew on every read of the property. Both token entries
            /// refuse Unknown, NotJoined and DomainJoined with ErrorMsg "Not an Azure client"
            /// before any request is made. The other entries call the helpers in this file or the
            /// WTS, WinAuth, UserConsent and Biometric wrappers, whose outcomes are converted with
            /// ToFSharp.
            /// </summary>
            public static UserEnvironment live => new UserEnvironment(
                effectOf(() => GetDirectoryUserJoinType<Unit>(null)),
                effectFunc((DirectoryUserJoinType joinType) => CanEnrollDL(joinType)),
                effectFunc((DirectoryUserJoinType joinType) => GatherUserInfo(joinType)),
                effectFunc((Tuple<DirectoryUserJoinType, string, string> args) =>
                    (args.Item1.IsHybridADJoined || args.Item1.IsAzureADJoined)
                        ? GetAzureAccessToken(args.Item2, args.Item3)
                        : FSharpResult<AzureToken, AzureTokenError>.NewError(AzureTokenError.NewErrorMsg("Not an Azure client"))),
                effectFunc((Tuple<DirectoryUserJoinType, string, string> args) =>
                    (args.Item1.IsHybridADJoined || args.Item1.IsAzureADJoined)
                        ? GetAzureAccessTokenInteractively(args.Item2, args.Item3)
                        : FSharpResult<AzureToken, AzureTokenError>.NewError(AzureTokenError.NewErrorMsg("Not an Azure client"))),
                effectFunc((string upn) => MatchesCurrentUser(upn)),
                effectOf(() => WTSFunctions.QueryCurrentUserInformation().ToFSharp()),
                effectOf(() => GetCurrentSessionRemoteState<Unit>(null)),
                effectOf(() => WinAuth.GetSID().ToFSharp()),
                effectOf(() => CaltaBex.UserConsent.CheckAvailability().ToFSharp()),
                effectFunc((string sid) => Biometric.QueryEnrollment(sid).ToFSharp()));

            /// <summary>
            /// General test environment: it reports DomainJoined yet still hands out Azure tokens,
            /// has no session information and reports a local session. Every other check succeeds.
            /// Both token entries return the same token with ObtainedInteractively false.
            /// </summary>
            public static UserEnvironment mock => new UserEnvironment(
                effectOf(() => DirectoryUserJoinType.DomainJoined),
                effectFunc((DirectoryUserJoinType _) => FSharpResult<bool, string>.NewOk(true)),
                effectFunc((DirectoryUserJoinType _) => FSharpResult<DirectoryUser, string>.NewOk(DomainDirectoryUserMock)),
                effectFunc((Tuple<DirectoryUserJoinType, string, string> _) => FSharpResult<AzureToken, AzureTokenError>.NewOk(new AzureToken("azureTestAccessToken", "azureTestRefreshToken", false))),
                effectFunc((Tuple<DirectoryUserJoinType, string, string> _) => FSharpResult<AzureToken, AzureTokenError>.NewOk(new AzureToken("azureTestAccessToken", "azureTestRefreshToken", false))),
                effectFunc((string _) => true),
                effectOf(() => FSharpResult<WTSSession, string>.NewError("Not accessible in a mock at this time")),
                effectOf(() => false),
                effectOf(() => FSharpResult<string, string>.NewOk("MOCK-SID")),
                effectOf(() => FSharpResult<bool, string>.NewOk(true)),
                effectFunc((string _) => FSharpResult<bool, string>.NewOk(true)));

            /// <summary>
            /// Domain-only test environment: token requests fail as they would for a non-Azure
            /// client. Session information and remote state come from the real WTS calls, so these
            /// two entries depend on the machine running the tests.
            /// </summary>
            public static UserEnvironment domain_mock => new UserEnvironment(
                effectOf(() => DirectoryUserJoinType.DomainJoined),
                effectFunc((DirectoryUserJoinType _) => FSharpResult<bool, string>.NewOk(true)),
                effectFunc((DirectoryUserJoinType _) => FSharpResult<DirectoryUser, string>.NewOk(DomainDirectoryUserMock)),
                effectFunc((Tuple<DirectoryUserJoinType, string, string> _) => FSharpResult<AzureToken, AzureTokenError>.NewError(AzureTokenError.NewErrorMsg("Not an Azure client"))),
                effectFunc((Tuple<DirectoryUserJoinType, string, string> _) => FSharpResult<AzureToken, AzureTokenError>.NewError(AzureTokenError.NewErrorMsg("Not an Azure client"))),
                effectFunc((string _) => true),
                effectOf(() => WTSFunctions.QueryCurrentUserInformation().ToFSharp()),
                effectOf(() => GetCurrentSessionRemoteState<Unit>(null)),
                effectOf(() => FSharpResult<string, string>.NewOk("MOCK-DOMAIN-SID")),
                effectOf(() => FSharpResult<bool, string>.NewOk(true)),
                effectFunc((string _) => FSharpResult<bool, string>.NewOk(true)));

            /// <summary>
            /// Hybrid test environment. The interactive token entry marks its token as obtained
            /// interactively and the silent one does not, so the two paths can be told apart by
            /// ObtainedInteractively.
            /// </summary>
            public static UserEnvironment hybrid_mock => new UserEnvironment(
                effectOf(() => DirectoryUserJoinType.HybridADJoined),
                effectFunc((DirectoryUserJoinType _) => FSharpResult<bool, string>.NewOk(true)),
                effectFunc((DirectoryUserJoinType _) => FSharpResult<DirectoryUser, string>.NewOk(HybridDirectoryUserMock)),
                effectFunc((Tuple<DirectoryUserJoinType, string, string> _) => FSharpResult<AzureToken, AzureTokenError>.NewOk(new AzureToken("azureTestAccessToken", "azureTestRefreshToken", false))),
                effectFunc((Tuple<DirectoryUserJoinType, string, string> _) => FSharpResult<AzureToken, AzureTokenError>.NewOk(new AzureToken("azureTestAccessToken", "azureTestRefreshToken", true))),
                effectFunc((string _) => true),
                effectOf(() => FSharpResult<WTSSession, string>.NewError("Not accessible in a mock at this time")),
                effectOf(() => false),
                effectOf(() => FSharpResult<string, string>.NewOk("MOCK-HYBRID-SID")),
                effectOf(() => FSharpResult<bool, string>.NewOk(true)),
                effectFunc((string _) => FSharpResult<bool, string>.NewOk(true)));

            /// <summary>
            /// Azure-only test environment, the same as hybrid_mock except for the join type, the
            /// user fixture and the SID text.
            /// </summary>
            public static UserEnvironment azure_mock => new UserEnvironment(
                effectOf(() => DirectoryUserJoinType.AzureADJoined),
                effectFunc((DirectoryUserJoinType _) => FSharpResult<bool, string>.NewOk(true)),
                effectFunc((DirectoryUserJoinType _) => FSharpResult<DirectoryUser, string>.NewOk(AzureOnlyDirectoryUserMock)),
                effectFunc((Tuple<DirectoryUserJoinType, string, string> _) => FSharpResult<AzureToken, AzureTokenError>.NewOk(new AzureToken("azureTestAccessToken", "azureTestRefreshToken", false))),
                effectFunc((Tuple<DirectoryUserJoinType, string, string> _) => FSharpResult<AzureToken, AzureTokenError>.NewOk(new AzureToken("azureTestAccessToken", "azureTestRefreshToken", true))),
                effectFunc((string _) => true),
                effectOf(() => FSharpResult<WTSSession, string>.NewError("Not accessible in a mock at this time")),
                effectOf(() => false),
                effectOf(() => FSharpResult<string, string>.NewOk("MOCK-AZURE-SID")),
                effectOf(() => FSharpResult<bool, string>.NewOk(true)),
                effectFunc((string _) => FSharpResult<bool, string>.NewOk(true)));

        }
        
        /// <summary>
        /// Completes a DirectoryUser once identity, user name, SID and UPN are known. upnAvailable
        /// must be Ok; GatherUserInfo returns early on an Error. The three domain fields are filled
        /// only for domain and hybrid users. The tenant id is fetched before the device id, so a
        /// tenant failure returns without querying the device. The token is always None here.
        /// </summary>
        internal static FSharpResult<DirectoryUser, string> BuildDirectoryUser(DirectoryUserJoinType joinType, string username, string sid, FSharpResult<string, string> upnAvailable, Unit unitVar)
        {
            var upn = upnAvailable.ResultValue;
            Log.Write("DL Enrollment: " + "upn=" + upn);

            var inDomain = joinType.IsDomainJoined || joinType.IsHybridADJoined;

            FSharpOption<string> dn = null;
            if (inDomain)
            {
                // No try block here, so an exception from UserPrincipal.Current propagates out of
                // this method, unlike the host-domain lookup below.
                var distinguishedName = UserPrincipal.Current.DistinguishedName;
                Log.Write("DL Enrollment: " + "dn = " + distinguishedName);
                dn = FSharpOption<string>.Some(distinguishedName);
            }

            FSharpOption<string> domain = null;
            if (inDomain)
            {
                // Lower-cased with the invariant culture so the stored value does not depend on
                // the current culture.
                var domainName = System.Environment.UserDomainName.ToLowerInvariant();
                Log.Write("DL Enrollment: " + "domain = " + domainName);
                domain = FSharpOption<string>.Some(domainName);
            }

            FSharpOption<string> hostDomain = null;
            if (inDomain)
            {
                try
                {
                    // A failure here is logged and leaves hostDomain as None instead of failing
                    // the whole build.
                    var hostDomainName = System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().Name.ToLowerInvariant();
                    Log.Write("DL Enrollment: " + "hostDomain = " + hostDomainName);
                    hostDomain = FSharpOption<string>.Some(hostDomainName);
                }
                catch (Exception exc)
                {
                    Log.Write("DL Enrollment: " + "Error: Exception reading hostDomain: " + exc.Message);
                    hostDomain = null;
                }
            }

            var tenantResult = GetTenantId(joinType);
            if (tenantResult.IsError)
                return FSharpResult<DirectoryUser, string>.NewError(tenantResult.ErrorValue);
            var tenantId = tenantResult.ResultValue;
            // None is logged as an empty string.
            Log.Write("DL Enrollment: " + "tenantid = " + (tenantId != null ? tenantId.Value : ""));

            var deviceResult = GetDeviceId(joinType);
            if (deviceResult.IsError)
                return FSharpResult<DirectoryUser, string>.NewError(deviceResult.ErrorValue);
            var deviceId = deviceResult.ResultValue;
            Log.Write("DL Enrollment: " + "deviceid = " + deviceId);

            // The token argument is null, so the new record's AzureToken is None.
            return FSharpResult<DirectoryUser, string>.NewOk(new DirectoryUser(joinType, username, upn, dn, sid, domain, hostDomain, deviceId, tenantId, null));
        }
        
        /// <summary>
        /// Entry point for building the current user record. It reads the identity, logs the join
        /// type, then derives the user name, SID and UPN, and finally calls BuildDirectoryUser for
        /// domain and Azure details. Any Error along the way is returned as it is.
        /// </summary>
        public static FSharpResult<DirectoryUser, string> GatherUserInfo(DirectoryUserJoinType joinType)
        {
            var identityResult = GetCurrentWindowsIdentity(joinType);
            if (identityResult.IsError)
                return FSharpResult<DirectoryUser, string>.NewError(identityResult.ErrorValue);

            var user = identityResult.ResultValue;
            Log.Write("DL Enrollment: " + "DirectoryUserJoinType=" + joinType.ToString());

            var fullyQualifiedName = user.Name;
            Log.Write("DL Enrollment: " + "fullyQualifiedName=" + fullyQualifiedName);

            var username = fullyQualifiedName.Split('\\')[1];
            Log.Write("DL Enrollment: " + "username=" + username);

            // User is the SecurityIdentifier of the identity, and Value is its string form
            // beginning with "S-".
            var sid = user.User.Value;
            Log.Write("DL Enrollment: " + "sid=" + sid);

            var upnResult = GetUpn(joinType);
            if (upnResult.IsError)
                return FSharpResult<DirectoryUser, string>.NewError(upnResult.ErrorValue);

            return BuildDirectoryUser(joinType, username, sid, upnResult, null);
        }

        /// <summary>
        /// Asks WTS whether the current session is remote; a failed query is logged and treated as
        /// a local session (false). The argument is ignored.
        /// </summary>
        public static bool GetCurrentSessionRemoteState<a>(a unit)
        {
            var result = WTSFunctions.IsCurrentUserSessionRemote().ToFSharp();
            if (!result.IsError)
                return result.ResultValue;

            Log.Write("unable to obtain remote state so returning false Error: " + result.ErrorValue);
            return false;
        }

        public static bool MatchesCurrentUser(string upn)
        {
            var joinType = GetDirectoryUserJoinType<Unit>(null);
            var upnResult = GetUpn(joinType);
            if (upnResult.IsError)
            {
                Log.Write("unable to obtain current user principal name when trying to match upn = " + upn + "  Error: " + upnResult.ErrorValue);
                return false;
            }

            var currentUpn = upnResult.ResultValue;
            if (!string.Equals(upn, currentUpn, StringComparison.CurrentCultureIgnoreCase))
            {
                Log.Write("Provided upn '" + upn + "' does not match current user '" + currentUpn + "'");
                return false;
            }
            return true;
        }
    }

}
