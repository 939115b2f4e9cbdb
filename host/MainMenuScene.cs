// The main-menu scene as its Unity scene file would hold it, built in code: objects, views, inspector values.
using UnityEngine;
using UnityEngine.UI;

public static class MainMenuScene
{
    /// <summary>
    /// Name identifies the main-menu scene and GamePlayName the gameplay scene. Both fill _Scenes
    /// arrays, here and in GamePlayScene through its using static.
    /// </summary>
    public const string Name = "MainMenuSceneManager", GamePlayName = "GamePlaySceneManager";

    public static void Build()
    {
        var manager = new GameObject("_MainMenuSceneManager").AddComponent<MainMenuSceneManager>();
        // Play leads to the gameplay scene, while the settings list this menu scene itself.
        manager._PlayTransition._Scenes = new[] { GamePlayName };
        manager._MainMenuSceneManagerSettings._Scenes = new[] { Name };
        var canvas = Go("Canvas", null).transform;
        var menu = Add<MainMenuView>("MainMenu", canvas);
        // The header is built under the menu view and wired into it. The shop only needs to exist
        // under the menu.
        menu._UserInfo = BuildUserInfo(menu.transform);
        BuildMiniShop(menu.transform);
        // Popups go under the canvas, beside the menu rather than inside it.
        BuildPopups(canvas);
        // This runs last. It only edits the ItemPet prefab resource and adds nothing to this
        // scene.
        BuildItemPetPrefab();
    }

    // ---- plain objects ----
    public static GameObject Go(string name, Transform parent)
    {
        var go = new GameObject(name);
        // With a null parent the object stays at the scene root.
        if (parent != null) go.transform.SetParent(parent);
        return go;
    }

    public static T Add<T>(string name, Transform parent) where T : Component { return Go(name, parent).AddComponent<T>(); }
    /// <summary>
    /// Sprites load from Resources under UI/, so Art("coin") loads UI/coin. A missing file yields a
    /// null sprite.
    /// </summary>
    public static Sprite Art(string name) { return Resources.Load<Sprite>("UI/" + name); }
    /// <summary>
    /// The text defaults to empty. Callers pass fixed labels or leave the text to be filled at run
    /// time.
    /// </summary>
    public static Text Txt(string name, Transform parent, string text = "") { var t = Add<Text>(name, parent); t.text = text; return t; }

    /// <summary>
    /// Without a sprite name the image gets the blank art.
    /// </summary>
    public static Image Img(string name, Transform parent, string sprite = "blank")
    {
        var image = Add<Image>(name, parent);
        image.sprite = Art(sprite);
        return image;
    }

    static T Item<T>(string name, Transform parent, int id) where T : ItemShopView
    {
        var item = Add<T>(name, parent);
        // The id is set here before the caller fills in the rest of the item.
        item._Id = id;
        return item;
    }

    // ---- header ----
    public static UserInfoView BuildUserInfo(Transform parent)
    {
        // Hearts, coins and diamonds use number labels, while the heart countdown is plain text.
        var info = Add<UserInfoView>("UserInfo", parent);
        var t = info.transform;
        info._Hearts = Label("Hearts", t);
        info._Coins = Label("Coins", t);
        info._Diamonds = Label("Diamonds", t);
        info._Avatar = Add<AvatarView>("Avatar", t);
        info._AvatarPet = PetAvatar("AvatarPet", t);
        info._TextCountDown = Txt("HeartsCountDown", t);
        return info;
    }

    public static AvatarPetView PetAvatar(string name, Transform parent)
    {
        var pet = Add<AvatarPetView>(name, parent);
        pet._ImagePet = Img("PetImage", pet.transform, "pet");
        return pet;
    }

    public static LabelNumberView Label(string name, Transform parent)
    {
        var label = Add<LabelNumberView>(name, parent);
        // Digits go under a child named after the label, so Coins gets CoinsDigits.
        label._ObjNumbers = Go(name + "Digits", label.transform);
        // Each label starts at "0", in the header font at size 32, pivoted left and fully opaque.
        label._Number = "0";
        label._FontName = "header";
        label._FontSize = 32;
        label._HorizontalPivot = Pivot.Left;
        label._Alpha = 1;
        return label;
    }

