/*
 * Checks each main-menu job end to end. Each test makes a MenuScreen, taps named commands and
 * waits simulated seconds, then asserts on the text shown, on which objects are active and on the
 * saved tables. Changes to stored data set fields on a table's Data, Commit it and then Restart
 * the menu, so the screen is rebuilt from what was saved. A Restart after an action proves that
 * the action was saved. Every test starts from 5 hearts, 3000 coins, 20 diamonds, character 3
 * selected and no pets.
 */
using System.Linq;
using EngineStandIn;
using UnityEngine;
using Xunit;
using static MenuScreen;

/// <summary>One test a main-menu job, each through the scene as the host builds it.</summary>
public class MainMenuJobTests
{
    [Fact] // 1
    public void BootShowsTheMenuWithItsMusic()
    {
        var m = new MenuScreen();
        // Booted holds what the screen showed on start-up: the menu music and the header with the
        // starting numbers.
        Assert.Contains("Music: u_bgm", m.Booted);
        Assert.Contains("Header: 5 hearts, 3000 coins, 20 diamonds", m.Booted);
        Assert.True(Shown("MainMenu") && Shown("UserInfo") && Shown("MiniShop"));
        // No popup is open, so the black cover is off.
        Assert.False(Shown("BlackCover"));
    }

    [Fact] // 8
    public void HeaderDrawsTheSavedNumbersAvatarAndPet()
    {
        var m = new MenuScreen();
        // Each number is drawn as one child per digit: 5 has 1, 3000 has 4 and 20 has 2.
        Assert.Equal(new[] { 1, 4, 2 }, new[] { "HeartsDigits", "CoinsDigits", "DiamondsDigits" }.Select(d => GameObject.Find(d).transform.childCount));
        // The avatar is an instance of 3, the character selected at start. No pet is selected, so
        // PetImage is hidden.
        Assert.Equal("3(Clone)", GameObject.Find("Avatar").transform.GetChild(0).name);
        Assert.False(Shown("PetImage"));

        StUserInfoTable.Data.Coins = 12345;
        StUserInfoTable.Commit();
        StPetTable.Data.AddPet(2);
        StPetTable.Data.PetSelected = 2;
        StPetTable.Instance.Commit();
        // The new coins and pet appear only after Restart rebuilds the header, and 12345 then
        // takes 5 digit children.
        Assert.Contains("Header: 5 hearts, 12345 coins, 20 diamonds", m.Restart());
        Assert.Equal(5, GameObject.Find("CoinsDigits").transform.childCount);
        Assert.True(Shown("PetImage"));
    }

    [Fact] // 9
    public void HeaderButtonsOpenTheirPopups()
    {
        var m = new MenuScreen();
        // Each header button opens Popup plus its name, and the back key closes it again, one at a
        // time.
        foreach (var name in new[] { "Hearts", "Coins", "Diamonds", "Characters", "Pets" })
        {
            m.Tap("UserInfo.ExecuteBuy" + name);
            Assert.True(Shown("Popup" + name), name);
            m.Tap("Escape");
            Assert.False(Shown("Popup" + name), name);
        }
        // Vehicles shows the not-supported alert and opens no popup.
        Assert.Contains("Alert: Not support function yet!", m.Tap("UserInfo.ExecuteBuyVehicles"));
        Assert.False(Shown("PopupVehicles"));
    }

    [Fact] // 11
    public void RateOpensTheGamePage()
    {
        Assert.Contains("OpenURL http://games.example/php/click.php?id=103", new MenuScreen().Tap("MainMenu.ExecuteRating"));
    }

    [Fact] // 12
    public void BackKeyAsksToExitAndYesQuits()
    {
        var m = new MenuScreen();
        // Escape opens the exit popup, a second Escape closes it, and a third opens it again for
        // Yes.
        m.Tap("Escape");
        Assert.True(Shown("PopupExit"));
        m.Tap("Escape");
        Assert.False(Shown("PopupExit"));
        m.Tap("Escape");
        Assert.Contains("Application.Quit", m.Tap("PopupExit.ExecuteYes"));
        // Yes both logs Application.Quit and sets the engine's QuitRequested flag.
        Assert.True(Engine.QuitRequested);
    }

