namespace AlravanMVP
{
    /// <summary>
    /// What a page on InnerAdminMaster does when a button of the master's button bar is clicked.
    /// </summary>
    public interface IButtonEvents
    {
        bool AddButtonClicked();
        bool EditButtonClicked();
        bool DeleteButtonClicked();
        bool SaveButtonClicked();
        bool CancelButtonClicked();
    }
}