    // ---- mini shop: the props of AllData/ItemInfo, and the pet egg ----
    public static MiniShopView BuildMiniShop(Transform parent)
    {
        var shop = Add<MiniShopView>("MiniShop", parent);
        shop._ItemsContainer = Go("MiniShopItems", shop.transform).transform;
        shop._ItemsSceneFirst = true;
        // Ids run 1 to 5 in this order, and item i + 1 shows icon item1 to item5. The fourth costs
        // 1000 coins and the fifth 2000.
        string[] names = { "Item 1", "Item 2", "Item 3", "Shield", "Rush" };
        int[] prices = { 500, 500, 500, 1000, 2000 };
        for (int i = 0; i < names.Length; i++)
        {
            var item = Item<ItemNormalView>("ItemNormal" + (i + 1), shop._ItemsContainer, i + 1);
            var t = item.transform;
            item._Name = names[i];
            item._Price = prices[i];
            item._PriceType = PriceType.Coins;
            item._ImageIcon = Img("Icon", t, "item" + (i + 1));
            item._ImagePriceIcon = Img("PriceIcon", t, "coin");
            // Text names use the item's object name, giving for example ItemNormal4 Price and
            // ItemNormal4 Owned.
            item._TextPrice = Txt(item.name + " Price", t);
            item._SpriteDiamond = Art("diamond");
            item._SpriteGoldCoin = Art("coin");
            // The owned count sits under its own NumHave object.
            item._ObjNumHave = Go("NumHave", t);
            item._TextNumHave = Txt(item.name + " Owned", item._ObjNumHave.transform);
        }
        // The redeem entry takes id 0 and sits after the five props in the same container.
        Item<ItemReedemView>("ItemReedem", shop._ItemsContainer, 0);
        return shop;
    }

    // ---- popups: one view per PopupType under the manager's container ----
    public static PopupManagerView BuildPopups(Transform parent)
    {
        var manager = PopupManager(parent);
        var c = manager._PopupsContainer;
        // Exit is the first popup after the black cover that PopupManager made.
        Popup<PopupExitView>(c, PopupType.Exit);
        var hearts = Popup<PopupHeartsView>(c, PopupType.Hearts);
        // These are parallel arrays: item i + 1 sells heartNum[i] hearts for heartPrice[i]
        // diamonds. For example, item 3 gives 20 hearts for 16, and the label repeats both
        // numbers.
        int[] heartNum = { 5, 10, 20 }, heartPrice = { 5, 9, 16 };
        for (int i = 0; i < heartNum.Length; i++)
        {
            var item = Item<ItemHeartView>("ItemHeart" + (i + 1), hearts.transform, i + 1);
            item._NumHeart = heartNum[i];
            item._Price = heartPrice[i];
            Txt(item.name + " Label", item.transform, heartNum[i] + " Hearts: " + heartPrice[i] + " Diamonds");
        }
        var coins = Popup<PopupCoinsView>(c, PopupType.Coins);
        // Coins follow the same pattern, so item 4 gives 30000 coins for 240 diamonds.
        int[] coinNum = { 1000, 5000, 12000, 30000 }, coinPrice = { 10, 45, 100, 240 };
        for (int i = 0; i < coinNum.Length; i++)
        {
            var item = Item<ItemCoinView>("ItemCoin" + (i + 1), coins.transform, i + 1);
            item._NumCoin = coinNum[i];
            item._Price = coinPrice[i];
            Txt(item.name + " Label", item.transform, coinNum[i] + " Coins: " + coinPrice[i] + " Diamonds");
        }
        var diamonds = Popup<PopupDiamondsView>(c, PopupType.Diamonds);
        // Diamond items get only a count. The money price appears only in their label text, for
        // example "60 Diamonds: $0.99".
        int[] diamondNum = { 60, 190, 320, 750, 1980, 3802 };
        string[] diamondPrice = { "$0.99", "$2.99", "$4.99", "$9.99", "$24.99", "$49.99" };
        for (int i = 0; i < diamondNum.Length; i++)
        {
            var item = Item<ItemDiamondView>("ItemDiamond" + (i + 1), diamonds.transform, i + 1);
            item._NumDiamond = diamondNum[i];
            Txt(item.name + " Label", item.transform, diamondNum[i] + " Diamonds: " + diamondPrice[i]);
        }
        // Characters, vehicles, pets, pet info, upgrade and redeem follow in this order under the
        // same container.
        BuildCharacters(c);
        Popup<PopupVehiclesView>(c, PopupType.Vehicles);
        BuildPets(c);
        BuildPetInfo(c);
        var upgrade = Popup<PopupUpgradeView>(c, PopupType.Upgrade);
        upgrade._Avatar = Add<AvatarView>("UpgradeAvatar", upgrade.transform);
        Popup<PopupRedeemView>(c, PopupType.Redeem);

        var asking = Popup<PopupAskingView>(c, PopupType.Asking);
        // The title and body start empty and are shown through the two texts below.
        asking._Title = asking._Text = "";
        asking._TextTitle = Txt("Asking Title", asking.transform);
        asking._TextContent = Txt("Asking Text", asking.transform);
        // The alert is the last popup in the container.
        Alert(c);
        return manager;
    }

