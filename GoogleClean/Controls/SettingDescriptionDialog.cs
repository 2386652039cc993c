namespace GoogleClean.Controls
{
    /// <summary>The long description of a setting: the StandardDialog, under the names its callers use.</summary>
    public class SettingDescriptionDialog : StandardDialog
    {
        public void ChangeTitle(string title)
        {
            SetTitle(title);
        }

        public void ChangeMessage(string message)
        {
            SetMessage(message);
        }
    }
}