    [Fact] // 13
    public void APopupOpensOverTheCoverAndItsCloseButtonClosesIt()
    {
        var m = new MenuScreen();
        // Opening a popup also shows the black cover, and the popup's own close button removes
        // both.
        m.Tap("UserInfo.ExecuteBuyHearts");
        Assert.True(Shown("PopupHearts") && Shown("BlackCover"));
        m.Tap("PopupHearts.ExecuteClose");
        Assert.False(Shown("PopupHearts") || Shown("BlackCover"));
    }

    [Fact] // 14
    public void AlertFadesAfterTwoSecondsAndHidesAfterTwoAndAHalf()
    {
        var m = new MenuScreen();
        Assert.Contains("Alert: Not support function yet!", m.Taps("ItemReedem.ExecuteBuy", "PopupRedeem.ExecuteDraw"));
        var text = GameObject.Find("Alert").GetComponent<UnityEngine.UI.Text>();
        // The alert starts fully opaque. After 1.3 s it is still shown but with alpha below 1, and
        // 0.3 s later it is hidden.
        Assert.Equal(1f, text.color.a);
        m.Wait(1.3f);
        Assert.True(Shown("PopupAlert"));
        Assert.True(text.color.a < 1f);
        m.Wait(0.3f);
        Assert.False(Shown("PopupAlert"));
    }

    [Fact] // 15
    public void ConfirmShowsTheQuestionCancelBuysNothingOkClosesAndBuys()
    {
        var m = new MenuScreen();
        m.Tap("UserInfo.ExecuteBuyHearts");
        // ItemHeart2 is the 10-heart pack, and its question opens in PopupAsking titled Note.
        var shown = m.Tap("ItemHeart2.ExecuteBuy");
        Assert.Contains("Asking Title: Note", shown);
        Assert.Contains("Asking Text: Buy 10 Hearts now?", shown);
        // Cancel leaves hearts at 5. Ok closes the question, leaves the hearts popup open behind
        // it and raises hearts from 5 to 15.
        m.Tap("PopupAsking.ExecuteCancel");
        Assert.False(Shown("PopupAsking"));
        Assert.Equal(5, StUserInfoTable.Data.Hearts);
        m.Taps("ItemHeart2.ExecuteBuy", "PopupAsking.ExecuteOk");
        Assert.False(Shown("PopupAsking"));
        Assert.True(Shown("PopupHearts"));
        Assert.Equal(15, StUserInfoTable.Data.Hearts);
    }

    [Fact] // 16
    public void CharactersPopupShowsOwnedSelectedAndForSale()
    {
        var m = new MenuScreen();
        m.Tap("UserInfo.ExecuteBuyCharacters");
        // Character 3 is owned and selected: selected mark, upgrade button and level shown, no buy
        // or max-level marks.
        var kenta = View<ItemCharacterView>("ItemCharacter3");
        Assert.True(kenta._ObjSelected.activeSelf && kenta._ObjUpgrade.activeSelf && kenta._TextCurLevel.gameObject.activeSelf);
        Assert.False(kenta._ObjBuy.activeSelf || kenta._ObjMaxLvel.activeSelf);
        var sakura = View<ItemCharacterView>("ItemCharacter2");
        // Character 2 is not owned. Its buy button shows, and its price sprite is the diamond
        // sprite, so it is priced in diamonds.
        Assert.True(sakura._ObjBuy.activeSelf && sakura._ObjMaxLvel.activeSelf);
        Assert.False(sakura._ObjSelected.activeSelf || sakura._ObjUpgrade.activeSelf || sakura._ObjRedeem.activeSelf);
        Assert.Same(sakura._SpriteDiamond, sakura._ImagePriceType.sprite);
    }

    [Fact] // 17
    public void SelectingAnOwnedCharacterSavesItAndChangesTheAvatar()
    {
        var m = new MenuScreen();
        // Character 1 is made owned and committed before the popup opens, so Select switches the
        // avatar without buying.
        StCharacterTable.Data.AddCharacter(1, false);
        StCharacterTable.Instance.Commit();
        m.Taps("UserInfo.ExecuteBuyCharacters", "ItemCharacter1.ExecuteSelect");
        Assert.Equal("1(Clone)", GameObject.Find("Avatar").transform.GetChild(0).name);
        Assert.True(View<ItemCharacterView>("ItemCharacter1")._ObjSelected.activeSelf);
        Assert.False(View<ItemCharacterView>("ItemCharacter3")._ObjSelected.activeSelf);
        // Selecting a character that is not owned (4) asks to buy it instead, for 20000 coins.
        Assert.Contains("Asking Text: Buy Yuki for 20000 Coins?", m.Tap("ItemCharacter4.ExecuteSelect"));
        // After Restart the saved selection is still 1, so Select wrote it to the table.
        m.Restart();
        Assert.Equal(1, StCharacterDetailTable.Instance.CharacterSelected);
        Assert.Equal("1(Clone)", GameObject.Find("Avatar").transform.GetChild(0).name);
    }

