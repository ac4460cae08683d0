/*
 * Models the actions the main window can receive as a closed set of eight cases, each identified
 * by the integer in _tag (0 to 7). The four cases without data (Open, Close, NavigateHome,
 * CloseModalPopup) are shared static instances returned by properties. The four cases with data
 * (Navigate, Onboarding, ShowModalPopup, GenerateLogs) are nested subclasses created by the New*
 * methods, each holding one payload in item. Callers test the case through Tag or the Is*
 * properties, then cast to the nested class to read Item. Equality and hashing compare the tag
 * first and then the payload, so two separately created payload cases with equal items compare
 * equal, while data-less cases match on tag alone.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace JalriTro
{
    /// <summary>
    /// Base type for every case; its internal constructor keeps code outside this assembly from
    /// making instances, so each _tag stays paired with the runtime type the casts below expect.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class MainWindowAction : IEquatable<MainWindowAction>, IStructuralEquatable
    {
#nullable disable
        /// <summary>
        /// Case number fixed at construction; every switch and Is* property reads it through Tag,
        /// and the casts in Equals and GetHashCode rely on tags 2, 4, 5 and 7 belonging only to
        /// their matching nested subclass.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Tags 0, 1, 3 and 6 carry no data, so one instance each is made when the type initializes
        /// and reused by every caller; the numbers skip 2, 4 and 5 because those belong to payload
        /// cases.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly MainWindowAction _unique_Open = new MainWindowAction(0);

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly MainWindowAction _unique_Close = new MainWindowAction(1);

        /// <summary>
        /// Shared instance for tag 3, handed out by the NavigateHome property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly MainWindowAction _unique_NavigateHome = new MainWindowAction(3);

        /// <summary>
        /// Shared instance for tag 6, handed out by the CloseModalPopup property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly MainWindowAction _unique_CloseModalPopup = new MainWindowAction(6);

        [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MainWindowAction))]
        [DebuggerNonUserCode]
        internal MainWindowAction(int _tag)
        {
            // Only stores the tag; the nested subclasses pass their fixed case number here through
            // base(...).
            this._tag = _tag;
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static MainWindowAction Open
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerNonUserCode]
            get
            {
                // Returns the cached instance rather than allocating, so repeated reads give the
                // same reference.
                return MainWindowAction._unique_Open;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsOpen
        {
            [DebuggerNonUserCode]
            get
            {
                // Tests the tag rather than the runtime type, so the check works the same way for
                // singleton and subclass cases.
                return this.Tag == 0;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static MainWindowAction Close
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            [DebuggerNonUserCode]
            get
            {
                return MainWindowAction._unique_Close;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsClose
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 1;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
        [DebuggerNonUserCode]
        public static MainWindowAction NewNavigate(MainWindowPage item)
        {
            // Each call allocates a new Navigate; item is stored as given, null included.
            return new MainWindowAction.Navigate(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNavigate
        {
            [DebuggerNonUserCode]
            get
            {
                // True only for instances built by NewNavigate, since only the Navigate
                // constructor passes 2.
                return this.Tag == 2;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static MainWindowAction NavigateHome
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            [DebuggerNonUserCode]
            get
            {
                return MainWindowAction._unique_NavigateHome;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNavigateHome
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 3;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
        [DebuggerNonUserCode]
        public static MainWindowAction NewOnboarding(OnboardingAction item)
        {
            // Allocates a fresh Onboarding case around the given OnboardingAction.
            return new MainWindowAction.Onboarding(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsOnboarding
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 4;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
        [DebuggerNonUserCode]
        public static MainWindowAction NewShowModalPopup(ModalPopup item)
        {
            // Allocates a fresh ShowModalPopup case around the given ModalPopup.
            return new MainWindowAction.ShowModalPopup(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsShowModalPopup
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 5;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static MainWindowAction CloseModalPopup
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            [DebuggerNonUserCode]
            get
            {
                return MainWindowAction._unique_CloseModalPopup;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsCloseModalPopup
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 6;
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
        [DebuggerNonUserCode]
        public static MainWindowAction NewGenerateLogs(GenerateLogsEvent item)
        {
            // Allocates a fresh GenerateLogs case around the given GenerateLogsEvent.
            return new MainWindowAction.GenerateLogs(item);
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsGenerateLogs
        {
            [DebuggerNonUserCode]
            get
            {
                return this.Tag == 7;
            }
        }

        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get
            {
                // Values run 0 through 7 in the order the cases are declared, matching the numbers
                // in the CompilationMapping attributes.
                return this._tag;
            }
        }

        /// <summary>
        /// Text the debugger shows for an instance, produced by FSharp.Core's structured printer
        /// with the %+0.8A format.
        /// </summary>
        [DebuggerNonUserCode]
        internal object __DebugDisplay() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<MainWindowAction, string>>(new PrintfFormat<FSharpFunc<MainWindowAction, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);

        /// <summary>
        /// Uses the same printer with %+A, so the string names the case and prints any payload.
        /// </summary>
        public override string ToString() => ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<MainWindowAction, string>>(new PrintfFormat<FSharpFunc<MainWindowAction, string>, Unit, string, string, MainWindowAction>("%+A")).Invoke(this);

        /// <summary>
        /// Payload cases mix the tag into the item's comparer-aware hash; data-less cases hash to
        /// their tag, so Open gives 0 and CloseModalPopup gives 6.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this == null)
                return 0;
            int num = 0;
            switch (this.Tag)
            {
                case 2:
                    // The cast is valid because tag 2 is set only by the Navigate constructor.
                    MainWindowAction.Navigate navigate = (MainWindowAction.Navigate)this;
                    num = 2;
                    // With num = 2, (2 << 6) + (2 >> 2) is 128 + 0 = 128, so an item hash of 10
                    // gives -1640531527 + 138 = -1640531389; tags 4, 5 and 7 add 257, 321 and 449
                    // in the same place.
                    num = -1640531527 + (navigate.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                case 4:
                    MainWindowAction.Onboarding onboarding = (MainWindowAction.Onboarding)this;
                    num = 4;
                    num = -1640531527 + (onboarding.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                case 5:
                    MainWindowAction.ShowModalPopup showModalPopup = (MainWindowAction.ShowModalPopup)this;
                    num = 5;
                    num = -1640531527 + (showModalPopup.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                case 7:
                    MainWindowAction.GenerateLogs generateLogs = (MainWindowAction.GenerateLogs)this;
                    num = 7;
                    num = -1640531527 + (generateLogs.item.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                    return num;
                default:
                    // Tags 0, 1, 3 and 6 land here; returning the tag keeps the hash consistent
                    // with Equals, which treats same-tag data-less cases as equal.
                    return this._tag;
            }
        }

        /// <summary>
        /// Passes FSharp.Core's generic equality comparer, so the parameterless hash follows the
        /// same structural path as the overload above.
        /// </summary>
        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Structural equality under a caller-supplied comparer, used when this value sits inside
        /// collections or other structural types.
        /// </summary>
        public bool Equals(MainWindowAction obj, IEqualityComparer comp)
        {
            if (this == null)
                return obj == null;
            // Differing tags are unequal at once; once the tags match, both sides are the same
            // case, which makes the paired casts below safe.
            if (obj == null || this._tag != obj._tag)
                return false;
            switch (this.Tag)
            {
                case 0:
                case 1:
                case 3:
                case 6:
                    return true;
                case 2:
                    MainWindowPage mainWindowPage = ((MainWindowAction.Navigate)this).item;
                    MainWindowPage first = ((MainWindowAction.Navigate)obj).item;
                    // A null payload equals only another null payload; otherwise the item's own
                    // comparer-aware Equals decides.
                    return ((object)mainWindowPage == null) ? ((object)first == null) : mainWindowPage.Equals(first, comp);
                case 4:
                    OnboardingAction onboardingAction = ((MainWindowAction.Onboarding)this).item;
                    OnboardingAction second1 = ((MainWindowAction.Onboarding)obj).item;
                    return ((object)onboardingAction == null) ? ((object)second1 == null) : onboardingAction.Equals(second1, comp);
                case 5:
                    ModalPopup modalPopup = ((MainWindowAction.ShowModalPopup)this).item;
                    ModalPopup second2 = ((MainWindowAction.ShowModalPopup)obj).item;
                    return ((object)modalPopup == null) ? ((object)second2 == null) : modalPopup.Equals(second2, comp);
                case 7:
                    GenerateLogsEvent generateLogsEvent = ((MainWindowAction.GenerateLogs)this).item;
                    GenerateLogsEvent second3 = ((MainWindowAction.GenerateLogs)obj).item;
                    return ((object)generateLogsEvent == null) ? ((object)second3 == null) : generateLogsEvent.Equals(second3, comp);
                default:
                    // Reached only for a tag outside the listed cases, which the constructors here
                    // never set; such instances count as equal once their tags match.
                    return true;
            }
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            // A non-MainWindowAction argument becomes null through the as cast and so compares
            // unequal.
            return this.Equals(obj as MainWindowAction, comp);
        }

        /// <summary>
        /// Follows the same tag-then-payload order as the comparer form, but each payload is
        /// compared through its own Equals overload with no comparer.
        /// </summary>
        public bool Equals(MainWindowAction obj)
        {
            if (this == null)
                return obj == null;
            if (obj == null || this._tag != obj._tag)
                return false;
            switch (this.Tag)
            {
                case 0:
                case 1:
                case 3:
                case 6:
                    return true;
                case 2:
                    // Tag equality has already proved obj is also a Navigate, so the second cast
                    // cannot fail.
                    return ((MainWindowAction.Navigate)this).item.Equals(((MainWindowAction.Navigate)obj).item);
                case 4:
                    return ((MainWindowAction.Onboarding)this).item.Equals(((MainWindowAction.Onboarding)obj).item);
                case 5:
                    return ((MainWindowAction.ShowModalPopup)this).item.Equals(((MainWindowAction.ShowModalPopup)obj).item);
                case 7:
                    return ((MainWindowAction.GenerateLogs)this).item.Equals(((MainWindowAction.GenerateLogs)obj).item);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Object equality routes to the typed overload, so both entry points give the same answer.
        /// </summary>
        public sealed override bool Equals(object obj) => this.Equals(obj as MainWindowAction);

        /// <summary>
        /// Case 2, carrying the MainWindowPage to navigate to; outside this assembly it is created
        /// only through NewNavigate.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(MainWindowAction.NavigateDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Navigate : MainWindowAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly MainWindowPage item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MainWindowAction))]
            [DebuggerNonUserCode]
            internal Navigate(MainWindowPage item) : base(2)
            {
                this.item = item;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public MainWindowPage Item
            {
                [DebuggerNonUserCode] get => this.item;
            }
        }

        /// <summary>
        /// Case 4, wrapping an OnboardingAction; same shape as Navigate, with tag 4 passed to the
        /// base.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(MainWindowAction.OnboardingDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class Onboarding : MainWindowAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly OnboardingAction item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MainWindowAction))]
            [DebuggerNonUserCode]
            internal Onboarding(OnboardingAction item) : base(4)
            {
                this.item = item;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            public OnboardingAction Item
            {
                [DebuggerNonUserCode] get => this.item;
            }
        }

        /// <summary>
        /// Case 5, wrapping the ModalPopup to display; created through NewShowModalPopup.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(MainWindowAction.ShowModalPopupDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class ShowModalPopup : MainWindowAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly ModalPopup item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MainWindowAction))]
            [DebuggerNonUserCode]
            internal ShowModalPopup(ModalPopup item) : base(5)
            {
                this.item = item;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            public ModalPopup Item
            {
                [DebuggerNonUserCode] get => this.item;
            }
        }

        /// <summary>
        /// Case 7, wrapping a GenerateLogsEvent; created through NewGenerateLogs.
        /// </summary>
        [Serializable]
        [DebuggerTypeProxy(typeof(MainWindowAction.GenerateLogsDebugView))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class GenerateLogs : MainWindowAction
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly GenerateLogsEvent item;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MainWindowAction))]
            [DebuggerNonUserCode]
            internal GenerateLogs(GenerateLogsEvent item) : base(7)
            {
                this.item = item;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            public GenerateLogsEvent Item
            {
                [DebuggerNonUserCode] get => this.item;
            }
        }

        /// <summary>
        /// Proxy the debugger builds through the DebuggerTypeProxy attribute on Navigate; it keeps
        /// the instance and exposes only Item, so the watch window shows the payload rather than
        /// _tag and item.
        /// </summary>
        internal class NavigateDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal MainWindowAction.Navigate _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MainWindowAction))]
            [DebuggerNonUserCode]
            public NavigateDebugView(MainWindowAction.Navigate obj)
            {
                // Holds the inspected case so Item can read its internal field on demand.
                this._obj = obj;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
            public MainWindowPage Item
            {
                [DebuggerNonUserCode] get => this._obj.item;
            }
        }

        /// <summary>
        /// Debugger proxy for Onboarding, exposing its OnboardingAction as Item.
        /// </summary>
        internal class OnboardingDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal MainWindowAction.Onboarding _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MainWindowAction))]
            [DebuggerNonUserCode]
            public OnboardingDebugView(MainWindowAction.Onboarding obj)
            {
                this._obj = obj;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 4, 0)]
            public OnboardingAction Item
            {
                [DebuggerNonUserCode] get => this._obj.item;
            }
        }

        /// <summary>
        /// Debugger proxy for ShowModalPopup, exposing its ModalPopup as Item.
        /// </summary>
        internal class ShowModalPopupDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal MainWindowAction.ShowModalPopup _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MainWindowAction))]
            [DebuggerNonUserCode]
            public ShowModalPopupDebugView(MainWindowAction.ShowModalPopup obj)
            {
                this._obj = obj;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
            public ModalPopup Item
            {
                [DebuggerNonUserCode] get => this._obj.item;
            }
        }

        /// <summary>
        /// Debugger proxy for GenerateLogs, exposing its GenerateLogsEvent as Item.
        /// </summary>
        internal class GenerateLogsDebugView
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal MainWindowAction.GenerateLogs _obj;

            [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(MainWindowAction))]
            [DebuggerNonUserCode]
            public GenerateLogsDebugView(MainWindowAction.GenerateLogs obj)
            {
                this._obj = obj;
            }

            [DebuggerNonUserCode]
            [CompilationMapping(SourceConstructFlags.Field, 7, 0)]
            public GenerateLogsEvent Item
            {
                // Reads the internal field directly, which this nested class can do because it
                // sits inside MainWindowAction.
                [DebuggerNonUserCode] get => this._obj.item;
            }
        }
#nullable restore
    }
}
