/*
 * Enumerations for the tutorial guide: its lifecycle states, the game events that can move a guide
 * step forward, the UI objects a step can point at, whether the player clicks or drags them, and
 * special actions a step can force, such as merging or flying.
 */
using UnityEngine;
using Newtonsoft.Json;

public enum GuideState
{
    Deactive,
    Active,
    Guiding,
    Finished,
}

public enum GuideEvent
{
    AtOnce,
    GameInit,
    CreateSushi,
    MergeSushi,
    CloseNewUnlock,
    FlySushi,
    FinishRound,
    OpenBox,
    StopFly,
    OpenExchange,
    DoExchange,
    CloseExchange,
    OpenShop,
    OtherShopInitOver,
    OtherShopBuyItem,
}

public enum GuideObject
{
    None,

    MainCreateBtn,
    FirstSushi,
    SecondSushi,
    MainExchangeBtn,
    ExchangePanelExchangeBtn,
    ExchangePanelCloseBtn,
    MainShopBtn,

    ShopPanelOtherBtn,
    ShopPanelOtherFirstItem,
}

public enum GuideObjectEventType
{
    None,
    Click,
    Drag,
}

public enum GuideSpecialAction
{
    None,
    MustMerge,
    MustFly,
    GiveBox,
}