    [Fact] // 18
    public void BuyingACharacterTakesThePriceAndOwnsIt()
    {
        var m = new MenuScreen();
        m.Tap("UserInfo.ExecuteBuyCharacters");
        // Character 1 costs 2000 coins. Ok takes that from 3000, leaving 1000, and hides its buy
        // button.
        Assert.Contains("Asking Text: Buy Akira for 2000 Coins?", m.Tap("ItemCharacter1.ExecuteBuy"));
        var done = m.Tap("PopupAsking.ExecuteOk");
        Assert.Contains("Alert: You spent 2000 Coins on Akira.", done);
        Assert.Contains("Header: 5 hearts, 1000 coins, 20 diamonds", done);
        Assert.False(View<ItemCharacterView>("ItemCharacter1")._ObjBuy.activeSelf);
        m.Restart();
        // Both the ownership and the lower coin count survive a Restart.
        Assert.True(StCharacterTable.Data.HasCharacter(1));
        Assert.Equal(1000, StUserInfoTable.Data.Coins);
    }

    [Fact] // 19
    public void UpgradeOpensForThatCharacterAndIsNotSupported()
    {
        var m = new MenuScreen();
        m.Taps("UserInfo.ExecuteBuyCharacters", "ItemCharacter3.ExecuteUpgrade");
        Assert.True(Shown("PopupUpgrade"));
        Assert.Equal("3(Clone)", GameObject.Find("UpgradeAvatar").transform.GetChild(0).name);
        Assert.Contains("Alert: Not support function yet!", m.Tap("PopupUpgrade.ExecuteUpgrade"));
    }

    [Fact] // 20
    public void HeartsAreBoughtWithDiamonds()
    {
        var m = new MenuScreen();
        // ItemHeart3 is 20 hearts for 16 diamonds: hearts go from 5 to 25 and diamonds from 20 to
        // 4.
        var done = m.Taps("UserInfo.ExecuteBuyHearts", "ItemHeart3.ExecuteBuy", "PopupAsking.ExecuteOk");
        Assert.Contains("Alert: You spent 16 Diamonds on 20 Heart.", done);
        Assert.Contains("Header: 25 hearts, 3000 coins, 4 diamonds", done);
        m.Restart();
        Assert.Equal((25, 4), (StUserInfoTable.Data.Hearts, StUserInfoTable.Data.Diamonds));
    }

    [Fact] // 21
    public void CoinsAreBoughtWithDiamonds()
    {
        var m = new MenuScreen();
        // ItemCoin1 is 1000 coins for 10 diamonds: coins go from 3000 to 4000 and diamonds from 20
        // to 10.
        var done = m.Taps("UserInfo.ExecuteBuyCoins", "ItemCoin1.ExecuteBuy", "PopupAsking.ExecuteOk");
        Assert.Contains("Alert: You spent 10 Diamonds on 1000 Coins.", done);
        Assert.Contains("Header: 5 hearts, 4000 coins, 10 diamonds", done);
        m.Restart();
        Assert.Equal((4000, 10), (StUserInfoTable.Data.Coins, StUserInfoTable.Data.Diamonds));
    }

