using System.Windows.Media;
using CaltaBex;

namespace KeyMaker.MainWindowViews.ProfileViews
{
    /// <summary>
    /// Base of the cards of the legacy profiles screen (ProfilesView, which nothing opens): the
    /// profile shown and the view that holds the card. A new profile calls OnProfileChanged.
    /// </summary>
    public class CardView : GalreTo.ThemedUserControl
    {
        protected ProfilesView ParentView;
        private Profile _CurrentProfile;

        public CardView(ProfilesView parent)
        {
            ParentView = parent;
        }

        public Profile CurrentProfile
        {
            get { return _CurrentProfile; }
            set
            {
                if (_CurrentProfile != value)
                {
                    _CurrentProfile = value;
                    OnProfileChanged();
                    NotifyPropertyChanged(nameof(CurrentProfile));
                    NotifyPropertyChanged(nameof(ProfileImage));
                }
            }
        }

        public ImageSource ProfileImage => CurrentProfile?.Image;

        protected virtual void OnProfileChanged() { }
    }

    /// <summary>The legacy profile info card.</summary>
    public class InfoView : CardView
    {
        public InfoView(ProfilesView parent) : base(parent) { }
    }

    /// <summary>The legacy profile export card, holding the export token.</summary>
    public class ExportView : CardView
    {
        public static ExportView CurrentView;

        public string CurrentToken { get; set; }

        public ExportView(ProfilesView parent) : base(parent)
        {
            CurrentView = this;
        }
    }
}
