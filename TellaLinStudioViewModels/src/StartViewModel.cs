/*
 * Backs the terminal setup page. It loads the saved settings, fetches the staff profiles the
 * current authentication is entitled to, and splits them into an enabled list and an available
 * list. Initialize builds the window mode choices and the empty lists, registers the commands and
 * runs SetupCommand at once. The setup callback fills every bound property and sets IsInitialized
 * last, which is what StartStudioCommand's CanExecute checks. Starting validates the input, writes
 * it into the one loaded settings object, saves that object and publishes a navigation message
 * carrying it with the enabled profiles.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using TellaLin.Business.Client;
using TellaLin.Common.Wpf.Events;
using TellaLin.Common.Wpf.ViewModel;
using TellaLin.Core.Services.AuthenticationService.Dto;
using TellaLin.Studio.Core;
using TellaLin.Studio.Entities;
using TellaLin.Studio.NavigationEvents;
using TellaLin.UIDataModel.Settings;
using TellaLin.Wpf.Common.UI.AuthenticationService;
using TellaLin.Wpf.Common.UI.Core;
using TellaLin.Wpf.Extensions.Entities;
using PrilaVia.Utils;

namespace TellaLin.Studio.ViewModels
{
    public class StartViewModel : TpViewModelBase
    {
        #region private members

        /// <summary>
        /// Loaded by ExecuteSetupCommand, changed in place by ValidateInput, then saved and handed
        /// on by ExecuteStartStudioCommand. It stays null until setup has run, and
        /// StartStudioCommand stays disabled until then through IsInitialized.
        /// </summary>
        private IRegTpStudioSettings studioSettings = null;

        #endregion
            
        #region initialization
     
        public override void Initialize()
        {
            // There is exactly one item per WindowMode value, which the Single call in the setup
            // callback relies on when it picks the saved mode.
            WindowModeItems = new List<Resource<WindowMode>>
            { 
                new Resource<WindowMode>(Resources.StartStrings.Sizeable, WindowMode.Sizeable),
                new Resource<WindowMode>(Resources.StartStrings.FullScreen, WindowMode.FullScreen)
            };

            // Both start empty, so the profile setters and EnableAll work before the service reply
            // replaces them.
            EnabledProfiles = new ObservableCollection<UserProfileDto>();
            AvailableUserProfiles = new ObservableCollection<UserProfileDto>();

            SetupCommand = RegisterCommand<object, ExecutedRoutedEventArgs>(ExecuteSetupCommand, CanExecuteSetupCommand, true);
            EnableAllUserProfilesCommand = RegisterCommand<object, ExecutedRoutedEventArgs>(ExecuteEnableAllUserProfilesCommand, CanExecuteEnableAllUserProfilesCommand, true);
            StartStudioCommand = RegisterCommand<object, ExecutedRoutedEventArgs>(ExecuteStartStudioCommand, CanExecuteStartStudioCommand, true);

            // Links StartStudioCommand to IsInitialized, since its CanExecute reads that flag.
            AddDependentNotification(() => IsInitialized, StartStudioCommand);

            SetupCommand.Execute(null);
        }

        public override void InitializePage(object extraData)
        {
            // Clearing both fields and then writing the saved values back sets each property anew
            // every time the page is shown, even when nothing changed.
            var passwordValue = Password;
            var passwordRepetitionValue = PasswordRepetition;

            Password = PasswordRepetition = string.Empty;

            Password = passwordValue;
            PasswordRepetition = passwordRepetitionValue;
        }


        #endregion

        #region public properties
      
        public bool IsInitialized { get { return GetPropertyValue(() => IsInitialized); } set { SetPropertyValue(() => IsInitialized, value); } }

        public string RecordingTitle { get { return GetPropertyValue(() => RecordingTitle); } set { SetPropertyValue(() => RecordingTitle, value); } }

        public string RecordingSubTitle { get { return GetPropertyValue(() => RecordingSubTitle); } set { SetPropertyValue(() => RecordingSubTitle, value); } }

        public bool PasswordProtected { get { return GetPropertyValue(() => PasswordProtected); } set { SetPropertyValue(() => PasswordProtected, value); } }

        public String Password { get { return GetPropertyValue(() => Password); } set { SetPropertyValue(() => Password, value); } }

        public String PasswordRepetition { get { return GetPropertyValue(() => PasswordRepetition); } set { SetPropertyValue(() => PasswordRepetition, value); } }


        public List<Resource<WindowMode>> WindowModeItems { get { return GetPropertyValue(() => WindowModeItems); } set { SetPropertyValue(() => WindowModeItems, value); } }

        public Resource<WindowMode> CurrentWindowMode { get { return GetPropertyValue(() => CurrentWindowMode); } set { SetPropertyValue(() => CurrentWindowMode, value); } }


        public ObservableCollection<UserProfileDto> AvailableUserProfiles { get { return GetPropertyValue(() => AvailableUserProfiles); } set { SetPropertyValue(() => AvailableUserProfiles, value); } }

        public UserProfileDto CurrentAvailableProfile
        {
            get
            {
                return GetPropertyValue(() => CurrentAvailableProfile);
            }
            set
            {
                SetPropertyValue(() => CurrentAvailableProfile, value);

                // Choosing an entry moves it to the enabled list and resets the selection to null.
                // The nested set does nothing more because of this null check, so the list shows
                // no selection after the move.
                if (value != null)
                {
                    CurrentAvailableProfile = null;

                    EnabledProfiles.Add(value);
                    AvailableUserProfiles.Remove(value);

                    OnPropertyChanged(() => EnabledProfiles);
                    OnPropertyChanged(() => AvailableUserProfiles);
                }
            }
        }


        public ObservableCollection<UserProfileDto> EnabledProfiles { get { return GetPropertyValue(() => EnabledProfiles); } set { SetPropertyValue(() => EnabledProfiles, value); } }

        public UserProfileDto CurrentEnabledProfile
        {
            get
            {
                return GetPropertyValue(() => CurrentEnabledProfile);
            }
            set
            {
                SetPropertyValue(() => CurrentEnabledProfile, value);

                // Mirror of CurrentAvailableProfile: choosing an enabled entry moves it back to
                // the available list.
                if (value != null)
                {
                    CurrentEnabledProfile = null;

                    AvailableUserProfiles.Add(value);
                    EnabledProfiles.Remove(value);

                    OnPropertyChanged(() => EnabledProfiles);
                    OnPropertyChanged(() => AvailableUserProfiles);
                }
            }
        }

        #endregion

        #region public commands

        public ICommand EnableAllUserProfilesCommand { get { return GetPropertyValue(() => EnableAllUserProfilesCommand); } set { SetPropertyValue(() => EnableAllUserProfilesCommand, value); } }

        public void CanExecuteEnableAllUserProfilesCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }
       
        public void ExecuteEnableAllUserProfilesCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // Moves every available profile, in list order, to the end of the enabled list. The
            // source is cleared only after the loop, because changing the collection inside the
            // foreach would break the enumeration.
            foreach (var profile in AvailableUserProfiles)
            {
                EnabledProfiles.Add(profile);
            }
            AvailableUserProfiles.Clear();

            OnPropertyChanged(() => EnabledProfiles);
            OnPropertyChanged(() => AvailableUserProfiles);
        }


        public ICommand SetupCommand { get { return GetPropertyValue(() => SetupCommand); } set { SetPropertyValue(() => SetupCommand, value); } }

        public void CanExecuteSetupCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = true;
        }

        public void ExecuteSetupCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            IsLoading = true;

            // The settings are read synchronously before the service call, so studioSettings is
            // set by the time the callback uses it.
            studioSettings = ClientFactory.TpClientGuiProvider.LoadRegTpStudioSettings();

            var authentication = TpStudioServiceLocator.CreateNewAuthentication;

            TpStudioServiceLocator.TpAuthenticationService(service =>
            {
                service.BeginGetEntitledUserProfiles(authentication, async =>
                {
                    TpFault fault = null;
                    UserProfileDto[] profiles = null;

                    // SecuredWebCall reports whether the call went through, and the fault comes
                    // back through the out parameter; EvaluateFault takes both.
                    var communicationWorked = SecuredWebCall(service, () =>
                    {
                        profiles = service.EndGetEntitledUserProfiles(out fault, async);
                    });

                    // Cleared before the fault check, so the loading state also ends on failure.
                    IsLoading = false;

                    // On failure the callback returns before any property is set, so IsInitialized
                    // stays false and starting stays disabled.
                    if (!EvaluateFault(communicationWorked, fault, SetupCommand, authentication))
                    {
                        return;
                    }

                    // Keeps each entitled profile whose LogonName is among the saved names, in the
                    // service's order. Saved names without an entitled profile drop out, and a
                    // name saved twice gives that profile twice. Example: entitled a, b, c and
                    // saved c, a give enabled a, c.
                    EnabledProfiles = profiles.Join(
                        studioSettings.EnabledUserProfiles,
                        prof => prof.LogonName,
                        enabled => enabled,
                        (prof, enabled) => prof).ToObservableCollection();

                    // Join returns the same profile objects, so Except finds them. The rest become
                    // available, with repeats dropped.
                    AvailableUserProfiles = profiles.Except(EnabledProfiles).ToObservableCollection();

                    // The saved flag maps true to FullScreen and false to Sizeable, and Single
                    // picks the one matching item.
                    CurrentWindowMode = WindowModeItems.Single(wmi => wmi.Value == (studioSettings.TpStudioWindowFullScreen ? WindowMode.FullScreen : WindowMode.Sizeable));

                    // An empty or missing saved password means no protection.
                    PasswordProtected = string.IsNullOrEmpty(studioSettings.PasswordForClosing) == false;

                    // Empty saved titles fall back to the resource defaults.
                    RecordingTitle = string.IsNullOrEmpty(studioSettings.TitleText) ? Resources.StartStrings.Title : studioSettings.TitleText;
                    RecordingSubTitle = string.IsNullOrEmpty(studioSettings.SubTitleText) ? Resources.StartStrings.SubTitle : studioSettings.SubTitleText;

                    // Both fields get the saved password, so with unchanged input the comparison
                    // in ValidateInput passes.
                    Password = studioSettings.PasswordForClosing;
                    PasswordRepetition = studioSettings.PasswordForClosing;

                    IsInitialized = true;
                }, null);
            });
        }


        public ICommand StartStudioCommand { get { return GetPropertyValue(() => StartStudioCommand); } set { SetPropertyValue(() => StartStudioCommand, value); } }

        public void CanExecuteStartStudioCommand(object sender, CanExecuteRoutedEventArgs eventArgs)
        {
            eventArgs.CanExecute = IsInitialized;
        }

        public void ExecuteStartStudioCommand(object sender, ExecutedRoutedEventArgs eventArgs)
        {
            // ValidateInput also writes the input into studioSettings, so the save below stores
            // what was entered.
            if (ValidateInput() == false)
            {
                // an error message was set in ValidateInput();
                return;
            }
            
            // store settings
            ClientFactory.TpClientGuiProvider.SaveRegTpStudioSettings(studioSettings);

            // NavigateTo studiomainview, pass config settings as extra data
            EventAggregator.PublishMessage<NavigateToTellaLinStudioView>(
                new NavigateToTellaLinStudioView(EnabledProfiles, studioSettings));
        }

        /// <summary>
        /// Writes the page's input into studioSettings. It returns false with Error set when the
        /// passwords differ or no profile is enabled.
        /// </summary>
        private bool ValidateInput()
        {
            // build the password from the SecureString here
            EventAggregator.PublishMessage(new ForceBindingUpdateEvent());

            // The password is kept only when protection is on and a password was entered. Example:
            // protected with "x" and repetition "y" gives the mismatch error. Protected with both
            // empty saves an empty password, which setup later reads as unprotected.
            if (PasswordProtected &&
                (string.IsNullOrEmpty(Password) == false))
            {
                if (Password != PasswordRepetition)
                {
                    Error = Resources.StartStrings.PasswordMismatch;
                    
                    return false;
                }
                else
                {
                    studioSettings.PasswordForClosing = Password;
                }
            }
            else
            {
                studioSettings.PasswordForClosing = string.Empty;
            }

            // Maps the choice back to the saved flag, the reverse of the setup callback; a mode
            // without a case throws.
            switch (CurrentWindowMode.Value)
            {
                case WindowMode.Sizeable:
                    studioSettings.TpStudioWindowFullScreen = false;
                    break;

                case WindowMode.FullScreen:
                    studioSettings.TpStudioWindowFullScreen = true;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // These writes happen before the profile check, so when that check fails
            // studioSettings already holds them, but nothing is saved.
            studioSettings.TitleText = RecordingTitle;
            studioSettings.SubTitleText = RecordingSubTitle;


            if (EnabledProfiles.Count == 0)
            {
                Error = Resources.StartStrings.NoUserProfileEnabled;
                return false;
            }

            // Only logon names are stored, the same key the setup Join matches on.
            studioSettings.EnabledUserProfiles = EnabledProfiles.Select(ep => ep.LogonName).ToList();

            Error = string.Empty;
            return true;
        }

        #endregion        
    }
}