    [Fact] // 22
    public void MiniShopBuysAPropAndShowsTheCountAndTheEggOpensPets()
    {
        var m = new MenuScreen();
        // The owned-count label for prop 4 is hidden while none is owned.
        Assert.False(Shown("ItemNormal4 Owned"));
        // The mini shop buys without asking. One tap spends 1000 of the 3000 coins on prop 4 and
        // shows the count 1.
        var done = m.Tap("ItemNormal4.ExecuteBuy");
        Assert.Contains("ItemNormal4 Owned: 1", done);
        Assert.Contains("Alert: You spent 1000 Coins on Shield.", done);
        Assert.Contains("Header: 5 hearts, 2000 coins, 20 diamonds", done);
        // A second purchase raises the count to 2, and Restart and GetProp(4) confirm that it was
        // saved.
        Assert.Contains("ItemNormal4 Owned: 2", m.Tap("ItemNormal4.ExecuteBuy"));
        Assert.Contains("ItemNormal4 Owned: 2", m.Restart());
        Assert.Equal(2, StPropTable.Instance.GetProp(4).Number);
        // The egg button opens the pets popup.
        m.Tap("MiniShop.ExecuteReedemPet");
        Assert.True(Shown("PopupPets"));
    }

    [Fact] // 23
    public void PetsPopupListsOwnedPetsAndTogglesToAllPets()
    {
        var m = new MenuScreen();
        // Owning pets 4 and 2, with 2 selected, gives 2 of 6 owned and two items in the owned
        // grid, exactly one of them marked selected.
        StPetTable.Data.AddPet(4);
        StPetTable.Data.AddPet(2);
        StPetTable.Data.PetSelected = 2;
        StPetTable.Instance.Commit();
        Assert.Contains("Pets Owned: 2/6", m.Tap("UserInfo.ExecuteBuyPets"));
        var owned = GameObject.Find("OwnedGrid").transform;
        Assert.Equal(2, owned.childCount);
        // The selected flags are sorted so the check does not depend on the grid's order.
        Assert.Equal(new[] { false, true }, Enumerable.Range(0, 2).Select(i => owned.GetChild(i).GetComponent<ItemPetView>()._ObjSelected.activeSelf).OrderBy(b => b));
        // ToggleCurPet switches to the all-pets list, where owned pet 4 is white and unowned pet 3
        // is tinted.
        m.Tap("PopupPets.ExecuteToggleCurPet");
        Assert.True(Shown("AllPets") && !Shown("OwnedPets"));
        Assert.Equal(Color.white, View<ItemPetSmallView>("ItemPetSmall4")._ImagePet.color);
        Assert.NotEqual(Color.white, View<ItemPetSmallView>("ItemPetSmall3")._ImagePet.color);
        // The first Close steps back from all pets to owned pets with the popup still open; the
        // second closes it.
        m.Tap("PopupPets.ExecuteClose");
        Assert.True(Shown("PopupPets") && Shown("OwnedPets") && !Shown("AllPets"));
        m.Taps("PopupPets.ExecuteClose", "UserInfo.ExecuteBuyPets");
        // Reopening still gives 2 items, so the grid is not filled twice.
        Assert.Equal(2, GameObject.Find("OwnedGrid").transform.childCount);
    }

    [Fact] // 24
    public void HatchingAnEggCostsSixThousandAndShowsTheNewPet()
    {
        var m = new MenuScreen();
        // 7000 coins pays for one egg at 6000, leaving 1000.
        StUserInfoTable.Data.Coins = 7000;
        StUserInfoTable.Commit();
        m.Taps("MiniShop.ExecuteReedemPet", "PopupPets.ExecuteRedeemPet");
        // The hatch is waited out for 1.5 s before the new pet's info appears with its Use button.
        var done = m.Wait(1.5f);
        Assert.Contains("PetInfo Title: New Pet", done);
        Assert.Contains("Pets Owned: 1/6", done);
        Assert.Contains("Header: 5 hearts, 1000 coins, 20 diamonds", done);
        Assert.True(Shown("PopupPetInfo") && Shown("UseButton"));
        m.Restart();
        Assert.Equal(1, StPetTable.Data.NumPet);
        Assert.Equal(1000, StUserInfoTable.Data.Coins);
    }

