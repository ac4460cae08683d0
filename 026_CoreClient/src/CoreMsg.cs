using System.Collections;
using Microsoft.FSharp.Core;
using static EltaRio.Basic;

namespace CoreClient
{

    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class CoreMsg
    {
        /// <summary>
        /// Continues an ordering whose earlier fields were compared elsewhere. A positive n (this
        /// record already sorts after obj) is returned at once; zero or a negative n falls through,
        /// so a negative earlier result is discarded and the later fields decide.
        /// </summary>
        internal static int CompareHandleUrlRest(HandleUrl @this, HandleUrl obj, int n, Unit unitVar)
        {
            if (n > 0)
            {
                return n;
            }

            int num;
            // The comparer fetched here and before each later field is never passed on.
            // TrustedSource and FlowType below are compared with the generic comparer fetched on
            // their own lines.
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            // Ordinal comparison orders by UTF-16 code units, so the order is culture-independent.
            // The magnitude of the result can be any value; callers should test only its sign.
            num = string.CompareOrdinal(@this.xd, obj.xd);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int v;
            TrustedSource trustedSource = @this.xe;
            TrustedSource other = obj.xe;
            // A non-zero result from a field decides the whole ordering. Later fields are compared
            // only when every earlier one is equal.
            v = trustedSource.CompareTo(other, genericComparer);
            if (v < 0)
            {
                return v;
            }

            if (v > 0)
            {
                return v;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num2;
            FlowType flowType = @this.xf;
            FlowType other2 = obj.xf;
            num2 = flowType.CompareTo(other2, genericComparer);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            // The booleans map to 0 and 1, so the difference is -1, 0 or 1. False sorts before
            // true: false vs true gives 0 - 1 = -1.
            bool num3 = @this.xg;
            bool num4 = obj.xg;
            return (num3 ? 1 : 0) - (num4 ? 1 : 0);
        }


        /// <summary>
        /// Full ordering of HandleUrl in field order xc, xd, xe, xf, xg. The caller's comparer is
        /// passed into the TrustedSource and FlowType comparisons, so nested structural comparison
        /// uses the same comparer.
        /// </summary>
        internal static int CompareHandleUrlWith(IComparer comp, HandleUrl @this, HandleUrl objTemp, Unit unitVar)
        {
            // The first field in the ordering is xc. It takes precedence over every later field.
            int num = string.CompareOrdinal(@this.xc, objTemp.xc);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2 = string.CompareOrdinal(@this.xd, objTemp.xd);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3;
            TrustedSource trustedSource = @this.xe;
            TrustedSource other = objTemp.xe;
            // The comp argument is forwarded here instead of the generic comparer. This is the
            // only difference from CompareHandleUrlRest for these fields.
            num3 = trustedSource.CompareTo(other, comp);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            int num4;
            FlowType flowType = @this.xf;
            FlowType other2 = objTemp.xf;
            num4 = flowType.CompareTo(other2, comp);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            bool num5 = @this.xg;
            bool num6 = objTemp.xg;
            return (num5 ? 1 : 0) - (num6 ? 1 : 0);
        }


        /// <summary>
        /// Last stage of the CreateCredentialV2 ordering, comparing xv through xz. It is reached
        /// only after xr..xu compared equal in CompareCredentialRest.
        /// </summary>
        internal static int CompareCredentialTail(CreateCredentialV2 @this, CreateCredentialV2 obj, Unit unitVar)
        {
            int num;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            num = string.CompareOrdinal(@this.xv, obj.xv);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num2 = string.CompareOrdinal(@this.xw, obj.xw);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num3 = string.CompareOrdinal(@this.xx, obj.xx);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num4 = string.CompareOrdinal(@this.xy, obj.xy);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            // The last field's result is returned as is, so equal records yield 0.
            return string.CompareOrdinal(@this.xz, obj.xz);
        }


        /// <summary>
        /// Middle stage of the CreateCredentialV2 ordering (xr..xu), then the tail. As with the
        /// other Rest methods, only a positive n short-circuits; zero or negative continues.
        /// </summary>
        internal static int CompareCredentialRest(CreateCredentialV2 @this, CreateCredentialV2 obj, int n, Unit unitVar)
        {
            if (n > 0)
            {
                return n;
            }

            int num;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            num = string.CompareOrdinal(@this.xr, obj.xr);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num2 = string.CompareOrdinal(@this.xs, obj.xs);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num3 = string.CompareOrdinal(@this.xt, obj.xt);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num4 = string.CompareOrdinal(@this.xu, obj.xu);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            // Unit is passed as null, the representation used for the unit value.
            return CompareCredentialTail(@this, obj, null);
        }


        /// <summary>
        /// Same field order as CompareCredentialTail (xv..xz). Keep the two in step so both
        /// comparison paths order records identically.
        /// </summary>
        internal static int CompareCredentialTailWith(CreateCredentialV2 @this, CreateCredentialV2 objTemp, Unit unitVar)
        {
            int num = string.CompareOrdinal(@this.xv, objTemp.xv);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2 = string.CompareOrdinal(@this.xw, objTemp.xw);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3 = string.CompareOrdinal(@this.xx, objTemp.xx);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            int num4 = string.CompareOrdinal(@this.xy, objTemp.xy);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            return string.CompareOrdinal(@this.xz, objTemp.xz);
        }


        /// <summary>
        /// Counterpart of CompareCredentialRest for the path that supplies its own comparer. It
        /// compares only strings, so it never uses that comparer.
        /// </summary>
        internal static int CompareCredentialRestWith(CreateCredentialV2 @this, CreateCredentialV2 objTemp, int n, Unit unitVar)
        {
            if (n > 0)
            {
                return n;
            }

            int num = string.CompareOrdinal(@this.xr, objTemp.xr);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2 = string.CompareOrdinal(@this.xs, objTemp.xs);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3 = string.CompareOrdinal(@this.xt, objTemp.xt);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            int num4 = string.CompareOrdinal(@this.xu, objTemp.xu);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            return CompareCredentialTailWith(@this, objTemp, null);
        }


        /// <summary>
        /// Field-by-field equality over xr..xz, skipping xq. string.Equals treats two nulls as
        /// equal and a null and a non-null as different.
        /// </summary>
        internal static bool EqualsCredentialRest(CreateCredentialV2 @this, CreateCredentialV2 obj, Unit unitVar)
        {
            if (string.Equals(@this.xr, obj.xr))
            {
                if (string.Equals(@this.xs, obj.xs))
                {
                    if (string.Equals(@this.xt, obj.xt))
                    {
                        if (string.Equals(@this.xu, obj.xu))
                        {
                            if (string.Equals(@this.xv, obj.xv))
                            {
                                if (string.Equals(@this.xw, obj.xw))
                                {
                                    if (string.Equals(@this.xx, obj.xx))
                                    {
                                        if (string.Equals(@this.xy, obj.xy))
                                        {
                                            return string.Equals(@this.xz, obj.xz);
                                        }

                                        return false;
                                    }

                                    return false;
                                }

                                return false;
                            }

                            return false;
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return false;
        }


        /// <summary>
        /// Equality over every string field xq..xz, stopping at the first mismatch. Any field added
        /// to the record must be added here and to the hash, or equal records may hash differently.
        /// </summary>
        internal static bool EqualsCredential(CreateCredentialV2 @this, CreateCredentialV2 obj, Unit unitVar)
        {
            if (string.Equals(@this.xq, obj.xq))
            {
                if (string.Equals(@this.xr, obj.xr))
                {
                    if (string.Equals(@this.xs, obj.xs))
                    {
                        if (string.Equals(@this.xt, obj.xt))
                        {
                            if (string.Equals(@this.xu, obj.xu))
                            {
                                if (string.Equals(@this.xv, obj.xv))
                                {
                                    if (string.Equals(@this.xw, obj.xw))
                                    {
                                        if (string.Equals(@this.xx, obj.xx))
                                        {
                                            if (string.Equals(@this.xy, obj.xy))
                                            {
                                                return string.Equals(@this.xz, obj.xz);
                                            }

                                            return false;
                                        }

                                        return false;
                                    }

                                    return false;
                                }

                                return false;
                            }

                            return false;
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return false;
        }


        /// <summary>
        /// Orders ConfigureGit by yn, yo, then the flags yp, yq and yr. Each flag places false
        /// before true.
        /// </summary>
        internal static int CompareConfigureGit(ConfigureGit @this, ConfigureGit obj, Unit unitVar)
        {
            int num;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            num = string.CompareOrdinal(@this.yn, obj.yn);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num2 = string.CompareOrdinal(@this.yo, obj.yo);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num3;
            bool num4 = @this.yp;
            bool num5 = obj.yp;
            // num4 and num5 are reused for the later flags yq and yr. The same subtraction yields
            // -1, 0 or 1 each time.
            num3 = (num4 ? 1 : 0) - (num5 ? 1 : 0);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            num4 = @this.yq;
            num5 = obj.yq;
            int num6 = (num4 ? 1 : 0) - (num5 ? 1 : 0);
            if (num6 < 0)
            {
                return num6;
            }

            if (num6 > 0)
            {
                return num6;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            num4 = @this.yr;
            num5 = obj.yr;
            return (num4 ? 1 : 0) - (num5 ? 1 : 0);
        }


        /// <summary>
        /// Must keep the same field order and flag handling as CompareConfigureGit.
        /// </summary>
        internal static int CompareConfigureGitWith(ConfigureGit @this, ConfigureGit objTemp, Unit unitVar)
        {
            int num = string.CompareOrdinal(@this.yn, objTemp.yn);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2 = string.CompareOrdinal(@this.yo, objTemp.yo);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3;
            bool num4 = @this.yp;
            bool num5 = objTemp.yp;
            num3 = (num4 ? 1 : 0) - (num5 ? 1 : 0);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            num4 = @this.yq;
            num5 = objTemp.yq;
            int num6 = (num4 ? 1 : 0) - (num5 ? 1 : 0);
            if (num6 < 0)
            {
                return num6;
            }

            if (num6 > 0)
            {
                return num6;
            }

            num4 = @this.yr;
            num5 = objTemp.yr;
            return (num4 ? 1 : 0) - (num5 ? 1 : 0);
        }


        /// <summary>
        /// Orders DlEnroll by zl, zm, zn, zo, zp ordinally. The first unequal field decides.
        /// </summary>
        internal static int CompareDlEnroll(DlEnroll @this, DlEnroll obj, Unit unitVar)
        {
            int num;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            num = string.CompareOrdinal(@this.zl, obj.zl);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num2 = string.CompareOrdinal(@this.zm, obj.zm);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num3 = string.CompareOrdinal(@this.zn, obj.zn);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num4 = string.CompareOrdinal(@this.zo, obj.zo);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            return string.CompareOrdinal(@this.zp, obj.zp);
        }


        /// <summary>
        /// Mirror of CompareDlEnroll. Any change to one must be made to the other.
        /// </summary>
        internal static int CompareDlEnrollWith(DlEnroll @this, DlEnroll objTemp, Unit unitVar)
        {
            int num = string.CompareOrdinal(@this.zl, objTemp.zl);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2 = string.CompareOrdinal(@this.zm, objTemp.zm);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3 = string.CompareOrdinal(@this.zn, objTemp.zn);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            int num4 = string.CompareOrdinal(@this.zo, objTemp.zo);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            return string.CompareOrdinal(@this.zp, objTemp.zp);
        }


        /// <summary>
        /// Combines the field hashes in reverse field order (zp first, zl last). The order matters:
        /// swapping two fields' values changes the result.
        /// </summary>
        internal static int HashDlEnroll(DlEnroll @this, Unit unitVar)
        {
            int num = 0;
            // -1640531527 is 0x9E3779B9 read as a signed int. Each step is num = 0x9E3779B9 + h +
            // (num << 6) + (num >> 2), and int arithmetic wraps on overflow without throwing.
            int num2 = -1640531527;
            string text = @this.zp;
            // A null field contributes 0, so a null and a field whose hash is 0 combine the same
            // way. For the first field, num starts at 0, so the result is -1640531527 + h.
            int num3 = (text != null) ? text.GetHashCode() : 0;
            // num >> 2 is an arithmetic shift, so a negative running hash keeps its sign bits.
            num = num2 + (num3 + ((num << 6) + (num >> 2)));
            int num4 = -1640531527;
            text = @this.zo;
            int num5 = (text != null) ? text.GetHashCode() : 0;
            num = num4 + (num5 + ((num << 6) + (num >> 2)));
            int num6 = -1640531527;
            text = @this.zn;
            int num7 = (text != null) ? text.GetHashCode() : 0;
            num = num6 + (num7 + ((num << 6) + (num >> 2)));
            int num8 = -1640531527;
            text = @this.zm;
            int num9 = (text != null) ? text.GetHashCode() : 0;
            num = num8 + (num9 + ((num << 6) + (num >> 2)));
            int num10 = -1640531527;
            text = @this.zl;
            int num11 = (text != null) ? text.GetHashCode() : 0;
            // string.GetHashCode is randomized per process in .NET. The result must not be stored
            // or compared across runs.
            num = num10 + (num11 + ((num << 6) + (num >> 2)));
            return num;
        }


        /// <summary>
        /// Last stage of the ModernWDLEnroll ordering, comparing aab..aaf.
        /// </summary>
        internal static int CompareModernEnrollTail(ModernWDLEnroll @this, ModernWDLEnroll obj, Unit unitVar)
        {
            int num;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            num = string.CompareOrdinal(@this.aab, obj.aab);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num2 = string.CompareOrdinal(@this.aac, obj.aac);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num3 = string.CompareOrdinal(@this.aad, obj.aad);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num4 = string.CompareOrdinal(@this.aae, obj.aae);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            return string.CompareOrdinal(@this.aaf, obj.aaf);
        }


        /// <summary>
        /// Middle stage (zx..aaa), then the tail. The first field zw is handled by whatever
        /// produced n; only a positive n ends early.
        /// </summary>
        internal static int CompareModernEnrollRest(ModernWDLEnroll @this, ModernWDLEnroll obj, int n, Unit unitVar)
        {
            if (n > 0)
            {
                return n;
            }

            int num;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            num = string.CompareOrdinal(@this.zx, obj.zx);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num2 = string.CompareOrdinal(@this.zy, obj.zy);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num3 = string.CompareOrdinal(@this.zz, obj.zz);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num4 = string.CompareOrdinal(@this.aaa, obj.aaa);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            return CompareModernEnrollTail(@this, obj, null);
        }


        /// <summary>
        /// Same field order as CompareModernEnrollTail, kept in step with it.
        /// </summary>
        internal static int CompareModernEnrollTailWith(ModernWDLEnroll @this, ModernWDLEnroll objTemp, Unit unitVar)
        {
            int num = string.CompareOrdinal(@this.aab, objTemp.aab);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2 = string.CompareOrdinal(@this.aac, objTemp.aac);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3 = string.CompareOrdinal(@this.aad, objTemp.aad);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            int num4 = string.CompareOrdinal(@this.aae, objTemp.aae);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            return string.CompareOrdinal(@this.aaf, objTemp.aaf);
        }


        /// <summary>
        /// Counterpart of CompareModernEnrollRest for the comparer-supplied path. It compares only
        /// strings.
        /// </summary>
        internal static int CompareModernEnrollRestWith(ModernWDLEnroll @this, ModernWDLEnroll objTemp, int n, Unit unitVar)
        {
            if (n > 0)
            {
                return n;
            }

            int num = string.CompareOrdinal(@this.zx, objTemp.zx);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2 = string.CompareOrdinal(@this.zy, objTemp.zy);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3 = string.CompareOrdinal(@this.zz, objTemp.zz);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            int num4 = string.CompareOrdinal(@this.aaa, objTemp.aaa);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            return CompareModernEnrollTailWith(@this, objTemp, null);
        }



        /// <summary>
        /// Hashes all eleven string fields from aaf back to zw, using the same mixing step as
        /// HashDlEnroll. It covers the same fields as EqualsModernEnroll, so equal records hash
        /// alike.
        /// </summary>
        internal static int HashModernEnroll(ModernWDLEnroll @this, Unit unitVar)
        {
            int num = 0;
            int num2 = -1640531527;
            string text = @this.aaf;
            int num3 = (text != null) ? text.GetHashCode() : 0;
            num = num2 + (num3 + ((num << 6) + (num >> 2)));
            int num4 = -1640531527;
            text = @this.aae;
            int num5 = (text != null) ? text.GetHashCode() : 0;
            num = num4 + (num5 + ((num << 6) + (num >> 2)));
            int num6 = -1640531527;
            text = @this.aad;
            int num7 = (text != null) ? text.GetHashCode() : 0;
            num = num6 + (num7 + ((num << 6) + (num >> 2)));
            int num8 = -1640531527;
            text = @this.aac;
            int num9 = (text != null) ? text.GetHashCode() : 0;
            num = num8 + (num9 + ((num << 6) + (num >> 2)));
            int num10 = -1640531527;
            text = @this.aab;
            int num11 = (text != null) ? text.GetHashCode() : 0;
            num = num10 + (num11 + ((num << 6) + (num >> 2)));
            int num12 = -1640531527;
            text = @this.aaa;
            int num13 = (text != null) ? text.GetHashCode() : 0;
            num = num12 + (num13 + ((num << 6) + (num >> 2)));
            int num14 = -1640531527;
            text = @this.zz;
            int num15 = (text != null) ? text.GetHashCode() : 0;
            num = num14 + (num15 + ((num << 6) + (num >> 2)));
            int num16 = -1640531527;
            text = @this.zy;
            int num17 = (text != null) ? text.GetHashCode() : 0;
            num = num16 + (num17 + ((num << 6) + (num >> 2)));
            int num18 = -1640531527;
            text = @this.zx;
            int num19 = (text != null) ? text.GetHashCode() : 0;
            num = num18 + (num19 + ((num << 6) + (num >> 2)));
            int num20 = -1640531527;
            text = @this.zw;
            int num21 = (text != null) ? text.GetHashCode() : 0;
            num = num20 + (num21 + ((num << 6) + (num >> 2)));
            return num;
        }


        /// <summary>
        /// Equality over zx..aaf, leaving out zw. A caller must check zw separately to get full
        /// record equality.
        /// </summary>
        internal static bool EqualsModernEnrollRest(ModernWDLEnroll @this, ModernWDLEnroll obj, Unit unitVar)
        {
            if (string.Equals(@this.zx, obj.zx))
            {
                if (string.Equals(@this.zy, obj.zy))
                {
                    if (string.Equals(@this.zz, obj.zz))
                    {
                        if (string.Equals(@this.aaa, obj.aaa))
                        {
                            if (string.Equals(@this.aab, obj.aab))
                            {
                                if (string.Equals(@this.aac, obj.aac))
                                {
                                    if (string.Equals(@this.aad, obj.aad))
                                    {
                                        if (string.Equals(@this.aae, obj.aae))
                                        {
                                            return string.Equals(@this.aaf, obj.aaf);
                                        }

                                        return false;
                                    }

                                    return false;
                                }

                                return false;
                            }

                            return false;
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return false;
        }


        /// <summary>
        /// Full ModernWDLEnroll equality, zw through aaf, ending at the first mismatch.
        /// </summary>
        internal static bool EqualsModernEnroll(ModernWDLEnroll @this, ModernWDLEnroll obj, Unit unitVar)
        {
            if (string.Equals(@this.zw, obj.zw))
            {
                if (string.Equals(@this.zx, obj.zx))
                {
                    if (string.Equals(@this.zy, obj.zy))
                    {
                        if (string.Equals(@this.zz, obj.zz))
                        {
                            if (string.Equals(@this.aaa, obj.aaa))
                            {
                                if (string.Equals(@this.aab, obj.aab))
                                {
                                    if (string.Equals(@this.aac, obj.aac))
                                    {
                                        if (string.Equals(@this.aad, obj.aad))
                                        {
                                            if (string.Equals(@this.aae, obj.aae))
                                            {
                                                return string.Equals(@this.aaf, obj.aaf);
                                            }

                                            return false;
                                        }

                                        return false;
                                    }

                                    return false;
                                }

                                return false;
                            }

                            return false;
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return false;
        }


        /// <summary>
        /// Last stage of the ClientEnvironment ordering: abe, abf, abg, the flag abh (false before
        /// true), then abi.
        /// </summary>
        internal static int CompareClientEnvironmentTail(ClientEnvironment @this, ClientEnvironment obj, Unit unitVar)
        {
            int num;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            num = string.CompareOrdinal(@this.abe, obj.abe);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num2 = string.CompareOrdinal(@this.abf, obj.abf);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num3 = string.CompareOrdinal(@this.abg, obj.abg);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num4;
            bool num5 = @this.abh;
            bool num6 = obj.abh;
            // The difference is -1, 0 or 1, so no overflow can occur.
            num4 = (num5 ? 1 : 0) - (num6 ? 1 : 0);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            return string.CompareOrdinal(@this.abi, obj.abi);
        }



        /// <summary>
        /// Middle stage over aba..abd before the tail. A positive n returns at once; otherwise the
        /// earlier result is ignored.
        /// </summary>
        internal static int CompareClientEnvironmentRest(ClientEnvironment @this, ClientEnvironment obj, int n, Unit unitVar)
        {
            if (n > 0)
            {
                return n;
            }

            int num;
            IComparer genericComparer = LanguagePrimitives.GenericComparer;
            num = string.CompareOrdinal(@this.aba, obj.aba);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num2 = string.CompareOrdinal(@this.abb, obj.abb);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num3 = string.CompareOrdinal(@this.abc, obj.abc);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            genericComparer = LanguagePrimitives.GenericComparer;
            int num4 = string.CompareOrdinal(@this.abd, obj.abd);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            return CompareClientEnvironmentTail(@this, obj, null);
        }


        /// <summary>
        /// Same field order as CompareClientEnvironmentTail, including the flag abh placed between
        /// abg and abi.
        /// </summary>
        internal static int CompareClientEnvironmentTailWith(ClientEnvironment @this, ClientEnvironment objTemp, Unit unitVar)
        {
            int num = string.CompareOrdinal(@this.abe, objTemp.abe);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2 = string.CompareOrdinal(@this.abf, objTemp.abf);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3 = string.CompareOrdinal(@this.abg, objTemp.abg);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            int num4;
            bool num5 = @this.abh;
            bool num6 = objTemp.abh;
            num4 = (num5 ? 1 : 0) - (num6 ? 1 : 0);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            return string.CompareOrdinal(@this.abi, objTemp.abi);
        }


        /// <summary>
        /// Counterpart of CompareClientEnvironmentRest that compares only strings and the flag.
        /// </summary>
        internal static int CompareClientEnvironmentRestWith(ClientEnvironment @this, ClientEnvironment objTemp, int n, Unit unitVar)
        {
            if (n > 0)
            {
                return n;
            }

            int num = string.CompareOrdinal(@this.aba, objTemp.aba);
            if (num < 0)
            {
                return num;
            }

            if (num > 0)
            {
                return num;
            }

            int num2 = string.CompareOrdinal(@this.abb, objTemp.abb);
            if (num2 < 0)
            {
                return num2;
            }

            if (num2 > 0)
            {
                return num2;
            }

            int num3 = string.CompareOrdinal(@this.abc, objTemp.abc);
            if (num3 < 0)
            {
                return num3;
            }

            if (num3 > 0)
            {
                return num3;
            }

            int num4 = string.CompareOrdinal(@this.abd, objTemp.abd);
            if (num4 < 0)
            {
                return num4;
            }

            if (num4 > 0)
            {
                return num4;
            }

            return CompareClientEnvironmentTailWith(@this, objTemp, null);
        }



        /// <summary>
        /// Equality over aba..abi. The flag abh is compared with ==, and the strings with
        /// string.Equals, where two nulls count as equal.
        /// </summary>
        internal static bool EqualsClientEnvironment(ClientEnvironment @this, ClientEnvironment obj, Unit unitVar)
        {
            if (string.Equals(@this.aba, obj.aba))
            {
                if (string.Equals(@this.abb, obj.abb))
                {
                    if (string.Equals(@this.abc, obj.abc))
                    {
                        if (string.Equals(@this.abd, obj.abd))
                        {
                            if (string.Equals(@this.abe, obj.abe))
                            {
                                if (string.Equals(@this.abf, obj.abf))
                                {
                                    if (string.Equals(@this.abg, obj.abg))
                                    {
                                        if (@this.abh == obj.abh)
                                        {
                                            return string.Equals(@this.abi, obj.abi);
                                        }

                                        return false;
                                    }

                                    return false;
                                }

                                return false;
                            }

                            return false;
                        }

                        return false;
                    }

                    return false;
                }

                return false;
            }

            return false;
        }

    }
}
