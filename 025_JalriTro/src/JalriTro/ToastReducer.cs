/*
 * Decides where each toast is shown and tracks whether the main window is active. A ShowToast
 * request is either re-dispatched as an inline toast action or handed to the environment's
 * external toast effect. The lens and prism narrow the state and actions to the inline toast part,
 * so the inline reducer can be pulled back and composed with the base reducer.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using static DaldaBex.Reducer;
using KmEnvironment;
using static DaldaBex.Optics;
using static DaldaBex.Effect;
using JalriTro.Utils;
using static EltaRio.Notifications;
using System;
using static Utils.F;

namespace JalriTro
{
    public static class ToastReducer {
	/// <summary>
	/// Starts with the main window inactive, so Auto toasts go external until SetIsMainWindowActive
	/// reports true.
	/// </summary>
	public static ToastState mkToastState {
	    get =>
		new ToastState(false, InlineToastReducer.mkInlineToastState);
	}
	public static Reducer<ToastState, ToastAction> baseToastReducer => Reduce((ToastState state, ToastAction action) => {
	    switch(action) {
		case ToastAction.ShowToast a: {
		    var t = a.item;
		    
		    // InternalToast is always inline, and AutoLocation is inline only while the main
		    // window is active. For example, an Auto toast with MainWindowActive false goes
		    // external, as does any other location.
		    if (t.Location.Equals(ToastLocation.InternalToast) ||
			(t.Location.Equals(ToastLocation.AutoLocation) && state.MainWindowActive)) {
			// Re-dispatching as InlineToast lets the composed inline reducer handle the display.
			return Pair(state, FSharpList<Effect<ToastAction>>.Cons(
					pureEffect((ToastAction) ToastAction.NewInlineToast(InlineToastAction.NewShowInline(t))),
					FSharpList<Effect<ToastAction>>.Empty));
		    } else {
			return Pair(state, FSharpList<Effect<ToastAction>>.Cons(
					KmEnvironment.Environment.Current.kmc.externalToast.Invoke(t).map<ToastAction>(new Converter<Nothing, ToastAction>(x => throw new Exception("never called"))),
					FSharpList<Effect<ToastAction>>.Empty));
		    }
		}		    
		case ToastAction.SetIsMainWindowActive a:
		    return Pair(new ToastState(a.item, state.InlineState),
				FSharpList<Effect<ToastAction>>.Empty);
		// handled elsewhere
		case ToastAction.InlineToast a:
		    return Pair(state, FSharpList<Effect<ToastAction>>.Empty);
		default:
		    return Pair(state, FSharpList<Effect<ToastAction>>.Empty);
	    }});

	/// <summary>
	/// Setting keeps MainWindowActive and replaces only the inline state.
	/// </summary>
	public static LensP<ToastState, ToastState, InlineToastState, InlineToastState> _InlineToastState {
	    get => Lens(
		          (ToastState s) => s.InlineState,
			  (InlineToastState a) => (ToastState s) => new ToastState(s.MainWindowActive, a));
	}
	/// <summary>
	/// Matching returns Right only for InlineToast; every other action comes back as Left
	/// unchanged, so the pulled-back reducer skips it.
	/// </summary>
	public static PrismP<ToastAction, ToastAction, InlineToastAction, InlineToastAction> _InlineToastAction {
	    get => Prism((InlineToastAction Item) => ToastAction.NewInlineToast(Item),
			 (ToastAction s) => s is ToastAction.InlineToast a
			     ? Either<ToastAction, InlineToastAction>.NewRight(a.item)
			     : Either<ToastAction, InlineToastAction>.NewLeft(s));
	}

	public static Reducer<ToastState, ToastAction> toastReducer {
	    get => baseToastReducer.Compose(
		InlineToastReducer.inlineToastReducer.Pullback(_InlineToastState, _InlineToastAction));
	}
    }
    
}
