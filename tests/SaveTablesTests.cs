/*
 * Unit tests for the save tables: default values on a new profile, persistence across a restart
 * after Commit, falling back to defaults on corrupt records, balance checks when buying,
 * character, pet and prop ownership, saved settings applied to sound, and catalogues loaded from
 * Resources. Each test begins with Fresh.Store(). After committing, a test calls Fresh.Restart()
 * and then asserts what was reloaded.
 */
using UnityEngine;
using Xunit;

public class SaveTablesTests
{
    [Fact]
    public void NewProfileHasDefaultsAndACommitSurvivesARestart()
    {
        Fresh.Store();
        Assert.Equal(3000, StUserInfoTable.Data.Coins);
        Assert.Equal(20, StUserInfoTable.Data.Diamonds);
        Assert.Equal(5, StUserInfoTable.Data.Hearts);
        // The key is expected to exist even though Data has only been read and Commit has not been
        // called.
        Assert.True(PlayerPrefs.HasKey("StUserInfoTable"));

        StUserInfoTable.Data.Coins = 1234;
        StUserInfoTable.Commit();
        Fresh.Restart();
        // Coins keeps the committed 1234, and Diamonds keeps its default of 20.
        Assert.Equal(1234, StUserInfoTable.Data.Coins);
        Assert.Equal(20, StUserInfoTable.Data.Diamonds);
    }

    [Fact]
    public void AnUnreadableSaveStartsAfresh()
    {
        Fresh.Store();
        // After the stored text is overwritten with something unparseable, the next read is
        // expected to return the 3000-coin default rather than throw.
        PlayerPrefs.SetString("StUserInfoTable", "not a save");
        Assert.Equal(3000, StUserInfoTable.Data.Coins);

        // Records that decrypt but do not decode, and one with the same character twice.
        foreach (var key in new[] { "StUserInfoTable", "StCharacterTable", "StPropTable", "StPetTable", "StUserSettingsTable", "StUserDateTimeTable" })
            StStorageLocal.put(key, "bm90IGEgc2F2ZQ==");
        var twice = new JSONClass();
        twice["Revision"].AsInt = 1;
        // Both entries have Id 3, so the reload must cope with a duplicate.
        for (int i = 0; i < 2; i++) twice["Data"][i] = new StCharacterDetail { Id = 3, Selected = true }.Serialize();
        StStorageLocal.put("StCharacterDetailTable", twice.SaveToBase64());
        Fresh.Restart();
        // Every corrupted table is expected to fall back to its defaults: 3000 coins, character 3
        // owned and selected, and no prop 4.
        Assert.Equal(3000, StUserInfoTable.Data.Coins);
        Assert.True(StCharacterTable.Data.HasCharacter(3));
        Assert.Equal(3, StCharacterDetailTable.Instance.CharacterSelected);
        Assert.False(StPropTable.Instance.HasProp(4));
    }

    [Fact]
    public void CheckAndBuyItemChargesOnlyWhatTheBalanceCovers()
    {
        Fresh.Store();
        Assert.True(StUserInfoTable.CheckAndBuyItem(PriceType.Coins, 1000));
        // 3000 minus 1000 leaves 2000. The 2001 request then exceeds the balance, so it is refused
        // and the balance does not change.
        Assert.Equal(2000, StUserInfoTable.Data.Coins);
        Assert.False(StUserInfoTable.CheckAndBuyItem(PriceType.Coins, 2001));
        Assert.Equal(2000, StUserInfoTable.Data.Coins);
        Assert.True(StUserInfoTable.CheckAndBuyItem(PriceType.Diamonds, 20));
        // A price equal to the balance is accepted, so 20 diamonds drop to exactly 0, and a
        // further request for 1 is refused.
        Assert.Equal(0, StUserInfoTable.Data.Diamonds);
        Assert.False(StUserInfoTable.CheckAndBuyItem(PriceType.Diamonds, 1));
        Assert.False(StUserInfoTable.CheckAndBuyItem(PriceType.Ads, 0));
        // No Commit is called in this test, yet 2000 is expected after the restart.
        Fresh.Restart();
        Assert.Equal(2000, StUserInfoTable.Data.Coins);
    }

