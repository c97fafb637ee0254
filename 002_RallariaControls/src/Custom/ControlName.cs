namespace Rallaria.Controls.Custom
{
    /// <summary>
    /// The services that RallariaWSFactory.GetURL maps to their settings.
    /// </summary>
    public enum ControlName
    {
        Group,
        PhoneBook,
        Schedule,
        Restart,
        Standby,
        Activate
    }
}