    [Fact] // 25
    public void PetInfoUsesAPetAndTheListTogglesTheSelection()
    {
        var m = new MenuScreen();
        // Pets 4 and 5 are owned. Pet 5 is used through its info popup from the all-pets list,
        // while unowned pet 3 shows NotOwned instead of Use.
        StPetTable.Data.AddPet(4);
        StPetTable.Data.AddPet(5);
        StPetTable.Instance.Commit();
        m.Tap("UserInfo.ExecuteBuyPets");
        const int first = 4, other = 5;
        m.Tap("PopupPets.ExecuteToggleCurPet");
        Assert.Contains("PetInfo Title: Pet Info", m.Tap("ItemPetSmall" + other + ".ExecuteSelect"));
        Assert.True(Shown("UseButton") && !Shown("NotOwned"));
        m.Tap("PopupPetInfo.ExecuteSelect");
        Assert.False(Shown("PopupPetInfo"));
        m.Tap("ItemPetSmall3.ExecuteSelect");
        Assert.True(Shown("NotOwned") && !Shown("UseButton"));

        m.Restart();
        m.Tap("UserInfo.ExecuteBuyPets");
        // Selected lists the ids of owned-grid items whose selected mark is on.
        int[] Selected() => GameObject.Find("OwnedGrid").GetComponentsInChildren<ItemPetView>().Where(v => v._ObjSelected.activeSelf).Select(v => v.ItemPet.Id).ToArray();
        Assert.Equal(new[] { other }, Selected());
        // Toggling pet 4 moves both the selection and the header avatar's pet to it. Toggling it
        // again clears the selection, hides the header pet and saves 0.
        m.Tap("ItemPet4.ExecuteToggleSelect");
        Assert.Equal(new[] { first }, Selected());
        Assert.Equal(first, UserInfoView.Instance.UserInfo.AvatarPet.PetId);
        m.Tap("ItemPet4.ExecuteToggleSelect");
        Assert.Empty(Selected());
        Assert.False(Shown("PetImage"));
        m.Restart();
        Assert.Equal(0, StPetTable.Data.PetSelected);
    }

    [Fact] // 26
    public void DiamondPackGoesToTheStoreAndOnlyAPaidAnswerCreditsIt()
    {
        var m = new MenuScreen();
        var sent = m.Taps("UserInfo.ExecuteBuyDiamonds", "ItemDiamond2.ExecuteBuy");
        // The purchase is logged as a line starting with "Purchase " and Substring(9) drops those
        // 9 characters, leaving the product id.
        var id = sent.Split('\n').Single(l => l.StartsWith("Purchase ")).Substring(9).Trim();
        // Nothing is credited before the store answers.
        Assert.Equal(20, StUserInfoTable.Data.Diamonds);
        // Once the purchase for that id is completed, the 190 diamonds are added within a tenth of
        // a second, 20 to 210, and saved.
        UM_InAppPurchaseManager.instance.CompletePurchaseForTest(id);
        var paid = m.Wait(0.1f);
        Assert.Contains("Alert: You just buy 190 Diamonds.", paid);
        Assert.Contains("Header: 5 hearts, 3000 coins, 210 diamonds", paid);
        m.Restart();
        Assert.Equal(210, StUserInfoTable.Data.Diamonds);
    }

    [Fact] // 27
    public void RedeemDrawIsNotSupported()
    {
        var m = new MenuScreen();
        // ItemReedem opens PopupRedeem, whose Draw is not supported.
        m.Tap("ItemReedem.ExecuteBuy");
        Assert.True(Shown("PopupRedeem"));
        Assert.Contains("Alert: Not support function yet!", m.Tap("PopupRedeem.ExecuteDraw"));
    }
}

/// <summary>The rules and error paths the menu jobs rest on.</summary>
public class MainMenuRuleTests
{
    [Fact]
    public void PopupManagerQueuesWhileLockedBringsToFrontAndTogglesAway()
    {
        var m = new MenuScreen();
        Program.Tap("UserInfo.ExecuteBuyHearts");             // a second tap while Hearts zooms in waits its turn
        Program.Tap("UserInfo.ExecuteBuyCoins");
        // Right after both taps only Hearts is open, and within a second Coins opens too.
        Assert.True(Shown("PopupHearts") && !Shown("PopupCoins"));
        m.Wait(1);
        Assert.True(Shown("PopupHearts") && Shown("PopupCoins"));
        m.Tap("UserInfo.ExecuteBuyHearts");                    // already open: brought to the front
        m.Tap("Escape");
        // Escape closes the front popup first: Hearts, brought forward, goes and Coins stays.
        Assert.True(!Shown("PopupHearts") && Shown("PopupCoins"));

        Program.Tap("UserInfo.ExecuteBuyHearts");
        Program.Tap("PopupHearts.ExecuteClose");              // while it zooms in, neither close nor the back key acts
        Engine.PressKey(KeyCode.Escape);
        m.Wait(1);
        Assert.True(Shown("PopupHearts") && Shown("PopupCoins"));

        // ToggleAvailable hides every open popup and the cover. A second toggle brings them back
        // in the same order, as the Escapes that follow close Hearts and then Coins.
        m.Tap("PopupManager.ExecuteToggleAvailable");
        Assert.False(Shown("PopupHearts") || Shown("PopupCoins") || Shown("BlackCover"));
        m.Tap("PopupManager.ExecuteToggleAvailable");
        Assert.True(Shown("PopupHearts") && Shown("PopupCoins") && Shown("BlackCover"));
        m.Tap("Escape");
        Assert.True(!Shown("PopupHearts") && Shown("PopupCoins"));
        m.Tap("Escape");
        Assert.False(Shown("PopupCoins") || Shown("BlackCover"));
    }

