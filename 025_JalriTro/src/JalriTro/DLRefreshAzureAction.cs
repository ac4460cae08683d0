/*
 * Holds one of six kinds of refresh action, told apart by an integer tag. StartRefresh,
 * ValidateUser and PublishAzureCert each carry one payload in a nested subclass. RefreshComplete
 * carries a bool. ScheduleRetry and Timer have no payload and are shared single instances. Values
 * come from the New* factories or the two static properties, and can be told apart by Tag or the
 * Is* properties and read by casting to the nested subclass for Item. Equality and hashing
 * dispatch on the tag first and only then look at the payload. Text forms come from F# structured
 * printing, and the proxy classes give the debugger a view that shows Item.
 */
using ZendaLix;
using ZendaLix.ServiceMessages;
using JalriTro;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Linq.RuntimeHelpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace JalriTro
{
   /// <summary>
   /// Tags run 0 StartRefresh, 1 ValidateUser, 2 PublishAzureCert, 3 ScheduleRetry, 4 Timer, 5
   /// RefreshComplete, which is not declaration order; constructors, Is* properties, hashing and
   /// equality all hard-code these numbers, so a renumbering must touch every one of them.
   /// </summary>
   [CompilationMapping(SourceConstructFlags.SumType)]
   [Serializable]
   [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
   [DebuggerDisplay("{__DebugDisplay(),nq}")]
   public class DLRefreshAzureAction : IEquatable<DLRefreshAzureAction>, IStructuralEquatable
   {
      /// <summary>
      /// Fixed at construction and never changed; it is the only thing that tells the payload-free
      /// cases apart and the first thing equality compares.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal readonly int _tag;

      /// <summary>
      /// Single shared value for tag 3; since no other instance with that tag is created here,
      /// every ScheduleRetry obtained through the property is this same reference.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal static readonly DLRefreshAzureAction _unique_ScheduleRetry = new DLRefreshAzureAction(3);

      /// <summary>
      /// Single shared value for tag 4, returned by the Timer property, so all Timer values share
      /// one reference.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      internal static readonly DLRefreshAzureAction _unique_Timer = new DLRefreshAzureAction(4);

      /// <summary>
      /// Case with tag 0 wrapping a QueryUserEnrollmentResponse; instances are created only through
      /// NewStartRefresh because the constructor is internal.
      /// </summary>
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable]
      [DebuggerTypeProxy(typeof(StartRefreshProxy))]
      [SpecialName]
      public class StartRefresh : DLRefreshAzureAction
      {
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         internal readonly QueryUserEnrollmentResponse item;

         /// <summary>
         /// Passes tag 0 to the base constructor; this number must match the case 0 branches in
         /// GetHashCode and Equals.
         /// </summary>
         [DebuggerNonUserCode]
         [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLRefreshAzureAction))]
         internal StartRefresh(QueryUserEnrollmentResponse item) : base(0)
         {
            this.item = item;
         }

         [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
         [DebuggerNonUserCode]
         public QueryUserEnrollmentResponse Item
         {
            [DebuggerNonUserCode]
            get
            {
               return item;
            }
         }
      }

      /// <summary>
      /// Case with tag 1 wrapping a DLUserAction, whose own Equals and GetHashCode overloads are
      /// called when two ValidateUser values are compared or hashed.
      /// </summary>
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable]
      [DebuggerTypeProxy(typeof(ValidateUserProxy))]
      [SpecialName]
      public class ValidateUser : DLRefreshAzureAction
      {
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         internal readonly DLUserAction item;

         /// <summary>
         /// Passes tag 1 to the base constructor, matching IsValidateUser and the case 1 branches
         /// below.
         /// </summary>
         [DebuggerNonUserCode]
         [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLRefreshAzureAction))]
         internal ValidateUser(DLUserAction item) : base(1)
         {
            this.item = item;
         }

         [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
         [DebuggerNonUserCode]
         public DLUserAction Item
         {
            [DebuggerNonUserCode]
            get
            {
               return item;
            }
         }
      }

      /// <summary>
      /// Returns the shared instance rather than a new object, so no allocation happens per use.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public static DLRefreshAzureAction ScheduleRetry
      {
         [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
         [DebuggerNonUserCode]
         get
         {
            return _unique_ScheduleRetry;
         }
      }

      /// <summary>
      /// Checks the tag field directly, so the answer does not depend on the runtime subclass.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsScheduleRetry
      {
         [DebuggerNonUserCode]
         get
         {
            return _tag == 3;
         }
      }

      /// <summary>
      /// Case with tag 2 wrapping a DLAzurePublishAction, compared and hashed through that type's
      /// own Equals and GetHashCode overloads.
      /// </summary>
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable]
      [DebuggerTypeProxy(typeof(PublishAzureCertProxy))]
      [SpecialName]
      public class PublishAzureCert : DLRefreshAzureAction
      {
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         internal readonly DLAzurePublishAction item;

         /// <summary>
         /// Passes tag 2 to the base constructor, matching IsPublishAzureCert and the case 2
         /// branches below.
         /// </summary>
         [DebuggerNonUserCode]
         [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLRefreshAzureAction))]
         internal PublishAzureCert(DLAzurePublishAction item) : base(2)
         {
            this.item = item;
         }

         [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
         [DebuggerNonUserCode]
         public DLAzurePublishAction Item
         {
            [DebuggerNonUserCode]
            get
            {
               return item;
            }
         }
      }

      /// <summary>
      /// Like ScheduleRetry, hands out the one shared tag 4 instance.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      public static DLRefreshAzureAction Timer
      {
         [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
         [DebuggerNonUserCode]
         get
         {
            return _unique_Timer;
         }
      }

      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsTimer
      {
         [DebuggerNonUserCode]
         get
         {
            return _tag == 4;
         }
      }

      /// <summary>
      /// Case with tag 5 carrying a bool; it is declared after Timer and gets the highest tag even
      /// though it is not the last case in the factories.
      /// </summary>
      [DebuggerDisplay("{__DebugDisplay(),nq}")]
      [Serializable]
      [DebuggerTypeProxy(typeof(RefreshCompleteProxy))]
      [SpecialName]
      public class RefreshComplete : DLRefreshAzureAction
      {
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         internal readonly bool item;

         /// <summary>
         /// Passes tag 5 to the base constructor; the hash for this case uses the bool as 1 or 0.
         /// </summary>
         [DebuggerNonUserCode]
         [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLRefreshAzureAction))]
         internal RefreshComplete(bool item) : base(5)
         {
            this.item = item;
         }

         [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
         [DebuggerNonUserCode]
         public bool Item
         {
            [DebuggerNonUserCode]
            get
            {
               return item;
            }
         }
      }

      /// <summary>
      /// Debugger view for StartRefresh that exposes only the payload, reading the internal field
      /// of the wrapped instance.
      /// </summary>
      [SpecialName]
      internal class StartRefreshProxy
      {
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         internal StartRefresh _obj;

         [DebuggerNonUserCode]
         [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLRefreshAzureAction))]
         public StartRefreshProxy(StartRefresh obj)
         {
            _obj = obj;
         }

         [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
         [DebuggerNonUserCode]
         public QueryUserEnrollmentResponse Item
         {
            [DebuggerNonUserCode]
            get
            {
               return _obj.item;
            }
         }
      }

      /// <summary>
      /// Debugger view for ValidateUser, showing its DLUserAction payload.
      /// </summary>
      [SpecialName]
      internal class ValidateUserProxy
      {
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         internal ValidateUser _obj;

         [DebuggerNonUserCode]
         [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLRefreshAzureAction))]
         public ValidateUserProxy(ValidateUser obj)
         {
            _obj = obj;
         }

         [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
         [DebuggerNonUserCode]
         public DLUserAction Item
         {
            [DebuggerNonUserCode]
            get
            {
               return _obj.item;
            }
         }
      }

      /// <summary>
      /// Debugger view for PublishAzureCert, showing its DLAzurePublishAction payload.
      /// </summary>
      [SpecialName]
      internal class PublishAzureCertProxy
      {
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         internal PublishAzureCert _obj;

         [DebuggerNonUserCode]
         [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLRefreshAzureAction))]
         public PublishAzureCertProxy(PublishAzureCert obj)
         {
            _obj = obj;
         }

         [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
         [DebuggerNonUserCode]
         public DLAzurePublishAction Item
         {
            [DebuggerNonUserCode]
            get
            {
               return _obj.item;
            }
         }
      }

      /// <summary>
      /// Debugger view for RefreshComplete, showing its bool payload.
      /// </summary>
      [SpecialName]
      internal class RefreshCompleteProxy
      {
         [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
         internal RefreshComplete _obj;

         [DebuggerNonUserCode]
         [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties, typeof(DLRefreshAzureAction))]
         public RefreshCompleteProxy(RefreshComplete obj)
         {
            _obj = obj;
         }

         [CompilationMapping(SourceConstructFlags.Field, 5, 0)]
         [DebuggerNonUserCode]
         public bool Item
         {
            [DebuggerNonUserCode]
            get
            {
               return _obj.item;
            }
         }
      }

      /// <summary>
      /// Internal so that new cases or tags cannot be made outside the assembly; every subclass and
      /// both shared instances pass their fixed tag through here.
      /// </summary>
      [DynamicDependency(DynamicallyAccessedMemberTypes.PublicFields | DynamicallyAccessedMemberTypes.NonPublicFields | DynamicallyAccessedMemberTypes.PublicProperties | DynamicallyAccessedMemberTypes.NonPublicProperties | DynamicallyAccessedMemberTypes.PublicNestedTypes | DynamicallyAccessedMemberTypes.NonPublicNestedTypes, typeof(DLRefreshAzureAction))]
      [DebuggerNonUserCode]
      internal DLRefreshAzureAction(int _tag)
      {
         this._tag = _tag;
      }

      /// <summary>
      /// Allocates a new StartRefresh on each call, so two calls with the same payload give
      /// distinct references that still compare equal through Equals.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      [DebuggerNonUserCode]
      public static DLRefreshAzureAction NewStartRefresh(QueryUserEnrollmentResponse item)
      {
         return new StartRefresh(item);
      }

      /// <summary>
      /// Reads Tag, which returns the same _tag field used by IsScheduleRetry and IsTimer.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsStartRefresh
      {
         [DebuggerNonUserCode]
         get
         {
            return Tag == 0;
         }
      }

      /// <summary>
      /// Allocates a new ValidateUser around the given action.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      [DebuggerNonUserCode]
      public static DLRefreshAzureAction NewValidateUser(DLUserAction item)
      {
         return new ValidateUser(item);
      }

      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsValidateUser
      {
         [DebuggerNonUserCode]
         get
         {
            return Tag == 1;
         }
      }

      /// <summary>
      /// Allocates a new PublishAzureCert around the given action.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
      [DebuggerNonUserCode]
      public static DLRefreshAzureAction NewPublishAzureCert(DLAzurePublishAction item)
      {
         return new PublishAzureCert(item);
      }

      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsPublishAzureCert
      {
         [DebuggerNonUserCode]
         get
         {
            return Tag == 2;
         }
      }

      /// <summary>
      /// Allocates a new RefreshComplete; true and false give separate objects that are equal only
      /// to others with the same bool.
      /// </summary>
      [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
      [DebuggerNonUserCode]
      public static DLRefreshAzureAction NewRefreshComplete(bool item)
      {
         return new RefreshComplete(item);
      }

      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsRefreshComplete
      {
         [DebuggerNonUserCode]
         get
         {
            return Tag == 5;
         }
      }

      /// <summary>
      /// Public view of the tag, used by the switch statements in hashing and equality to pick the
      /// branch and the subclass to cast to.
      /// </summary>
      [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public int Tag
      {
         [DebuggerNonUserCode]
         get
         {
            return _tag;
         }
      }

      /// <summary>
      /// Supplies the text named by the DebuggerDisplay attributes above, formatting the whole
      /// value with F# structured printing using the "%+0.8A" format.
      /// </summary>
      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay()
      {
         return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DLRefreshAzureAction, string>, Unit, string, string>("%+0.8A"))
             .Invoke(this);
      }

      /// <summary>
      /// Formats with F# "%+A" structured printing, so the text names the case and shows its
      /// payload.
      /// </summary>
      public override string ToString()
      {
         return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<DLRefreshAzureAction, string>, Unit, string, string, DLRefreshAzureAction>("%+A"))
             .Invoke(this);
      }

      /// <summary>
      /// Mixes the payload hash with a value derived from the tag; for example
      /// RefreshComplete(true) has num 5, 5&lt;&lt;6 is 320 and 5&gt;&gt;2 is 1, so 321 plus 1 for
      /// true is 322, and adding -1640531527 gives -1640531205.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
         if (this != null)
         {
            int num = 0;
            // Only the four payload cases have a branch; tags 3 and 4 fall to the default.
            switch (Tag)
            {
            case 0:
               {
                  StartRefresh startRefresh = (StartRefresh)this;
                  num = 0;
                  // The StartRefresh payload is hashed through the F# generic hash with the given
                  // comparer, so structural hashing of that type is used.
                  return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, startRefresh.item) + (int)((uint)(num << 6) + (uint)(num >> 2)));
               }
            case 1:
               {
                  ValidateUser validateUser = (ValidateUser)this;
                  num = 1;
                  // The payload's own comparer-aware GetHashCode is called, which keeps hashing
                  // consistent with the comparer-aware Equals branch for case 1.
                  return -1640531527 + (validateUser.item.GetHashCode(comp) + (int)((uint)(num << 6) + (uint)(num >> 2)));
               }
            case 2:
               {
                  PublishAzureCert publishAzureCert = (PublishAzureCert)this;
                  num = 2;
                  return -1640531527 + (publishAzureCert.item.GetHashCode(comp) + (int)((uint)(num << 6) + (uint)(num >> 2)));
               }
            case 5:
               {
                  RefreshComplete refreshComplete = (RefreshComplete)this;
                  num = 5;
                  // A bool payload contributes 1 or 0 directly instead of calling any hash method.
                  return -1640531527 + ((refreshComplete.item ? 1 : 0) + (int)((uint)(num << 6) + (uint)(num >> 2)));
               }
            default:
               // Payload-free cases hash to their tag, so ScheduleRetry hashes to 3 and Timer to
               // 4.
               return _tag;
            }
         }

         return 0;
      }

      /// <summary>
      /// Sealed override that routes through the comparer overload with the F# generic equality
      /// comparer, so both paths give the same number for the same value.
      /// </summary>
      public override sealed int GetHashCode()
      {
         return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Comparer-aware equality: a null argument gives false, different tags give false, and equal
      /// tags compare the payloads with the same comparer.
      /// </summary>
      public bool Equals(DLRefreshAzureAction obj, IEqualityComparer comp)
      {
         if (this != null)
         {
            if (obj != null)
            {
               // Tags are compared before any cast, which is what makes the casts below valid:
               // both sides are known to be the same subclass.
               int num = _tag;
               int num2 = obj._tag;
               if (num == num2)
               {
                  switch (Tag)
                  {
                  case 0:
                     {
                        StartRefresh startRefresh = (StartRefresh)this;
                        StartRefresh startRefresh2 = (StartRefresh)obj;
                        // Uses the F# generic equality with the supplied comparer, so the payload
                        // is compared structurally.
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, startRefresh.item, startRefresh2.item);
                     }
                  case 1:
                     {
                        ValidateUser validateUser = (ValidateUser)this;
                        ValidateUser validateUser2 = (ValidateUser)obj;
                        DLUserAction item = validateUser.item;
                        DLUserAction item2 = validateUser2.item;
                        // Delegates to DLUserAction's own comparer-aware Equals, passing the
                        // comparer through.
                        return item.Equals(item2, comp);
                     }
                  case 2:
                     {
                        PublishAzureCert publishAzureCert = (PublishAzureCert)this;
                        PublishAzureCert publishAzureCert2 = (PublishAzureCert)obj;
                        DLAzurePublishAction item3 = publishAzureCert.item;
                        DLAzurePublishAction item4 = publishAzureCert2.item;
                        return item3.Equals(item4, comp);
                     }
                  case 5:
                     {
                        RefreshComplete refreshComplete = (RefreshComplete)this;
                        RefreshComplete refreshComplete2 = (RefreshComplete)obj;
                        // Bools are compared directly; no comparer is involved.
                        return refreshComplete.item == refreshComplete2.item;
                     }
                  default:
                     // Tags 3 and 4 carry nothing, so matching tags alone make them equal.
                     return true;
                  }
               }

               return false;
            }

            return false;
         }

         return obj == null;
      }

      /// <summary>
      /// Accepts any object; anything that is not a DLRefreshAzureAction, null included, is
      /// unequal.
      /// </summary>
      public bool Equals(object obj, IEqualityComparer comp)
      {
         if (obj is DLRefreshAzureAction dLRefreshAzureAction)
         {
            return Equals(dLRefreshAzureAction, comp);
         }

         return false;
      }

      /// <summary>
      /// Same tag-then-payload logic as the comparer overload, but each payload is compared without
      /// a comparer.
      /// </summary>
      public bool Equals(DLRefreshAzureAction obj)
      {
         if (this != null)
         {
            if (obj != null)
            {
               int num = _tag;
               int num2 = obj._tag;
               if (num == num2)
               {
                  switch (Tag)
                  {
                  case 0:
                     {
                        StartRefresh startRefresh = (StartRefresh)this;
                        StartRefresh startRefresh2 = (StartRefresh)obj;
                        // Uses F# equivalence-relation equality for the StartRefresh payload,
                        // which can treat floating-point NaN values differently from the
                        // comparer-based path.
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(startRefresh.item, startRefresh2.item);
                     }
                  case 1:
                     {
                        ValidateUser validateUser = (ValidateUser)this;
                        ValidateUser validateUser2 = (ValidateUser)obj;
                        // Calls DLUserAction's parameterless-comparer Equals rather than the
                        // comparer overload used in the other Equals.
                        return validateUser.item.Equals(validateUser2.item);
                     }
                  case 2:
                     {
                        PublishAzureCert publishAzureCert = (PublishAzureCert)this;
                        PublishAzureCert publishAzureCert2 = (PublishAzureCert)obj;
                        return publishAzureCert.item.Equals(publishAzureCert2.item);
                     }
                  case 5:
                     {
                        RefreshComplete refreshComplete = (RefreshComplete)this;
                        RefreshComplete refreshComplete2 = (RefreshComplete)obj;
                        return refreshComplete.item == refreshComplete2.item;
                     }
                  default:
                     // As in the comparer overload, payload-free cases with matching tags are
                     // equal.
                     return true;
                  }
               }

               return false;
            }

            return false;
         }

         return obj == null;
      }

      /// <summary>
      /// Sealed override so subclasses cannot change equality; it forwards to the typed Equals for
      /// matching types and returns false otherwise, null included.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
         if (obj is DLRefreshAzureAction dLRefreshAzureAction)
         {
            return Equals(dLRefreshAzureAction);
         }

         return false;
      }
   }
}
