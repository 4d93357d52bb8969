/*
 * Adds an empty constructor and two empty event-handler methods to the generated Settings class.
 */
namespace ApacheLogsView.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
        }

        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