    [Fact]
    public void AShortfallTakesNothingAndItsOkOpensTheShopOfThatCurrency()
    {
        var m = new MenuScreen();
        // 900 coins and 4 diamonds fall short of every price tried below, so each purchase must
        // end on a shortfall question.
        StUserInfoTable.Data.Coins = 900;
        StUserInfoTable.Data.Diamonds = 4;
        StUserInfoTable.Commit();
        // Short runs taps that end on a shortfall question and answers Ok. It checks that the shop
        // of the missing currency opens, that no currency changed and that nothing was bought,
        // then presses Escape up to 4 times while the cover shows.
        void Short(string shop, string text, params string[] taps)
        {
            Assert.Contains("Asking Text: " + text, m.Taps(taps));
            m.Tap("PopupAsking.ExecuteOk");
            Assert.True(Shown(shop), string.Join(", ", taps));
            Assert.Equal((900, 4, 5), (StUserInfoTable.Data.Coins, StUserInfoTable.Data.Diamonds, StUserInfoTable.Data.Hearts));
            Assert.False(StCharacterTable.Data.HasCharacter(1) || StCharacterTable.Data.HasCharacter(2) || StPropTable.Instance.HasProp(4));
            for (int i = 0; i < 4 && Shown("BlackCover"); i++) m.Tap("Escape");
        }
        Short("PopupCoins", "Insufficient Coins. Buy some now!", "UserInfo.ExecuteBuyCharacters", "ItemCharacter1.ExecuteBuy", "PopupAsking.ExecuteOk");
        Short("PopupDiamonds", "Insufficient Diamonds. Buy some now!", "UserInfo.ExecuteBuyCharacters", "ItemCharacter2.ExecuteBuy", "PopupAsking.ExecuteOk");
        Short("PopupDiamonds", "Insufficient Diamonds. Buy some now!", "UserInfo.ExecuteBuyHearts", "ItemHeart1.ExecuteBuy", "PopupAsking.ExecuteOk");
        Short("PopupDiamonds", "Insufficient Diamonds. Buy some now!", "UserInfo.ExecuteBuyCoins", "ItemCoin1.ExecuteBuy", "PopupAsking.ExecuteOk");
        // The mini shop has no confirm step, so one tap brings its shortfall question.
        Short("PopupCoins", "Insufficient Coins. Buy some now!", "ItemNormal4.ExecuteBuy");
        Assert.Equal(0, StPetTable.Data.NumPet);
        m.Taps("MiniShop.ExecuteReedemPet", "PopupPets.ExecuteRedeemPet");
        // The egg's shortfall question appears only after the 1.5 s wait, and Ok opens the coin
        // shop without adding a pet.
        Assert.Contains("Asking Text: Insufficient Coins. Buy some now!", m.Wait(1.5f));
        m.Tap("PopupAsking.ExecuteOk");
        Assert.True(Shown("PopupCoins"));
        Assert.Equal((900, 0), (StUserInfoTable.Data.Coins, StPetTable.Data.NumPet));
    }

    [Fact]
    public void APricedInAdsCharacterGoesToRedeemWithoutAQuestion()
    {
        var m = new MenuScreen();
        // Character 6, priced in ads, goes straight to PopupRedeem on Select: no question, and not
        // owned.
        var shown = m.Taps("UserInfo.ExecuteBuyCharacters", "ItemCharacter6.ExecuteSelect");
        Assert.DoesNotContain("Asking", shown);
        Assert.True(Shown("PopupRedeem"));
        Assert.False(StCharacterTable.Data.HasCharacter(6));
    }
}
