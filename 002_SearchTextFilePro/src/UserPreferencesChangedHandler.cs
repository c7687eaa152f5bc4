/*
 * Preferences change notification delegate; unlike the others, it passes no sender.
 */
namespace SearchTextFilePro
{
    public delegate void UserPreferencesChangedHandler(UserPreferencesChangedEventArgs e);
}
