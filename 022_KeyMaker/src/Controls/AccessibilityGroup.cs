using System;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace KeyMaker.Controls
{
    /// <summary>
    /// Lets child XAML set Content directly without a property element.
    /// </summary>
    [ContentProperty("Content")]
    public class AccessibilityGroup : ContentControl
    {
        /// <summary>
        /// Identifies the <see cref="AccessibilityGroup.NarratorLabel1" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty NarratorLabel1Property =
            DependencyProperty.Register("NarratorLabel1", typeof(object), typeof(AccessibilityGroup), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="AccessibilityGroup.NarratorLabel2" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty NarratorLabel2Property =
            DependencyProperty.Register("NarratorLabel2", typeof(object), typeof(AccessibilityGroup), new PropertyMetadata(null));

        /// <summary>
        /// Identifies the <see cref="AccessibilityGroup.NarratorLabel3" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty NarratorLabel3Property =
            DependencyProperty.Register("NarratorLabel3", typeof(object), typeof(AccessibilityGroup), new PropertyMetadata(null));

        /// <summary>
        /// Value of narrator group announcment portion 1
        /// </summary>
        public object NarratorLabel1
        {
            get { return GetValue(NarratorLabel1Property); }
            set { SetValue(NarratorLabel1Property, value); }
        }

        /// <summary>
        /// Value of narrator group announcment portion 2
        /// </summary>
        public object NarratorLabel2
        {
            get { return GetValue(NarratorLabel2Property); }
            set { SetValue(NarratorLabel2Property, value); }
        }
        /// <summary>
        /// Value of narrator group announcment portion 3
        /// </summary>
        public object NarratorLabel3
        {
            get { return GetValue(NarratorLabel3Property); }
            set { SetValue(NarratorLabel3Property, value); }
        }

        /// <summary>
        /// Initializes the <see cref="AccessibilityGroup" /> class.
        /// </summary>
        static AccessibilityGroup()
        {
            // Points the default style lookup at this type so a theme style keyed on
            // AccessibilityGroup is used.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AccessibilityGroup), new FrameworkPropertyMetadata(typeof(AccessibilityGroup)));
        }

        /// <summary>
        /// Provides automation support for the
        /// <see cref="AccessibilityGroup" /> class.
        /// </summary>
        /// <returns>An <see cref="AccessibilityGroupAutomationPeer" /> for use
        /// by the automation infrastructure.</returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            return new AccessibilityGroupAutomationPeer(this);
        }
    }

    /// <summary>
    /// Provides automation support for the
    /// <see cref="AccessibilityGroup" /> class.
    /// </summary>
    public class AccessibilityGroupAutomationPeer : FrameworkElementAutomationPeer
    {
        /// <summary>
        /// Construct the class passing the owner element
        /// </summary>
        /// <param name="owner">
        /// The owner element which wants to be exposed to UI automation
        /// </param>
        public AccessibilityGroupAutomationPeer(AccessibilityGroup owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Let's UI Automation know that we don't want create a control type.
        /// </summary>
        /// <returns>An empty string</returns>
        protected override String GetLocalizedControlTypeCore()
        {
            // Empty localized control type, so the narrator reads only the combined name without
            // announcing a control role.
            return String.Empty;
        }

        /// <summary>
        /// Constructs the narrator announcment expressed in the owner's
        /// properties first assembling and UI level <see cref="AutomationProperties.NameProperty"/>.
        /// Subsequenty adding dependency properties <see cref="AccessibilityGroup.NarratorLabel1Property"/>,
        /// <see cref="AccessibilityGroup.NarratorLabel2Property"/>
        /// and <see cref="AccessibilityGroup.NarratorLabel3Property"/>.
        /// </summary>
        /// <returns>String representing the combination of all narrator announcments</returns>
        protected override String GetNameCore()
        {
            // Owner is always the AccessibilityGroup passed to the constructor.
            AccessibilityGroup accessibilityGroup = (AccessibilityGroup)Owner;
            var otherLabels = new[] { accessibilityGroup.NarratorLabel1, accessibilityGroup.NarratorLabel2, accessibilityGroup.NarratorLabel3 };
            // Starts from AutomationProperties.Name; the three narrator labels are appended after
            // it in order 1, 2, 3.
            String text = AutomationProperties.GetName(accessibilityGroup);

            foreach (var label in otherLabels)
            {
                // UI elements contribute their own automation name; anything else uses ToString.
                // Null labels, or elements with no peer, are skipped.
                var name = (label is UIElement element) ? UIElementAutomationPeer.FromElement(element)?.GetName() : label?.ToString();
                if (name != null)
                {
                    // Parts are joined with "; ". With Name "Passkey", label 1 "Work" and label 2
                    // null, the result is "Passkey; Work".
                    text = text.Length > 0 ? $"{text}; {name}" : name;
                }
            }

            return text;
        }
    }
}
