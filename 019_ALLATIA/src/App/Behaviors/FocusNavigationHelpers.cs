/*
 * Supplies WPF event callbacks for arrow-key focus movement, automation announcements and list
 * scrolling. Each callback is built from small function objects that capture their arguments. The
 * dependency-property change callbacks (ForwardNavigationChangedHandler, AutomationEventInvoker
 * and ListBoxScrollHandler) each pass a function object and the changed DependencyObject to
 * Convert.ifType, with a type argument that matches the element type the function object expects.
 * Turning the forward-navigation flag on subscribes a stored key handler to the element's
 * PreviewKeyDown, and turning it off unsubscribes it. Removal only succeeds for a delegate equal
 * to the one that was added.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Convert = ALLATIA.Convert;

namespace App.Behaviors;

internal static class FocusNavigationHelpers
{
    /// <summary>
    /// Stores the key event and the traversal request so that Invoke, which receives only the
    /// element, can move focus from that element and mark the event handled.
    /// </summary>
    [Serializable]
    internal sealed class MoveFocusHandler : FSharpFunc<UIElement, Unit>
    {
        public KeyEventArgs e;

        public TraversalRequest request;

        [DebuggerNonUserCode]
        internal MoveFocusHandler(KeyEventArgs e, TraversalRequest request)
        {
            this.e = e;
            this.request = request;
        }

        public override Unit Invoke(UIElement source)
        {
            // The bool from MoveFocus is discarded, so the event is marked handled even when
            // nothing lies in the requested direction. For example, pressing Left at the leftmost
            // control still consumes the key.
            bool unused = source.MoveFocus(request);
            e.Handled = true;
            // Returning null stands for F# unit.
            return null;
        }
    }

    internal static class ArrowKeyFocusRouter
    {
        /// <summary>
        /// Used as a key handler. The sender o is ignored, and focus moves from e.OriginalSource,
        /// which may be a child nested inside the element the handler is attached to.
        /// </summary>
        internal static void Invoke(object o, KeyEventArgs e)
        {
            // Only the four arrow keys yield a request. For example, Key.Up gives a
            // TraversalRequest with FocusNavigationDirection.Up, while any other key maps to null
            // (F# None).
            FSharpOption<TraversalRequest> requestOption = e.Key switch
            {
                Key.Left => FSharpOption<TraversalRequest>.Some(new TraversalRequest(FocusNavigationDirection.Left)),
                Key.Up => FSharpOption<TraversalRequest>.Some(new TraversalRequest(FocusNavigationDirection.Up)),
                Key.Right => FSharpOption<TraversalRequest>.Some(new TraversalRequest(FocusNavigationDirection.Right)),
                Key.Down => FSharpOption<TraversalRequest>.Some(new TraversalRequest(FocusNavigationDirection.Down)),
                _ => null,
            };

            FSharpOption<TraversalRequest> fsharpOption = requestOption;
            if (fsharpOption != null)
            {
            }
            else
            {
                // Non-arrow keys return here without setting Handled, so later handlers still
                // receive them.
                return;
            }

            FSharpOption<TraversalRequest> fsharpOption2 = fsharpOption;
            TraversalRequest request = fsharpOption2.Value;
            // OriginalSource is typed as object, so it is passed with the MoveFocusHandler to
            // Convert.ifType with UIElement as the type argument.
            Convert.ifType<UIElement>(new MoveFocusHandler(e, request), e.OriginalSource);
        }
    }

    /// <summary>
    /// Add function for the event object built in ForwardNavigationKeyHandlerToggle; it attaches
    /// the given delegate to the stored element's PreviewKeyDown.
    /// </summary>
    [Serializable]
    internal sealed class SubscribePreviewKeyDown : FSharpFunc<KeyEventHandler, Unit>
    {
        public UIElement elem;

        [DebuggerNonUserCode]
        internal SubscribePreviewKeyDown(UIElement elem)
        {
            this.elem = elem;
        }

        public override Unit Invoke(KeyEventHandler eventDelegate)
        {
            elem.PreviewKeyDown += eventDelegate;
            return null;
        }
    }

    /// <summary>
    /// Remove function paired with SubscribePreviewKeyDown when that event object is built.
    /// </summary>
    [Serializable]
    internal sealed class UnsubscribePreviewKeyDown : FSharpFunc<KeyEventHandler, Unit>
    {
        public UIElement elem;

        [DebuggerNonUserCode]
        internal UnsubscribePreviewKeyDown(UIElement elem)
        {
            this.elem = elem;
        }

        public override Unit Invoke(KeyEventHandler eventDelegate)
        {
            elem.PreviewKeyDown -= eventDelegate;
            return null;
        }
    }

    /// <summary>
    /// Adapts a curried F# function, taking the sender and then the event args, into a
    /// KeyEventHandler target. Invoke passes both arguments in one InvokeFast call instead of
    /// applying them one at a time.
    /// </summary>
    [Serializable]
    internal sealed class KeyCallbackRelay
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, FSharpFunc<KeyEventArgs, Unit>> callback;

        public KeyCallbackRelay(FSharpFunc<object, FSharpFunc<KeyEventArgs, Unit>> callback)
        {
            this.callback = callback;
        }

        internal void Invoke(object delegateArg0, KeyEventArgs delegateArg1)
        {
            FSharpFunc<object, KeyEventArgs>.InvokeFast<Unit>(callback, delegateArg0, delegateArg1);
        }
    }

    /// <summary>
    /// Delegate factory for the event object built with SubscribePreviewKeyDown. It wraps a curried
    /// callback in a KeyCallbackRelay and returns that relay's Invoke as a KeyEventHandler. It
    /// holds no state, so the single Instance is shared.
    /// </summary>
    [Serializable]
    internal sealed class KeyEventHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<KeyEventArgs, Unit>>, KeyEventHandler>
    {
        [DebuggerNonUserCode]
        internal KeyEventHandlerFactory()
        {
        }

        public override KeyEventHandler Invoke(FSharpFunc<object, FSharpFunc<KeyEventArgs, Unit>> callback)
        {
            return new KeyCallbackRelay(callback).Invoke;
        }

        internal static readonly KeyEventHandlerFactory Instance = new KeyEventHandlerFactory();
    }

    /// <summary>
    /// Same add logic as SubscribePreviewKeyDown, paired with DetachPreviewKeyDown and
    /// KeyHandlerFactory for the removal branch of the toggle.
    /// </summary>
    [Serializable]
    internal sealed class AttachPreviewKeyDown : FSharpFunc<KeyEventHandler, Unit>
    {
        public UIElement elem;

        [DebuggerNonUserCode]
        internal AttachPreviewKeyDown(UIElement elem)
        {
            this.elem = elem;
        }

        public override Unit Invoke(KeyEventHandler eventDelegate)
        {
            elem.PreviewKeyDown += eventDelegate;
            return null;
        }
    }

    [Serializable]
    internal sealed class DetachPreviewKeyDown : FSharpFunc<KeyEventHandler, Unit>
    {
        public UIElement elem;

        [DebuggerNonUserCode]
        internal DetachPreviewKeyDown(UIElement elem)
        {
            this.elem = elem;
        }

        public override Unit Invoke(KeyEventHandler eventDelegate)
        {
            elem.PreviewKeyDown -= eventDelegate;
            return null;
        }
    }

    /// <summary>
    /// Same adapter as KeyCallbackRelay, created by KeyHandlerFactory.
    /// </summary>
    [Serializable]
    internal sealed class KeyCallbackBridge
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<object, FSharpFunc<KeyEventArgs, Unit>> callback;

        public KeyCallbackBridge(FSharpFunc<object, FSharpFunc<KeyEventArgs, Unit>> callback)
        {
            this.callback = callback;
        }

        internal void Invoke(object delegateArg0, KeyEventArgs delegateArg1)
        {
            FSharpFunc<object, KeyEventArgs>.InvokeFast<Unit>(callback, delegateArg0, delegateArg1);
        }
    }

    [Serializable]
    internal sealed class KeyHandlerFactory : FSharpFunc<FSharpFunc<object, FSharpFunc<KeyEventArgs, Unit>>, KeyEventHandler>
    {
        [DebuggerNonUserCode]
        internal KeyHandlerFactory()
        {
        }

        public override KeyEventHandler Invoke(FSharpFunc<object, FSharpFunc<KeyEventArgs, Unit>> callback)
        {
            return new KeyCallbackBridge(callback).Invoke;
        }

        internal static readonly KeyHandlerFactory Instance = new KeyHandlerFactory();
    }

    /// <summary>
    /// Holds the stored PreviewKeyDown handler and this change's args. On Invoke it adds the
    /// handler to the element or removes it, depending on the new value.
    /// </summary>
    [Serializable]
    internal sealed class ForwardNavigationKeyHandlerToggle : FSharpFunc<UIElement, Unit>
    {
        public KeyEventHandler onForwardNavigationToChildrenChangedPreviewKeyDown;

        public DependencyPropertyChangedEventArgs e;

        [DebuggerNonUserCode]
        internal ForwardNavigationKeyHandlerToggle(KeyEventHandler onForwardNavigationToChildrenChangedPreviewKeyDown, DependencyPropertyChangedEventArgs e)
        {
            this.onForwardNavigationToChildrenChangedPreviewKeyDown = onForwardNavigationToChildrenChangedPreviewKeyDown;
            this.e = e;
        }

        public override Unit Invoke(UIElement elem)
        {
            // Only a boxed true counts as on; false, null or any non-bool value takes the removal
            // branch. Each call with true adds one subscription, and each other call removes one.
            if (LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(e.NewValue, true))
            {
                // AddHandler on the F# event object hands the delegate to SubscribePreviewKeyDown,
                // which does the += on the element.
                RuntimeHelpers.CreateEvent<KeyEventHandler, KeyEventArgs>(new SubscribePreviewKeyDown(elem), new UnsubscribePreviewKeyDown(elem), KeyEventHandlerFactory.Instance).AddHandler(onForwardNavigationToChildrenChangedPreviewKeyDown);
            }
            else
            {
                // Removal uses -= on PreviewKeyDown, which does nothing if the delegate was never
                // added. A first change to false therefore leaves the element unchanged.
                RuntimeHelpers.CreateEvent<KeyEventHandler, KeyEventArgs>(new AttachPreviewKeyDown(elem), new DetachPreviewKeyDown(elem), KeyHandlerFactory.Instance).RemoveHandler(onForwardNavigationToChildrenChangedPreviewKeyDown);
            }

            return null;
        }
    }

    /// <summary>
    /// Stores the handler once, so every change of the flag adds or removes the same delegate. This
    /// is what lets a removal match an earlier addition.
    /// </summary>
    [Serializable]
    internal sealed class ForwardNavigationChangedHandler
    {
        public KeyEventHandler onForwardNavigationToChildrenChangedPreviewKeyDown;

        public ForwardNavigationChangedHandler(KeyEventHandler onForwardNavigationToChildrenChangedPreviewKeyDown)
        {
            this.onForwardNavigationToChildrenChangedPreviewKeyDown = onForwardNavigationToChildrenChangedPreviewKeyDown;
        }

        /// <summary>
        /// Builds a new toggle for each change, holding this change's args, and passes it with the
        /// changed object o to Convert.ifType&lt;UIElement&gt;.
        /// </summary>
        internal void Invoke(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            Convert.ifType<UIElement>(new ForwardNavigationKeyHandlerToggle(onForwardNavigationToChildrenChangedPreviewKeyDown, e), o);
        }
    }

    /// <summary>
    /// Raises LiveRegionChanged on the element's automation peer, creating the peer if the element
    /// has none yet.
    /// </summary>
    [Serializable]
    internal sealed class RaiseAutomationPeerEvent : FSharpFunc<UIElement, Unit>
    {
        [DebuggerNonUserCode]
        internal RaiseAutomationPeerEvent()
        {
        }

        public override Unit Invoke(UIElement elem)
        {
            FSharpOption<System.Windows.Automation.Peers.AutomationPeer> fSharpOption = System.Windows.Automation.Peers.UIElementAutomationPeer.FromElement(elem) is System.Windows.Automation.Peers.AutomationPeer automationPeer
                ? FSharpOption<System.Windows.Automation.Peers.AutomationPeer>.Some(automationPeer)
                : null;

            FSharpOption<System.Windows.Automation.Peers.AutomationPeer> fSharpOption2 = fSharpOption;
            // FromElement returns the existing peer or null. Only when it returns null is
            // CreatePeerForElement called, and that call can also return null for an element that
            // supplies no peer.
            System.Windows.Automation.Peers.AutomationPeer automationPeer2 = fSharpOption2?.Value ?? System.Windows.Automation.Peers.UIElementAutomationPeer.CreatePeerForElement(elem);
            System.Windows.Automation.Peers.AutomationPeer automationPeer3 = automationPeer2;
            fSharpOption = (automationPeer3 is System.Windows.Automation.Peers.AutomationPeer automationPeer4
                ? FSharpOption<System.Windows.Automation.Peers.AutomationPeer>.Some(automationPeer4)
                : null);

            FSharpOption<System.Windows.Automation.Peers.AutomationPeer> fSharpOption3 = fSharpOption;
            if (fSharpOption3 != null)
            {
            }
            else
            {
                // No peer was found or created, so there is nothing to raise the event on.
                return null;
            }

            fSharpOption2 = fSharpOption3;
            fSharpOption2.Value.RaiseAutomationEvent(System.Windows.Automation.Peers.AutomationEvents.LiveRegionChanged);
            return null;
        }

        /// <summary>
        /// Holds no state, so one shared Instance serves every property change.
        /// </summary>
        internal static readonly RaiseAutomationPeerEvent Instance = new RaiseAutomationPeerEvent();
    }

    /// <summary>
    /// The old and new values are ignored; any change to the property raises the automation event
    /// for the element o.
    /// </summary>
    internal static class AutomationEventInvoker
    {
        internal static void Invoke(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            Convert.ifType<UIElement>(RaiseAutomationPeerEvent.Instance, o);
        }
    }

    /// <summary>
    /// Stores the change args so that Invoke, which receives only the ListBox, can scroll to the
    /// new value.
    /// </summary>
    [Serializable]
    internal sealed class ListBoxScrollIntoView : FSharpFunc<System.Windows.Controls.ListBox, Unit>
    {
        public DependencyPropertyChangedEventArgs e;

        [DebuggerNonUserCode]
        internal ListBoxScrollIntoView(DependencyPropertyChangedEventArgs e)
        {
            this.e = e;
        }

        public override Unit Invoke(System.Windows.Controls.ListBox list)
        {
            // The new property value is treated as one of the list's items and brought into view.
            list.ScrollIntoView(e.NewValue);
            return null;
        }
    }

    internal static class ListBoxScrollHandler
    {
        /// <summary>
        /// Passes the changed object o, with a new ListBoxScrollIntoView holding e, to
        /// Convert.ifType with ListBox as the type argument.
        /// </summary>
        internal static void Invoke(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            Convert.ifType<System.Windows.Controls.ListBox>(new ListBoxScrollIntoView(e), o);
        }
    }
}
