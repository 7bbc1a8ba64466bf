/// <summary>
/// Enumerations for dialogs: kinds of promotion, kinds of reward, each dialog type, and the ways a
/// new dialog can be shown when others are already open.
/// </summary>
public enum PromoteType {
	QuitDialog,
	PopupDialog
};


public enum RewardType {
    None,
    RemoveAds,
    Currency
};


public enum DialogType {
    PromoteQuit,
    PromotePopup,
    QuitGame,
    Pause,
    Settings,
    YesNo,
    Ok,
    Shop,
    InviteFriends,
    HowtoPlay,
    ExtraWord,
    Win,
    RewardedVideo
};


public enum DialogShow {
    DONT_SHOW_IF_OTHERS_SHOWING,
    REPLACE_CURRENT,
    STACK,
    SHOW_PREVIOUS,
    OVER_CURRENT
};