    [Fact]
    public void CharacterThreeIsOwnedAndSelectedAndAddedOnesAreKept()
    {
        Fresh.Store();
        Assert.True(StCharacterTable.Data.HasCharacter(3));
        Assert.Equal(3, StCharacterDetailTable.Instance.CharacterSelected);
        Assert.True(StCharacterTable.Data.AddCharacter(5, false));
        // A character that is already owned makes AddCharacter return false.
        Assert.False(StCharacterTable.Data.AddCharacter(5, false));
        StCharacterTable.Instance.Commit();
        Fresh.Restart();
        Assert.True(StCharacterTable.Data.HasCharacter(5));
        // HasHero(5) holds on the detail table after the restart, although only StCharacterTable
        // was committed, and the selection stays 3.
        Assert.True(StCharacterDetailTable.HasHero(5));
        Assert.Equal(3, StCharacterDetailTable.Instance.CharacterSelected);
    }

    [Fact]
    public void PetsAreAddedOnceAndTheSelectedOneIsKept()
    {
        Fresh.Store();
        Assert.False(StPetTable.Data.HasPet(2));
        Assert.True(StPetTable.Data.AddPet(2));
        Assert.False(StPetTable.Data.AddPet(2));
        StPetTable.Data.PetSelected = 2;
        StPetTable.Instance.Commit();
        Fresh.Restart();
        Assert.True(StPetTable.Data.HasPet(2));
        Assert.Equal(2, StPetTable.Data.PetSelected);
        // Fifty samples must each fall within 1 to NumPet inclusive, which is 1 to 6 with the
        // catalogue checked below.
        for (int i = 0; i < 50; i++)
            Assert.InRange(StPetTable.Data.RandomOtherPet, 1, PetInfoTable.NumPet);
    }

    [Fact]
    public void PropsCountUpAndAreUsedDownToZero()
    {
        Fresh.Store();
        Assert.False(StPropTable.Instance.HasProp(4));
        StPropTable.Instance.AddProp(4, 1);
        StPropTable.Instance.AddProp(4, 1);
        StPropTable.Commit();
        Fresh.Restart();
        // Two calls of AddProp(4, 1) add up to a count of 2. UseProp succeeds twice and returns
        // false at zero, and it also returns false for prop 5, which was never added.
        Assert.Equal(2, StPropTable.Instance.GetProp(4).Number);
        Assert.True(StPropTable.Instance.UseProp(4));
        Assert.True(StPropTable.Instance.UseProp(4));
        Assert.False(StPropTable.Instance.UseProp(4));
        Assert.False(StPropTable.Instance.UseProp(5));
    }

    [Fact]
    public void SavedSettingsMuteTheSoundWhenItStarts()
    {
        Fresh.Store();
        StUserSettingsTable.Data.Bgm = false;
        StUserSettingsTable.Commit();
        Fresh.Restart();
        // The saved Bgm value of false is expected to mute only the background music, leaving
        // sound effects unmuted.
        Assert.True(STSound.Instance.MuteBgm);
        Assert.False(STSound.Instance.MuteSfx);
    }

    [Fact]
    public void CataloguesAreReadFromResources()
    {
        Fresh.Store();
        // These values come from catalogue data in Resources, so the asserts fail if that data
        // changes.
        Assert.Equal("Shield", ItemInfoTable.Instance.Get(4).name);
        Assert.Equal(2000, ItemInfoTable.Instance.Get(5).price);
        Assert.Equal(6, PetInfoTable.NumPet);
        Assert.Equal(1, PetInfoTable.Instance.Get(1).id);
    }
}
