/*
 * A base card control that follows the credential currently selected in the credentials store.
 * OnLoaded subscribes to the store, and OnUnloaded disposes that subscription, so subclasses must
 * call both from their own load and unload handlers. When a store update carries a selection that
 * holds a different credential, that credential is assigned to SelectedCredential. The setter then
 * calls OnCredentialChanging while the old value is still stored, raises PropertyChanging, stores
 * the new value, calls OnCredentialChanged and raises the changed notification. Subclasses
 * override the two hooks to react.
 */
using DalriLio;
using QuavaLin;
using JalriTro;
using System;
using System.ComponentModel;
using ALLATIA;

namespace KeyMaker.MainWindowViews.CredentialViews
{
    public class CardView: GalreTo.ThemedUserControl, INotifyPropertyChanging
    {
        protected CredentialsView ParentView;
        private IDisposable? _Subscription;
        protected ICredential? _SelectedCredential;
        public event PropertyChangingEventHandler? PropertyChanging;
        public ICredential? SelectedCredential
        {
            get { return _SelectedCredential; }
            set
            {
                // The operator on an interface type compares references, so assigning the instance
                // already held does nothing: no hooks run and no notifications are raised.
                if (_SelectedCredential != value)
                {
                    OnCredentialChanging();
                    NotifyPropertyChanging("SelectedCredential");
                    _SelectedCredential = value;
                    OnCredentialChanged();
                    NotifyPropertyChanged("SelectedCredential");
                }
            }
        }
        public CardView(CredentialsView parent)
        {
            this.ParentView = parent;
        }
        protected void NotifyPropertyChanging(string propertyName = "")
        {
            PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        }
        /// <summary>
        /// Only Active is hidden; every other state is reported as one to display.
        /// </summary>
        public static bool IsCredentialStateDisplayed(CredentialState state) =>
            state != CredentialState.Active;
        protected virtual void OnLoaded()
        {
            SubscribeReducer();
        }
        protected virtual void OnUnloaded()
        {
            _Subscription?.Dispose();
        }
        private void SubscribeReducer()
        {
            // Updates where the store or its selection is empty are skipped, so clearing the
            // selection never resets SelectedCredential to null through this path.
            _Subscription = NetMap.credentialsIStore.SubscribeSkippingRepeats((state) =>
            {
                if (state.Exists() && state.Value.Selected.Exists())
                {
                    var selectedCredential = state.Value.Selected.Value;
                    if (selectedCredential.Credential != SelectedCredential)
                    {
                        SelectedCredential = selectedCredential.Credential;
                    }
                }
            });
        }
        // Used to override in sub-classes
        protected virtual void OnCredentialChanging() { }

        protected virtual void OnCredentialChanged() { }
    }
}