    // The manager with its popups' container (views under it are taken scene-first) and the black cover.
    public static PopupManagerView PopupManager(Transform parent)
    {
        var manager = Add<PopupManagerView>("PopupManager", parent);
        // Popup views are added under this container, not directly under the manager.
        var c = Go("Popups", manager.transform).transform;
        manager._PopupsContainer = c;
        manager._PopupsSceneFirst = true;
        // The black cover is the container's first child and starts hidden.
        manager._BlackCover = Img("BlackCover", c).gameObject;
        manager._BlackCover.SetActive(false);
        return manager;
    }

    public static PopupAlertView Alert(Transform c)
    {
        // The alert uses MoveType.None instead of the Zoom default the other popups get.
        var alert = Popup<PopupAlertView>(c, PopupType.Alert, MoveType.None);
        alert._Text = "";
        alert._ImageBackground = Img("AlertBackground", alert.transform);
        alert._RectBackground = alert._ImageBackground.rectTransform;
        // The alert text is a child of the background rect, so it moves and scales with it.
        alert._TextAlert = Txt("Alert", alert._RectBackground);
        return alert;
    }

    public static T Popup<T>(Transform container, PopupType type, MoveType move = MoveType.Zoom) where T : PopupView
    {
        // Object names come from the type, so PopupType.Hearts gives PopupHearts.
        var popup = Add<T>("Popup" + type, container);
        popup._Type = type;
        popup._MoveType = move;
        return popup;
    }

    // Characters: id, name, price, price type (character 3 is the one a new player owns).
    static void BuildCharacters(Transform c)
    {
        var popup = Popup<PopupCharactersView>(c, PopupType.Characters);
        popup._ItemsContainer = Go("CharacterItems", popup.transform).transform;
        popup._ItemsSceneFirst = true;
        string[] names = { "Akira", "Sakura", "Kenta", "Yuki", "Ryu", "Hana" };
        // These are parallel arrays by index, with ids at index + 1. Character 3 costs 0 coins,
        // and character 6 costs 0 with PriceType.Ads.
        int[] prices = { 2000, 50, 0, 20000, 150, 0 };
        PriceType[] types = { PriceType.Coins, PriceType.Diamonds, PriceType.Coins, PriceType.Coins, PriceType.Diamonds, PriceType.Ads };
        for (int i = 0; i < names.Length; i++)
        {
            var item = Item<ItemCharacterView>("ItemCharacter" + (i + 1), popup._ItemsContainer, i + 1);
            var t = item.transform;
            item._Name = names[i];
            item._Price = prices[i];
            item._PriceType = types[i];
            // Every character has a max level of 10 and starts by showing "Lv. 1".
            item._MaxLevel = 10;
            item._ImageBackground = Img("Background", t, "normal");
            item._ImageLight = Img("Light", t);
            item._ObjSelected = Go("Selected", t);
            item._ObjBuy = Go("Buy", t);
            // The buy button and its price-type icon both live under Buy, so hiding Buy hides
            // both.
            item._ImageBuy = Img("BuyButton", item._ObjBuy.transform);
            item._ImagePriceType = Img("PriceType", item._ObjBuy.transform, "coin");
            item._ObjRedeem = Go("Redeem", t);
            item._ObjUpgrade = Go("Upgrade", t);
            item._ObjMaxLvel = Go("MaxLevel", t);
            item._TextCurLevel = Txt(item.name + " Level", t, "Lv. 1");
            item._SpriteCoin = Art("coin");
            item._SpriteDiamond = Art("diamond");
            item._SpriteNormal = Art("normal");
            item._SpriteOwner = Art("owner");
        }
    }

