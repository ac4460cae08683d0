/*
 * Implements a keyboard-focus marker as F# function objects. A bool property change on an element
 * turns the behavior on or off, and focus changes then add or remove a FocusAdorner on the
 * element's top-most adorner layer. When the new value is true, the element's own FocusVisualStyle
 * is cleared and a handler is subscribed to IsKeyboardFocusedChanged through an F# event wrapper.
 * When the old value was true, the system focus style is restored and the same handler is
 * unsubscribed, and the old value is handled before the new one. The remaining helpers walk visual
 * parents, look up adorner layers and test for Visual, returning F# options where WPF returns
 * null.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using ALLATIA;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace App.Behaviors
{
    internal static class FocusAdornerHelpers
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int Counter;

        /// <summary>
        /// Maps WPF's null result to F# None, which FSharpOption represents as null, and wraps any
        /// real layer in Some. Callers can therefore test the result with a plain null check, as
        /// the code in this class does.
        /// </summary>
        internal static FSharpOption<AdornerLayer> ToOption(AdornerLayer value)
        {
            if (value == null)
            {
                return null;
            }
            return FSharpOption<AdornerLayer>.Some(value);
        }

        [Serializable]
        internal class RemoveAdornerFunc : FSharpFunc<Adorner, Unit>
        {
            /// <summary>
            /// Layer captured at creation. Every adorner passed to Invoke is removed from this
            /// layer, which is the one AdornerFocusSyncFunc read the adorners from.
            /// </summary>
            public AdornerLayer adornerLayer;

            [DebuggerNonUserCode]
            internal RemoveAdornerFunc(AdornerLayer adornerLayer)
            {
                this.adornerLayer = adornerLayer;
            }

            public override Unit Invoke(Adorner adorner)
            {
                // Removes one focus marker from the layer captured when this function was created.
                if (adorner is FocusAdorner)
                {
                    adornerLayer.Remove(adorner);
                }
                // Returning null is how the F# unit value is represented, so every Invoke here
                // that returns Unit ends this way.
                return null;
            }
        }

        [Serializable]
        internal class ForEachAdornerFunc : FSharpFunc<Adorner[], Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Adorner, Unit> action;

            [DebuggerNonUserCode]
            internal ForEachAdornerFunc(FSharpFunc<Adorner, Unit> action)
            {
                this.action = action;
            }

            public override Unit Invoke(Adorner[] source)
            {
                // The only caller shown checks the array for null before invoking, so the
                // iteration always gets a real array, possibly empty.
                SeqModule.Iterate(action, source);
                return null;
            }
        }

        /// <summary>
        /// Brings the adorner layer in line with the element's keyboard-focus state; the bool
        /// argument is the new focus value from the change args.
        /// </summary>
        [Serializable]
        internal class AdornerFocusSyncFunc : FSharpFunc<bool, Unit>
        {
            public UIElement elem;

            [DebuggerNonUserCode]
            internal AdornerFocusSyncFunc(UIElement elem)
            {
                this.elem = elem;
            }

            public override Unit Invoke(bool isFocused)
            {
                FSharpOption<AdornerLayer> adornerLayerOpt = FocusAdorner.getTopMostAdornerLayer(elem);
                // With no adorner layer above the element there is nowhere to draw a marker, so
                // the method returns without changing anything.
                if (adornerLayerOpt == null)
                {
                    return null;
                }
                AdornerLayer adornerLayer = adornerLayerOpt.Value;
                object x;
                if (isFocused)
                {
                    // The device that produced the latest input decides whether a marker appears.
                    // For example, tabbing into a text box adds one, while clicking into it adds
                    // none and falls through to the removal branch.
                    x = InputManager.Current.MostRecentInputDevice;
                    if (x is KeyboardDevice)
                    {
                        // Each keyboard focus gain adds a new FocusAdorner; it is taken away again
                        // by the removal path on the next focus loss.
                        adornerLayer.Add(new FocusAdorner(elem));
                        return null;
                    }
                }
                // This is reached when focus is lost, and also when focus arrived from a
                // non-keyboard device. Either way, only FocusAdorner instances on this element in
                // the layer are removed.
                Adorner[] adornerArray = adornerLayer.GetAdorners(elem);
                // GetAdorners returns null when the element has no adorners in this layer. That
                // becomes None, and the method stops before iterating.
                FSharpOption<Adorner[]> adorners = adornerArray == null ? null : FSharpOption<Adorner[]>.Some(adornerArray);
                FSharpFunc<Adorner, Unit> action = new RemoveAdornerFunc(adornerLayer);
                FSharpFunc<Adorner[], Unit> fun = new ForEachAdornerFunc(action);
                if (adorners == null)
                {
                    return null;
                }
                FSharpOption<Adorner[]> adorners2 = adorners;
                return fun.Invoke(adorners2.Value);
            }
        }

        /// <summary>
        /// Keeps the change args of a property change so that, once the sender is handled as a
        /// UIElement, the new value can drive AdornerFocusSyncFunc.
        /// </summary>
        [Serializable]
        internal class ElementChangedFunc : FSharpFunc<UIElement, Unit>
        {
            public DependencyPropertyChangedEventArgs ChangeArgs;

            [DebuggerNonUserCode]
            internal ElementChangedFunc(DependencyPropertyChangedEventArgs e)
            {
                this.ChangeArgs = e;
            }

            public override Unit Invoke(UIElement elem)
            {
                // NewValue is typed as object. It goes to ALLATIA.Convert.ifType together with a
                // function that takes a bool, rather than being cast here.
                ALLATIA.Convert.ifType(new AdornerFocusSyncFunc(elem), ChangeArgs.NewValue);
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        internal static class PropertyChangedHandler
        {
            /// <summary>
            /// Has the two-argument shape of a DependencyPropertyChangedEventHandler. The sender
            /// arrives as object and goes to ifType with a function that takes a UIElement, and the
            /// args supply the focus value.
            /// </summary>
            internal static void Invoke(object o, DependencyPropertyChangedEventArgs e)
            {
                var fun = new ElementChangedFunc(e);
                ALLATIA.Convert.ifType(fun, o);
            }
        }

        [Serializable]
        internal class SetSystemFocusStyleFunc : FSharpFunc<FrameworkElement, Unit>
        {
            [DebuggerNonUserCode]
            internal SetSystemFocusStyleFunc()
            {
            }

            public override Unit Invoke(FrameworkElement fe)
            {
                // Restores the platform focus rectangle by looking up the style stored under
                // SystemParameters.FocusVisualStyleKey. FindResource throws if nothing is found
                // under that key.
                fe.FocusVisualStyle = (Style)fe.FindResource(SystemParameters.FocusVisualStyleKey);
                return null;
            }

            /// <summary>
            /// The function has no state, so one shared instance serves every call.
            /// </summary>
            internal static readonly SetSystemFocusStyleFunc Instance = new SetSystemFocusStyleFunc();
        }

        [Serializable]
        internal class SubscribeFocusChangedFunc : FSharpFunc<DependencyPropertyChangedEventHandler, Unit>
        {
            /// <summary>
            /// Element whose IsKeyboardFocusedChanged event this add function subscribes the given
            /// delegate to.
            /// </summary>
            public UIElement elem;

            [DebuggerNonUserCode]
            internal SubscribeFocusChangedFunc(UIElement elem)
            {
                this.elem = elem;
            }

            public override Unit Invoke(DependencyPropertyChangedEventHandler eventDelegate)
            {
                elem.IsKeyboardFocusedChanged += eventDelegate;
                return null;
            }
        }

        [Serializable]
        internal class UnsubscribeFocusChangedFunc : FSharpFunc<DependencyPropertyChangedEventHandler, Unit>
        {
            public UIElement elem;

            [DebuggerNonUserCode]
            internal UnsubscribeFocusChangedFunc(UIElement elem)
            {
                this.elem = elem;
            }

            public override Unit Invoke(DependencyPropertyChangedEventHandler eventDelegate)
            {
                elem.IsKeyboardFocusedChanged -= eventDelegate;
                return null;
            }
        }

        /// <summary>
        /// Adapts a curried F# callback of the form object to args to unit into the two-argument
        /// method shape that WPF event delegates need. InvokeFast applies both arguments in one
        /// call.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        internal class CallbackWrapper
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> callback;

            public CallbackWrapper(FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object delegateArg0, DependencyPropertyChangedEventArgs delegateArg1)
            {
                FSharpFunc<object, DependencyPropertyChangedEventArgs>.InvokeFast(callback, delegateArg0, delegateArg1);
            }
        }

        [Serializable]
        internal class ToHandlerConverter : FSharpFunc<FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>>, DependencyPropertyChangedEventHandler>
        {
            [DebuggerNonUserCode]
            internal ToHandlerConverter()
            {
            }

            public override DependencyPropertyChangedEventHandler Invoke(FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> callback)
            {
                // Conversion given to CreateEvent, used when the F# event receives a handler as an
                // F# function rather than a ready delegate. Each call wraps the callback in a new
                // CallbackWrapper.
                return new DependencyPropertyChangedEventHandler(new CallbackWrapper(callback).Invoke);
            }

            internal static readonly ToHandlerConverter Instance = new ToHandlerConverter();
        }

        [Serializable]
        internal class RemoveFocusHandlerFunc : FSharpFunc<bool, Unit>
        {
            /// <summary>
            /// Delegate to unsubscribe. Event removal matches delegates by target and method, so
            /// this must be the same delegate that was subscribed when the behavior was turned on.
            /// </summary>
            public DependencyPropertyChangedEventHandler onAttachedElementIsKeyboardFocusChanged;
            public UIElement elem;

            [DebuggerNonUserCode]
            internal RemoveFocusHandlerFunc(DependencyPropertyChangedEventHandler onAttachedElementIsKeyboardFocusChanged, UIElement elem)
            {
                this.onAttachedElementIsKeyboardFocusChanged = onAttachedElementIsKeyboardFocusChanged;
                this.elem = elem;
            }

            /// <summary>
            /// The argument is the property's old value. True means the behavior was on, so it is
            /// switched off here; false leaves the element untouched.
            /// </summary>
            public override Unit Invoke(bool wasAttachingOnFocus)
            {
                if (wasAttachingOnFocus)
                {
                    // The platform focus rectangle, cleared when the behavior was turned on, is
                    // put back before the handler is detached.
                    ALLATIA.Convert.ifType(SetSystemFocusStyleFunc.Instance, elem);
                    var fun = new SubscribeFocusChangedFunc(elem);
                    var fun2 = new UnsubscribeFocusChangedFunc(elem);
                    var fun3 = ToHandlerConverter.Instance;
                    // CreateEvent builds an F# event from the subscribe function, the unsubscribe
                    // function and the converter. RemoveHandler passes the delegate to the
                    // unsubscribe function, which detaches it from IsKeyboardFocusedChanged.
                    IDelegateEvent<DependencyPropertyChangedEventHandler> @event =
                        (IDelegateEvent<DependencyPropertyChangedEventHandler>)Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<DependencyPropertyChangedEventHandler, DependencyPropertyChangedEventArgs>(fun, fun2, fun3);
                    @event.RemoveHandler(onAttachedElementIsKeyboardFocusChanged);
                    return null;
                }
                return null;
            }
        }

        [Serializable]
        internal class ClearFocusStyleFunc : FSharpFunc<FrameworkElement, Unit>
        {
            [DebuggerNonUserCode]
            internal ClearFocusStyleFunc()
            {
            }

            public override Unit Invoke(FrameworkElement fe)
            {
                // A null FocusVisualStyle hides the platform focus rectangle, so the FocusAdorner
                // is the only visible focus marker while the behavior is on.
                fe.FocusVisualStyle = null;
                return null;
            }

            internal static readonly ClearFocusStyleFunc Instance = new ClearFocusStyleFunc();
        }

        [Serializable]
        internal class SubscribeKeyboardFocusFunc : FSharpFunc<DependencyPropertyChangedEventHandler, Unit>
        {
            /// <summary>
            /// Element whose IsKeyboardFocusedChanged event receives the delegate on subscribe.
            /// </summary>
            public UIElement elem;

            [DebuggerNonUserCode]
            internal SubscribeKeyboardFocusFunc(UIElement elem)
            {
                this.elem = elem;
            }

            public override Unit Invoke(DependencyPropertyChangedEventHandler eventDelegate)
            {
                elem.IsKeyboardFocusedChanged += eventDelegate;
                return null;
            }
        }

        [Serializable]
        internal class UnsubscribeKeyboardFocusFunc : FSharpFunc<DependencyPropertyChangedEventHandler, Unit>
        {
            public UIElement elem;

            [DebuggerNonUserCode]
            internal UnsubscribeKeyboardFocusFunc(UIElement elem)
            {
                this.elem = elem;
            }

            public override Unit Invoke(DependencyPropertyChangedEventHandler eventDelegate)
            {
                elem.IsKeyboardFocusedChanged -= eventDelegate;
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        internal class CallbackInvoker
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> callback;

            public CallbackInvoker(FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> callback)
            {
                this.callback = callback;
            }

            internal void Invoke(object delegateArg0, DependencyPropertyChangedEventArgs delegateArg1)
            {
                FSharpFunc<object, DependencyPropertyChangedEventArgs>.InvokeFast(callback, delegateArg0, delegateArg1);
            }
        }

        [Serializable]
        internal class ToHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>>, DependencyPropertyChangedEventHandler>
        {
            [DebuggerNonUserCode]
            internal ToHandlerFactory()
            {
            }

            public override DependencyPropertyChangedEventHandler Invoke(FSharpFunc<object, FSharpFunc<DependencyPropertyChangedEventArgs, Unit>> callback)
            {
                return new DependencyPropertyChangedEventHandler(new CallbackInvoker(callback).Invoke);
            }

            internal static readonly ToHandlerFactory Instance = new ToHandlerFactory();
        }

        [Serializable]
        internal class AddFocusHandlerFunc : FSharpFunc<bool, Unit>
        {
            public DependencyPropertyChangedEventHandler onAttachedElementIsKeyboardFocusChanged;
            public UIElement elem;

            [DebuggerNonUserCode]
            internal AddFocusHandlerFunc(DependencyPropertyChangedEventHandler onAttachedElementIsKeyboardFocusChanged, UIElement elem)
            {
                this.onAttachedElementIsKeyboardFocusChanged = onAttachedElementIsKeyboardFocusChanged;
                this.elem = elem;
            }

            /// <summary>
            /// The argument is the property's new value. True turns the behavior on for this
            /// element; false does nothing here, because the old-value step has already done any
            /// detaching.
            /// </summary>
            public override Unit Invoke(bool isAttachingOnFocus)
            {
                if (isAttachingOnFocus)
                {
                    ALLATIA.Convert.ifType(ClearFocusStyleFunc.Instance, elem);
                    var fun = new SubscribeKeyboardFocusFunc(elem);
                    var fun2 = new UnsubscribeKeyboardFocusFunc(elem);
                    var fun3 = ToHandlerFactory.Instance;
                    IDelegateEvent<DependencyPropertyChangedEventHandler> @event =
                        (IDelegateEvent<DependencyPropertyChangedEventHandler>)Microsoft.FSharp.Core.CompilerServices.RuntimeHelpers.CreateEvent<DependencyPropertyChangedEventHandler, DependencyPropertyChangedEventArgs>(fun, fun2, fun3);
                    // Each call adds one subscription. The old-value step in
                    // AttachFocusHandlerFunc removes it again when the property later changes from
                    // true.
                    @event.AddHandler(onAttachedElementIsKeyboardFocusChanged);
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Applies one property change to one element. It detaches using the old value first and
        /// then attaches using the new value, so a switch from true to false ends with no handler.
        /// </summary>
        [Serializable]
        internal class AttachFocusHandlerFunc : FSharpFunc<UIElement, Unit>
        {
            public DependencyPropertyChangedEventHandler onAttachedElementIsKeyboardFocusChanged;
            public DependencyPropertyChangedEventArgs ChangeArgs;

            [DebuggerNonUserCode]
            internal AttachFocusHandlerFunc(DependencyPropertyChangedEventHandler onAttachedElementIsKeyboardFocusChanged, DependencyPropertyChangedEventArgs e)
            {
                this.onAttachedElementIsKeyboardFocusChanged = onAttachedElementIsKeyboardFocusChanged;
                this.ChangeArgs = e;
            }

            public override Unit Invoke(UIElement elem)
            {
                // Order matters: removal runs before addition, so the style and the subscription
                // end in the state given by the new value.
                ALLATIA.Convert.ifType(new RemoveFocusHandlerFunc(onAttachedElementIsKeyboardFocusChanged, elem), ChangeArgs.OldValue);
                ALLATIA.Convert.ifType(new AddFocusHandlerFunc(onAttachedElementIsKeyboardFocusChanged, elem), ChangeArgs.NewValue);
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.Closure)]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [SpecialName]
        internal class DependencyPropertyHandler
        {
            /// <summary>
            /// The single focus-changed delegate passed to every element's subscribe and
            /// unsubscribe step. Sharing one instance is what lets a later removal match the
            /// earlier subscription.
            /// </summary>
            public DependencyPropertyChangedEventHandler onAttachedElementIsKeyboardFocusChanged;

            public DependencyPropertyHandler(DependencyPropertyChangedEventHandler onAttachedElementIsKeyboardFocusChanged)
            {
                this.onAttachedElementIsKeyboardFocusChanged = onAttachedElementIsKeyboardFocusChanged;
            }

            /// <summary>
            /// Has the shape of a PropertyChangedCallback, taking the changed object and the change
            /// args. The object goes to ifType with a function that takes a UIElement.
            /// </summary>
            internal void Invoke(DependencyObject o, DependencyPropertyChangedEventArgs e)
            {
                var fun = new AttachFocusHandlerFunc(onAttachedElementIsKeyboardFocusChanged, e);
                ALLATIA.Convert.ifType(fun, o);
            }
        }

        /// <summary>
        /// Shaped as an unfold generator. From a list whose head is the current node, it returns
        /// the next visual parent together with the grown list, or None to stop.
        /// </summary>
        [Serializable]
        internal class ParentWalkStep : FSharpFunc<FSharpList<DependencyObject>, FSharpOption<Tuple<DependencyObject, FSharpList<DependencyObject>>>>
        {
            [DebuggerNonUserCode]
            internal ParentWalkStep()
            {
            }

            public override FSharpOption<Tuple<DependencyObject, FSharpList<DependencyObject>>> Invoke(FSharpList<DependencyObject> state)
            {
                // An empty F# list has a null tail, so an empty starting state ends the walk at
                // once.
                if (state.TailOrNull == null)
                {
                    return null;
                }
                FSharpList<DependencyObject> state2 = state;
                DependencyObject value = state2.HeadOrDefault;
                // The head is the node reached most recently. Its parent is the next step upward,
                // and a null parent means the root has been reached.
                DependencyObject parent = VisualTreeHelper.GetParent(value);
                FSharpOption<DependencyObject> parentOpt = parent == null ? null : FSharpOption<DependencyObject>.Some(parent);
                if (parentOpt == null)
                {
                    return null;
                }
                FSharpOption<DependencyObject> parentOpt2 = parentOpt;
                DependencyObject tupledArg = parentOpt2.Value;
                // The parent is both the produced item and the new head. For example, a state of
                // [button] with parent grid yields grid and the state [grid; button]; the next
                // step then looks up grid's parent.
                return FSharpOption<Tuple<DependencyObject, FSharpList<DependencyObject>>>.Some(new Tuple<DependencyObject, FSharpList<DependencyObject>>(tupledArg, FSharpList<DependencyObject>.Cons(tupledArg, state)));
            }

            internal static readonly ParentWalkStep Instance = new ParentWalkStep();
        }

        [Serializable]
        internal class GetAdornerLayerFunc : FSharpFunc<Visual, FSharpOption<AdornerLayer>>
        {
            [DebuggerNonUserCode]
            internal GetAdornerLayerFunc()
            {
            }

            public override FSharpOption<AdornerLayer> Invoke(Visual x)
            {
                // GetAdornerLayer returns null when no adorner layer exists above the visual, and
                // ToOption turns that into None.
                return ToOption(AdornerLayer.GetAdornerLayer(x));
            }

            internal static readonly GetAdornerLayerFunc Instance = new GetAdornerLayerFunc();
        }

        [Serializable]
        internal class IsVisualCheckFunc : FSharpFunc<DependencyObject, bool>
        {
            [DebuggerNonUserCode]
            internal IsVisualCheckFunc()
            {
            }

            public override bool Invoke(DependencyObject x)
            {
                // A true result means the object can be passed on as a Visual, the input type
                // GetAdornerLayerFunc requires. Any DependencyObject that does not derive from
                // Visual gives false.
                return x is Visual;
            }

            internal static readonly IsVisualCheckFunc Instance = new IsVisualCheckFunc();
        }
    }
}
