/*
 * Shows a spinner with an optional label in a modal popup, binding to the instance itself. The
 * static Current holds the newest instance from construction until its Closed handler runs.
 */
using System;
using GalreTo;
using ALLATIA;

namespace KeyMaker.MainWindowViews
{
    public partial class ProgressSpinnerView : ThemedUserControl, IModalPopupContent
    {
        private IModalPopup _modalParent = null!;
        private string? _label;

        public static ProgressSpinnerView? Current { get; private set; }

        public IModalPopup ModalParent
        {
            get => _modalParent;
            set => SetProperty(ref _modalParent, value);
        }

        public string? Label
        {
            get => _label;
            set => SetProperty(ref _label, value);
        }

        public ProgressSpinnerView(string? label = null)
        {
            InitializeComponent();
            // With itself as DataContext, the XAML binds Label directly, including the value
            // assigned right after.
            this.DataContext = this;
            this.Label = label;
            Current = this;
        }

        private void ThemedWindow_Closed(object sender, EventArgs e)
        {
            Current = null;
        }
    }
}