    // Pets: the owned pets (ItemPet views made from the "ItemPet" prefab) and all pets (one ItemPetSmall per pet).
    static void BuildPets(Transform c)
    {
        var pets = Popup<PopupPetsView>(c, PopupType.Pets);
        var t = pets.transform;
        pets._TextCurPet = Txt("Pets Owned", t);
        pets._ObjEgg = Img("Egg", t, "egg").gameObject;
        pets._ObjCurAttach = Go("OwnedTab", t);
        pets._ObjAllAttach = Go("AllTab", t);
        pets._ObjCurPet = Go("OwnedPets", t);
        // The owned grid gets a RectTransform and also serves as the container for the owned
        // ItemPet views.
        pets._RectGridPet = Go("OwnedGrid", pets._ObjCurPet.transform).AddComponent<RectTransform>();
        pets._ItemsPetContainer = pets._RectGridPet;
        pets._ObjAllPet = Go("AllPets", t);
        pets._ItemsContainer = pets._ObjAllPet.transform;
        pets._ItemsSceneFirst = true;
        // The toggle numbers the items from the last pet down, so they stand here in that order.
        for (int id = 6; id >= 1; id--)
        {
            // Ids 6 down to 1 make ItemPetSmall6 the first child and ItemPetSmall1 the last.
            var item = Item<ItemPetSmallView>("ItemPetSmall" + id, pets._ItemsContainer, id);
            var it = item.transform;
            (item._ImagePet, item._GridStar, item._ImagePetType, item._TextPetName) = PetCard(it, item.name);
            item._ImagePodium = Img("Podium", it, "podium");
            item._ObjLight = Go("Light", it);
            // Each small item loads every sprite found under UI/podium.
            item._SpritesPodium = Resources.LoadAll<Sprite>("UI/podium");
        }
    }

    static void BuildPetInfo(Transform c)
    {
        var info = Popup<PopupPetInfoView>(c, PopupType.PetInfo);
        var t = info.transform;
        info._Title = "";
        info._TexTitle = Txt("PetInfo Title", t);
        (info._ImagePet, info._GridStar, info._ImagePetType, info._TextPetName) = PetCard(t, "PetInfo");
        info._TextDecs = Txt("PetInfo Desc", t);
        info._ObjOwner = Go("UseButton", t);
        info._ObjUnOwner = Go("NotOwned", t);
    }

    // The prefab uFrame instantiates for an ItemPetViewModel: the placeholder's ItemPetView gets its card here.
    public static void BuildItemPetPrefab()
    {
        var prefab = Resources.Load<GameObject>("ItemPet");
        var view = prefab == null ? null : prefab.GetComponent<ItemPetView>();
        // The method returns when the prefab or its ItemPetView is missing, or when _ImagePet is
        // already set. A second Build therefore adds no second card.
        if (view == null || view._ImagePet != null) return;
        // This adds NamedAfterPet, so each instance renames itself at Start.
        view.gameObject.AddComponent<NamedAfterPet>();
        var t = view.transform;
        (view._ImagePet, view._GridStar, view._ImagePetType, view._TextPetName) = PetCard(t, "ItemPet");
        view._TextDecs = Txt("ItemPet Desc", t);
        view._ImageBg = Img("Background", t, "unselected");
        view._ObjSelected = Go("Selected", t);
        view._ObjLightUnSelected = Go("Light", t);
        view._SpriteSelected = Art("selected");
        view._SpriteUnSelected = Art("unselected");
    }

    /// <summary>
    /// PetCard makes a Stars child holding six star images, then the pet image, the type image and
    /// the name text. The tuple returns these in that order, with the text named owner plus "
    /// Name".
    /// </summary>
    static (Image, GameObject, Image, Text) PetCard(Transform parent, string owner)
    {
        var stars = Go("Stars", parent);
        for (int i = 1; i <= 6; i++) Img("Star" + i, stars.transform, "star");
        return (Img("Pet", parent, "pet"), stars, Img("PetType", parent), Txt(owner + " Name", parent));
    }
}

// Owned pets are made at run time from one prefab; each is named after its pet ("ItemPet4") so a tap reaches it.
public class NamedAfterPet : MonoBehaviour
{
    /// <summary>
    /// This needs an ItemPetView whose ItemPet is set by Start. For example, Id 4 names the object
    /// ItemPet4.
    /// </summary>
    void Start() { name = "ItemPet" + GetComponent<ItemPetView>().ItemPet.Id; }
}
